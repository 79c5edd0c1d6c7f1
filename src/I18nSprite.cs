/*
 * Shows the sprite stored under spriteKey for the current language on this object's Image or
 * SpriteRenderer, reapplies it on each CAMBIO_IDIOMA event, and stops listening when destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class I18nSprite : MonoBehaviour 
{
    public string spriteKey;

    // Use this for initialization
    private void Start () 
    {
        setI18nSprite();
        EventManager.Instance.StartListening(EventManager.Events.CAMBIO_IDIOMA, setI18nSprite);   
    }

    private void OnDestroy()
    {
        EventManager.Instance.StopListening(EventManager.Events.CAMBIO_IDIOMA, setI18nSprite);
    }

    /// <summary>
    /// Both components are checked, so an object with both gets the same sprite on each.
    /// </summary>
    private void setI18nSprite()
    {
        if(GetComponent<Image>() != null)
        {
            GetComponent<Image>().sprite = I18n.Instance.getSprite(spriteKey);
        }

        if(GetComponent<SpriteRenderer>() != null)
        {
            GetComponent<SpriteRenderer>().sprite = I18n.Instance.getSprite(spriteKey);
        }
    }
}

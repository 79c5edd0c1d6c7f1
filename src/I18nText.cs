/*
 * Shows the string I18n returns for textKey in the attached Text, at Start and again on every
 * CAMBIO_IDIOMA event, unsubscribing in OnDestroy.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
public class I18nText : MonoBehaviour {
	public string textKey;
	// Use this for initialization
	void Start () {
		setI18nText();
		Singleton<EventManager>.Instance.StartListening(EventManager.Events.CAMBIO_IDIOMA, new UnityAction(setI18nText));
	}
		
	void OnDestroy () {
		Singleton<EventManager>.Instance.StopListening(EventManager.Events.CAMBIO_IDIOMA, new UnityAction(setI18nText));
	}

	private void setI18nText()
	{
		Text txt = GetComponent<Text>();
		if(txt!=null)
		{
			txt.text = Singleton<I18n>.Instance.getString(textKey);
		}else{
			// With no Text component, only this warning is logged, and the event subscription
			// stays active.
			Debug.LogWarning("No text component attached to: " + gameObject.name);
		}
	}
	
}

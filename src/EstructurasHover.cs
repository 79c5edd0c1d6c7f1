/*
 * Highlights a structure block together with its end block while the pointer is over either one,
 * by enabling the Image on each highlight child and disabling it on exit. A structure reacts only
 * after Draggable sets activado. An end block reacts when its SentenciaModel type is SentenciaFin,
 * reaching its partner through estructuraAsociada.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class EstructurasHover : MonoBehaviour,IPointerEnterHandler, IPointerExitHandler
{
    [HideInInspector]
    public bool activado;
    // Start is called before the first frame update
    void Start()
    {
        // Starting false keeps a block that has no end block out of the branches that read
        // finAsociado.
        activado = false;
    }

    public  void OnPointerEnter(PointerEventData eventData)
    {
        if(activado)
        {
            transform.Find("highlight").GetComponent<Image>().enabled = true;
            GetComponent<Draggable>().finAsociado.transform.Find("highlight").GetComponent<Image>().enabled = true;
        }

        if(GetComponent<SentenciaModel>().tipoSentencia =="SentenciaFin")
        {
            transform.Find("highlight").GetComponent<Image>().enabled = true;
            GetComponent<Draggable>().estructuraAsociada.transform.Find("highlight").GetComponent<Image>().enabled = true;
        }
    }


    public void OnPointerExit(PointerEventData eventData)
    {
     
        if(activado)
        {
            transform.Find("highlight").GetComponent<Image>().enabled = false;
            GetComponent<Draggable>().finAsociado.transform.Find("highlight").GetComponent<Image>().enabled = false;
        }

        if(GetComponent<SentenciaModel>().tipoSentencia =="SentenciaFin")
        {
            transform.Find("highlight").GetComponent<Image>().enabled = false;
            GetComponent<Draggable>().estructuraAsociada.transform.Find("highlight").GetComponent<Image>().enabled = false;
        }
    }

}

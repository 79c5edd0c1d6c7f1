/*
 * Marks a UI area as a drop target. Entering it with a Draggable points that block's
 * parentToReturnTo at panelALlenar, and leaving clears it. A drop into the last slot moves the
 * scrollbar to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Dropzone : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{

    public GameObject panelALlenar,scrollbar;

        public void OnPointerEnter(PointerEventData eventData)
    {
        if(eventData.pointerDrag != null)
        {
            Draggable d = eventData.pointerDrag.GetComponent<Draggable>();
            if(d != null)
            {
                d.parentToReturnTo = panelALlenar.transform;
            }
        }
       
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if(eventData.pointerDrag != null)
        {
            Draggable d = eventData.pointerDrag.GetComponent<Draggable>();
            if(d != null)
            {
                d.parentToReturnTo = null;
            }
        }
       
    }
    public void OnDrop(PointerEventData eventData)
    {

        Draggable d = eventData.pointerDrag.GetComponent<Draggable>();
        // insertadaAlFinal was computed in the last OnDrag, so it shows where the placeholder
        // ended up.
        if(d != null && d.insertadaAlFinal)
        {
            scrollbar.GetComponent<Scrollbar>().value = 0;
        }
        
    }
}

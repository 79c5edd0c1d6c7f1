/*
 * Shows the description object while the pointer is over this element and hides it when the
 * pointer leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ConectividadIcono : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject descripcion;

    public void OnPointerEnter(PointerEventData eventData)
    {
        descripcion.SetActive(true);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        descripcion.SetActive(false);
    }
}

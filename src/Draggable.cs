/*
 * Lets a statement block be dragged into a program panel, with a placeholder holding its slot
 * during the drag. Dragging out of the panel tagged panelInstrucciones leaves a new copy in the
 * block's place. Dropzone sets parentToReturnTo while the pointer is over a target. OnEndDrag then
 * places the block, adds a linked end block for structures, keeps an end block below its
 * structure, or merges a condition into the structure above it. A release with no target destroys
 * the block, except an end block, which returns next to its structure.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Draggable : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
{
    public GameObject instruccionPrefab, prefabEstructuraFin;
    /// <summary>
    /// This is set by Dropzone on pointer enter and cleared on exit. If it is null at release, the
    /// block was dropped outside every zone.
    /// </summary>
    [HideInInspector]
    public Transform parentToReturnTo = null;
    [HideInInspector] 
    public Transform originalParent= null;
    [HideInInspector] 
    public GameObject placeholder= null;
    [HideInInspector] 
    public GameObject finAsociado= null,estructuraAsociada= null;
    /// <summary>
    /// True when the placeholder is in the target's last slot. Dropzone reads it to scroll.
    /// </summary>
    public bool insertadaAlFinal;

    public void OnBeginDrag(PointerEventData eventData)
    {
        originalParent = this.transform.parent;
        // The placeholder copies the block's preferred size with no flex, so the layout opens a
        // gap the size of the block.
        placeholder = new GameObject();
        LayoutElement le = placeholder.AddComponent<LayoutElement>();
        le.preferredWidth = this.GetComponent<LayoutElement>().preferredWidth;
        le.preferredHeight = this.GetComponent<LayoutElement>().preferredHeight;
        le.flexibleHeight = 0;
        le.flexibleWidth = 0;
             
        if (originalParent.tag =="panelInstrucciones")
        {
            GameObject instruccionTemp  = Instantiate(instruccionPrefab, transform.position, transform.rotation);
            instruccionTemp.transform.SetParent(this.transform.parent);
            instruccionTemp.transform.SetSiblingIndex(this.transform.GetSiblingIndex());
            instruccionTemp.transform.localScale = Vector3.one;

            if(this.transform.tag == "sentenciaEstructuraRepetir")
            {
                this.transform.Find("condicion").gameObject.SetActive(true);
            }
        }  

        // Reparenting to the grandparent lifts the block out of its list. Turning off
        // blocksRaycasts lets the zones under the pointer receive events instead of the block.
        this.transform.SetParent(this.transform.parent.parent);
        this.transform.localScale = Vector3.one;
        this.GetComponent<CanvasGroup>().blocksRaycasts = false;
    }

    public void OnDrag(PointerEventData eventData)
    {
        transform.position = eventData.position;
        if (parentToReturnTo != null)
        {
            placeholder.transform.SetParent(parentToReturnTo);
        }
        //si se está dragging sobre el mismo panel el index del placeholder es calculado
        if (originalParent.tag != "panelInstrucciones" || (parentToReturnTo != null && parentToReturnTo.tag != "panelInstrucciones"))
        {
            // The first child whose y is below the dragged block gives up its slot; if there is
            // none, the placeholder goes last. Subtracting one offsets the placeholder's own
            // removal. For example, with the placeholder at 1 and the first lower child at 3, the
            // index becomes 2, just above that child.
            int newSiblingIndex = placeholder.transform.parent.childCount;

            for (int i = 0; i < placeholder.transform.parent.childCount; i++)
            {
                if (this.transform.position.y > placeholder.transform.parent.GetChild(i).position.y)
                {

                    newSiblingIndex = i;

                    if (placeholder.transform.GetSiblingIndex() < newSiblingIndex)
                    {
                        newSiblingIndex--;
                    }

                    break;
                }
            }

            placeholder.transform.SetSiblingIndex(newSiblingIndex);
            insertadaAlFinal = placeholder.transform.GetSiblingIndex() == placeholder.transform.parent.childCount - 1;
        }
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (parentToReturnTo != null)
        {
            GameObject.Find("Sonidos").transform.Find("InstruccionDrop").GetComponent<AudioSource>().Play();
            this.transform.SetParent(parentToReturnTo);
            this.transform.SetSiblingIndex(placeholder.transform.GetSiblingIndex());

            if(this.transform.tag =="sentenciaEstructura" || this.transform.tag =="sentenciaEstructuraRepetir")
            {
                // A structure coming from another parent gets a new end block right after it,
                // linked both ways, and hover highlighting is enabled. If the structure is moved
                // within the same panel to a point below its end block, the end block moves to the
                // placeholder's index.
                if(parentToReturnTo != originalParent )
                {
                    GameObject finEstructura = Instantiate(prefabEstructuraFin, transform.position, transform.rotation);
                    finEstructura.transform.SetParent(parentToReturnTo);
                    finEstructura.transform.SetSiblingIndex(placeholder.transform.GetSiblingIndex() + 1);
                    finEstructura.transform.localScale = Vector3.one;
                    finAsociado = finEstructura;

                    finEstructura.GetComponent<Draggable>().estructuraAsociada = this.gameObject;
                    finEstructura.GetComponent<Draggable>().parentToReturnTo = placeholder.transform.parent;

                    finEstructura.GetComponent<SentenciaModel>().tipoSentencia = "SentenciaFin";

                    this.transform.GetComponent<EstructurasHover>().activado = true;
                
                }
                else 
                {
                    if(placeholder.transform.GetSiblingIndex() > finAsociado.transform.GetSiblingIndex())
                    {
                        finAsociado.transform.SetSiblingIndex(placeholder.transform.GetSiblingIndex());
                    }
                }
            }
            if(this.transform.tag == "sentenciaFin")
            {
                Debug.Log("Es una sentencia Fin, index:" + this.transform.GetSiblingIndex() + ", estructura asociada index: " + estructuraAsociada.transform.GetSiblingIndex());
                // Moving an end block to its structure's index, from above, puts it just after the
                // structure.
                if(this.transform.GetSiblingIndex() < estructuraAsociada.transform.GetSiblingIndex())
                {
                    this.transform.SetSiblingIndex(estructuraAsociada.transform.GetSiblingIndex());
                }
               
            }
            // A condition block is not kept. The loop walks upward to the nearest
            // sentenciaEstructura, copies name, type and operation into that block's condition
            // child, and then the condition destroys itself. If no such block exists, the loop
            // stops at -1.
            if(this.transform.tag == "sentenciaCondicion")
            {
                int indexSentenciaActual =   this.transform.GetSiblingIndex();
                bool isDone = false;

                while(!isDone && indexSentenciaActual >= 0)
                {
                   
                    if(this.transform.parent.GetChild(indexSentenciaActual).tag == "sentenciaEstructura")
                    {
                        isDone = true;

                        GameObject nuevaCondicion = this.transform.parent.GetChild(indexSentenciaActual).Find("condicion").gameObject;
                        nuevaCondicion.SetActive(true);

                        nuevaCondicion.transform.Find("nombre").GetComponent<Text>().text = this.transform.Find("nombre").GetComponent<Text>().text;
                        nuevaCondicion.GetComponent<SentenciaModel>().setNombre(this.GetComponent<SentenciaModel>().getNombre());
                        nuevaCondicion.GetComponent<SentenciaModel>().setTipoSentencia(this.GetComponent<SentenciaModel>().getTipoSentencia());
                        nuevaCondicion.GetComponent<SentenciaModel>().setOperacionAsociada(this.GetComponent<SentenciaModel>().getOperacionAsociada());
                    }
                    else{
                        indexSentenciaActual--;
                    }
                }
                Destroy(this.gameObject);
            }
        }
        else
        {   
            // An end block returns to its original parent just after its structure. Other blocks
            // are destroyed, along with a structure's end block. Destroy is deferred to the end of
            // the frame, so the tag is still readable afterwards.
            if(this.transform.tag =="sentenciaFin")
            {
                this.transform.SetParent(originalParent);
                this.transform.SetSiblingIndex(GetComponent<Draggable>().estructuraAsociada.transform.GetSiblingIndex()+1);
                parentToReturnTo = placeholder.transform.parent;
            }
            else 
            {
                Destroy(this.gameObject);
                if(this.transform.tag =="sentenciaEstructura" || this.transform.tag =="sentenciaEstructuraRepetir")
                {
                    Destroy(finAsociado);
                }
            }   
        }

        // Removing the placeholder and restoring raycasts lets the block be dragged again.
        Destroy(placeholder);
        this.GetComponent<CanvasGroup>().blocksRaycasts = true;
    }

}

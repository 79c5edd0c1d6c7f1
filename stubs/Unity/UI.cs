// Stand-in for the Unity engine: events, scene loading and the UI components, kept as plain data.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        internal readonly List<Delegate> oyentes = new List<Delegate>();

        /// <summary>A clone's listeners on cloned objects call the clones, as Unity's persistent calls do.</summary>
        internal UnityEventBase clonar(Dictionary<object, object> mapa)
        {
            UnityEventBase copia = (UnityEventBase)Activator.CreateInstance(GetType());
            foreach (Delegate d in oyentes)
            {
                object destino = Motor.remapear(d.Target, mapa);
                copia.oyentes.Add(ReferenceEquals(destino, d.Target) ? d : Delegate.CreateDelegate(d.GetType(), destino, d.Method));
            }
            return copia;
        }
        /// <summary>As in Unity, a listener on a destroyed object is skipped.</summary>
        protected IEnumerable<Delegate> vivos()
        {
            foreach (Delegate d in oyentes.ToArray())
                if (!(d.Target is Object o) || o) yield return d;
        }
    }

    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { oyentes.Add(call); }
        public void RemoveListener(UnityAction call) { oyentes.Remove(call); }
        public void Invoke() { foreach (Delegate d in vivos()) ((UnityAction)d)(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { oyentes.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { oyentes.Remove(call); }
        public void Invoke(T0 arg0) { foreach (Delegate d in vivos()) ((UnityAction<T0>)d)(arg0); }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>The scene is replaced at the end of the frame.</summary>
        public static void LoadScene(string sceneName) { Motor.pedirEscena(sceneName); }
        public static Scene GetActiveScene() { return new Scene { name = Motor.escenaActual }; }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = string.Empty;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
        /// <summary>
        /// Only records the selection; Unity also sends deselect and select events to the objects
        /// involved.
        /// </summary>
        public void Select() { EventSystems.EventSystem.current.seleccionado = gameObject; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        private string valor = string.Empty;
        public OnChangeEvent onValueChanged = new OnChangeEvent();
        public Text textComponent;

        public string text
        {
            get { return valor; }
            set
            {
                string nuevo = value ?? string.Empty;
                if (nuevo == valor) return;
                valor = nuevo;
                if (textComponent != null) textComponent.text = nuevo;
                onValueChanged.Invoke(nuevo);
            }
        }
        public bool isFocused { get { return EventSystems.EventSystem.current.seleccionado == gameObject; } }
        public void ActivateInputField() { Select(); }
    }

    public class Scrollbar : Selectable
    {
        public float value;
    }

    public class Slider : Selectable
    {
        private float valor;
        public float minValue, maxValue = 1;
        /// <summary>
        /// Clamps as Unity's Slider does, but there is no onValueChanged to raise and no
        /// whole-number rounding.
        /// </summary>
        public float value { get { return valor; } set { valor = Mathf.Clamp(value, minValue, maxValue); } }
    }

    public class ScrollRect : Behaviour
    {
        public float verticalNormalizedPosition = 1;
    }

    public class LayoutElement : Behaviour
    {
        public float preferredHeight, preferredWidth, flexibleHeight, flexibleWidth;
    }
}

namespace UnityEngine
{
    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject pointerDrag;
        public GameObject pointerEnter;
        public Vector2 position;
    }
    public interface IPointerEnterHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }

    public class EventSystem : Behaviour
    {
        private static EventSystem actual;
        internal GameObject seleccionado;
        public static EventSystem current
        {
            // Creates an EventSystem object on first use when none exists; Unity's
            // EventSystem.current stays null until a scene provides one.
            get { if (actual == null) actual = new GameObject("EventSystem").AddComponent<EventSystem>(); return actual; }
        }
    }
}

// Stand-in for the Unity engine: objects, components and the scene tree, run by Motor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destruido;
        private string nombre = string.Empty;

        public virtual string name { get { return nombre; } set { nombre = value; } }

        // A destroyed object equals null, as in Unity.
        private static bool esNulo(Object o) { return ReferenceEquals(o, null) || o.destruido; }
        public static bool operator ==(Object a, Object b)
        {
            if (esNulo(a) || esNulo(b)) return esNulo(a) && esNulo(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !esNulo(o); }

        public static void Destroy(Object o) { if (!esNulo(o)) Motor.destruir(o); }
        public static void Destroy(Object o, float t) { if (!esNulo(o)) Motor.destruir(o, t); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o is Component c ? c.gameObject : o as GameObject;
            go.transform.root.gameObject.persistente = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Motor.clonar(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Motor.clonar(original, parent); }
        /// <summary>
        /// The copy's Awake and OnEnable run inside clonar, before the position and rotation below
        /// are set. Unity places the clone first, so those methods already see the given pose
        /// there.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copia = (T)Motor.clonar(original, null);
            Transform t = copia is Component c ? c.transform : (copia as GameObject).transform;
            t.position = position;
            t.rotation = rotation;
            return copia;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type tipo)
        {
            foreach (GameObject go in Motor.objetosActivos())
                foreach (Component c in go.componentes)
                    if (tipo.IsInstanceOfType(c) && !c.destruido) return c;
            return null;
        }

        public override string ToString() { return name; }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> componentes = new List<Component>();
        internal bool activo = true;
        internal bool persistente;
        /// <summary>
        /// Any string can be set as a tag here. Unity throws when a tag that is not defined in the
        /// project is assigned.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
        /// <summary>
        /// A GameObject built from a name gets a RectTransform here. In Unity it gets a plain
        /// Transform.
        /// </summary>
        public GameObject(string name) : this(name, new RectTransform()) { }
        internal GameObject(string name, Transform t)
        {
            this.name = name;
            transform = t;
            t.gameObject = this;
            componentes.Add(t);
            Motor.agregarRaiz(this);
        }

        public bool activeSelf { get { return activo; } }
        public bool activeInHierarchy
        {
            get { return activo && !destruido && (transform.parent == null || transform.parent.gameObject.activeInHierarchy) && !Motor.esPrefab(this); }
        }
        public GameObject gameObject { get { return this; } }

        public void SetActive(bool valor)
        {
            if (activo == valor) return;
            bool antes = activeInHierarchy;
            activo = valor;
            if (!antes && activeInHierarchy) Motor.activar(this);
            else if (antes && !activeInHierarchy) Motor.desactivar(this);
        }


        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type tipo)
        {
            Component c = (Component)Activator.CreateInstance(tipo, true);
            c.gameObject = this;
            componentes.Add(c);
            Motor.agregado(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type tipo)
        {
            foreach (Component c in componentes)
                if (tipo.IsInstanceOfType(c) && !c.destruido) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            List<T> lista = new List<T>();
            foreach (Component c in componentes) if (c is T t && !c.destruido) lista.Add(t);
            return lista.ToArray();
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            // The object's own component is returned even when the object itself is inactive; only
            // the children are filtered by activeSelf. Unity's version without includeInactive
            // skips components on objects that are not active in the hierarchy, the caller
            // included. GetComponentsInChildren below behaves the same way.
            T propio = GetComponent<T>();
            if (propio != null && !propio.Equals(null)) return propio;
            foreach (Transform hijo in transform)
            {
                if (!includeInactive && !hijo.gameObject.activeSelf) continue;
                T encontrado = hijo.gameObject.GetComponentInChildren<T>(includeInactive);
                if (encontrado != null && !encontrado.Equals(null)) return encontrado;
            }
            return default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> lista = new List<T>(GetComponents<T>());
            foreach (Transform hijo in transform)
                if (includeInactive || hijo.gameObject.activeSelf)
                    lista.AddRange(hijo.gameObject.GetComponentsInChildren<T>(includeInactive));
            return lista.ToArray();
        }

        /// <summary>
        /// Only an exact object name is matched here. Unity also treats a name containing '/' as a
        /// path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject go in Motor.objetosActivos())
                if (go.name == name) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in Motor.objetosActivos())
                if (go.tag == tag) return go;
            return null;
        }

        /// <summary>
        /// A message that no script on the object can receive is ignored silently here. Unity's
        /// default for SendMessage reports an error when there is no receiver.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in componentes.ToArray())
                if (c is MonoBehaviour mb && !c.destruido) Motor.llamar(mb, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
    }

    public class Behaviour : Component
    {
        internal bool habilitado = true;
        public bool enabled
        {
            get { return habilitado; }
            set
            {
                if (habilitado == value) return;
                habilitado = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy && mb.despierto)
                    Motor.llamar(mb, value ? "OnEnable" : "OnDisable", null);
            }
        }
        public bool isActiveAndEnabled { get { return habilitado && gameObject.activeInHierarchy; } }
        /// <summary>The engine's own work each frame (the animator's).</summary>
        internal virtual void actualizarMotor() { }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool despierto, iniciado;
        internal readonly Dictionary<string, float> repeticiones = new Dictionary<string, float>();

        /// <summary>
        /// The coroutine is started and stepped once even when the object is inactive; it is only
        /// ended on the next frame. Unity refuses to start a coroutine on an inactive object and
        /// logs an error.
        /// </summary>
        public Coroutine StartCoroutine(IEnumerator rutina) { return Motor.iniciarCorrutina(this, rutina, null); }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Motor.metodo(GetType(), methodName);
            return Motor.iniciarCorrutina(this, (IEnumerator)m.Invoke(this, null), methodName);
        }
        public void StopCoroutine(string methodName) { Motor.pararCorrutinas(this, c => c.nombre == methodName); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Motor.repetir(this, methodName, time, repeatRate); }
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform padre;
        internal readonly List<Transform> hijos = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return padre; } set { SetParent(value); } }
        public Transform root { get { return padre == null ? this : padre.root; } }
        public int childCount { get { return hijos.Count; } }

        // No hierarchy math: world and local values are the same, which is all the scripts need.
        public Vector3 position { get { return localPosition; } set { localPosition = value; } }
        public Quaternion rotation { get { return localRotation; } set { localRotation = value; } }

        public void SetParent(Transform p) { SetParent(p, true); }
        /// <summary>
        /// worldPositionStays has no effect here, since world and local values are the same. Unity,
        /// when it is true, recalculates the local values so that the world pose is kept.
        /// </summary>
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == padre && !(p is null && padre is null)) return;
            bool antes = gameObject.activeInHierarchy;
            if (padre != null) padre.hijos.Remove(this);
            else Motor.quitarRaiz(gameObject);
            padre = p;
            if (p != null) p.hijos.Add(this);
            else Motor.agregarRaiz(gameObject);
            bool ahora = gameObject.activeInHierarchy;
            if (!antes && ahora) Motor.activar(gameObject);
            else if (antes && !ahora) Motor.desactivar(gameObject);
        }

        public Transform GetChild(int index) { return hijos[index]; }
        /// <summary>
        /// Root objects always give index 0 here, and SetSiblingIndex does nothing on a root. Unity
        /// reports and reorders a root's place among the scene's roots.
        /// </summary>
        public int GetSiblingIndex() { return padre == null ? 0 : padre.hijos.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (padre == null) return;
            padre.hijos.Remove(this);
            padre.hijos.Insert(Math.Max(0, Math.Min(index, padre.hijos.Count)), this);
        }

        public Transform Find(string path)
        {
            Transform actual = this;
            foreach (string parte in path.Split('/'))
            {
                Transform siguiente = null;
                foreach (Transform h in actual.hijos)
                    if (h.gameObject.name == parte && !h.destruido) { siguiente = h; break; }
                if (siguiente == null) return null;
                actual = siguiente;
            }
            return actual;
        }

        public IEnumerator GetEnumerator() { return hijos.ToArray().GetEnumerator(); }

        public void Translate(Vector3 v) { localPosition += v; }
        public void Rotate(Vector3 euler) { localRotation = localRotation * Quaternion.Euler(euler); }
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            localRotation = relativeTo == Space.World ? q * localRotation : localRotation * q;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            localPosition = point + q * (localPosition - point);
            localRotation = q * localRotation;
        }
    }

    public enum Space { World, Self }

    public class RectTransform : Transform
    {
        public Vector2 offsetMin, offsetMax;
        public Rect rect;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public class TextAreaAttribute : Attribute { public TextAreaAttribute(int minLines, int maxLines) { } }
}

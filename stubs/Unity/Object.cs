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
        public static void DestroyImmediate(Object o) { if (!esNulo(o)) Motor.destruirYa(o); }
        public static void DontDestroyOnLoad(Object o)
        {
            GameObject go = o is Component c ? c.gameObject : o as GameObject;
            go.transform.root.gameObject.persistente = true;
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Motor.clonar(original, null); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Motor.clonar(original, parent); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            T copia = (T)Motor.clonar(original, null);
            Transform t = copia is Component c ? c.transform : (copia as GameObject).transform;
            t.position = position;
            t.rotation = rotation;
            return copia;
        }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            T copia = Instantiate(original, parent);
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
        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; private set; }

        public GameObject() : this("New Game Object") { }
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

        public bool CompareTag(string t) { return tag == t; }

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

        public static GameObject Find(string name)
        {
            foreach (GameObject go in Motor.objetosActivos())
                if (go.name == name) return go;
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Motor.objetosActivos())
                if (go.tag == tag) return go;
            return null;
        }
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            List<GameObject> lista = new List<GameObject>();
            foreach (GameObject go in Motor.objetosActivos())
                if (go.tag == tag) lista.Add(go);
            return lista.ToArray();
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }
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
        public Component GetComponent(Type tipo) { return gameObject.GetComponent(tipo); }
        public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject.GetComponentInChildren<T>(includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject.GetComponentsInChildren<T>(includeInactive); }
        public bool CompareTag(string t) { return gameObject.tag == t; }
        public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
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

        public Coroutine StartCoroutine(IEnumerator rutina) { return Motor.iniciarCorrutina(this, rutina, null); }
        public Coroutine StartCoroutine(string methodName)
        {
            MethodInfo m = Motor.metodo(GetType(), methodName);
            return Motor.iniciarCorrutina(this, (IEnumerator)m.Invoke(this, null), methodName);
        }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Motor.metodo(GetType(), methodName);
            return Motor.iniciarCorrutina(this, (IEnumerator)m.Invoke(this, new[] { value }), methodName);
        }
        public void StopCoroutine(string methodName) { Motor.pararCorrutinas(this, c => c.nombre == methodName); }
        public void StopCoroutine(Coroutine rutina) { Motor.pararCorrutinas(this, c => c == rutina); }
        public void StopCoroutine(IEnumerator rutina) { Motor.pararCorrutinas(this, c => c.pila.Contains(rutina)); }
        public void StopAllCoroutines() { Motor.pararCorrutinas(this, c => true); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Motor.repetir(this, methodName, time, repeatRate); }
        public void Invoke(string methodName, float time) { Motor.repetir(this, methodName, time, -1); }
        public void CancelInvoke() { Motor.cancelar(this, null); }
        public void CancelInvoke(string methodName) { Motor.cancelar(this, methodName); }

        public static void print(object message) { Debug.Log(message); }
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
        public Vector3 eulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
        public Vector3 localEulerAngles { get { return eulerAngles; } set { eulerAngles = value; } }
        public Vector3 forward { get { return localRotation * Vector3.forward; } }
        public Vector3 right { get { return localRotation * Vector3.right; } }
        public Vector3 up { get { return localRotation * Vector3.up; } }

        public void SetParent(Transform p) { SetParent(p, true); }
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
        public int GetSiblingIndex() { return padre == null ? 0 : padre.hijos.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (padre == null) return;
            padre.hijos.Remove(this);
            padre.hijos.Insert(Math.Max(0, Math.Min(index, padre.hijos.Count)), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }
        public void SetAsFirstSibling() { SetSiblingIndex(0); }
        public bool IsChildOf(Transform otro) { return this == otro || (padre != null && padre.IsChildOf(otro)); }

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
        public Transform FindChild(string path) { return Find(path); }

        public IEnumerator GetEnumerator() { return hijos.ToArray().GetEnumerator(); }

        public void Translate(Vector3 v) { localPosition += v; }
        public void Rotate(Vector3 euler) { localRotation = localRotation * Quaternion.Euler(euler); }
        public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }
        public void LookAt(Transform t) { }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            Quaternion q = Quaternion.AngleAxis(angle, axis);
            localPosition = point + q * (localPosition - point);
            localRotation = q * localRotation;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta, anchoredPosition, anchorMin, anchorMax, pivot, offsetMin, offsetMax;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Class)]
    public class RequireComponent : Attribute { public RequireComponent(Type t) { } }
}

// Stand-in for the Unity engine: the part the host drives (scenes, frames, coroutines, cloning).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class YieldInstruction { }
    public class Coroutine : YieldInstruction
    {
        internal MonoBehaviour duenio;
        internal string nombre;
        internal readonly Stack<IEnumerator> pila = new Stack<IEnumerator>();
        internal Func<bool> espera;
        internal bool terminada;
    }
    public class WaitForSeconds : YieldInstruction
    {
        internal float segundos;
        public WaitForSeconds(float seconds) { segundos = seconds; }
    }
    public class CustomYieldInstruction : IEnumerator
    {
        public virtual bool keepWaiting { get { return false; } }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }

    /// <summary>
    /// The host's side of the engine: it registers a builder for each scene, loads the first
    /// one and runs frames on a virtual clock.
    /// </summary>
    public static class Motor
    {
        private static readonly List<GameObject> raices = new List<GameObject>();
        private static readonly Dictionary<string, Action> constructores = new Dictionary<string, Action>();
        private static readonly List<Coroutine> corrutinas = new List<Coroutine>();
        private static readonly List<(MonoBehaviour mb, string metodo, float cuando, float cada)> invocaciones = new List<(MonoBehaviour, string, float, float)>();
        private static readonly List<(Object obj, float cuando)> destrucciones = new List<(Object, float)>();
        private static List<MonoBehaviour> pendientesAwake;
        private static GameObject prefabs;
        private static string escenaPendiente;

        public static string escenaActual = string.Empty;
        public static float tiempo;
        public static float tiempoFrame = 0.02f;
        public static bool terminado;
        /// <summary>Called with the scene's name when it has no builder.</summary>
        public static Action<string> sinConstructor;
        public static Action<string> escenaCargada;

        /// <summary>Clears everything, as for a new run of the game.</summary>
        public static void reiniciar()
        {
            // The scene goes first, the objects kept across scenes (the singletons) after it.
            foreach (GameObject go in raices.OrderBy(r => r.persistente).ToArray()) destruirYa(go);
            raices.Clear(); constructores.Clear(); corrutinas.Clear(); invocaciones.Clear(); destrucciones.Clear();
            pendientesAwake = null; prefabs = null; escenaPendiente = null; escenaActual = string.Empty;
            tiempo = 0; terminado = false; sinConstructor = null; escenaCargada = null;
            Input.limpiar();
        }

        public static void registrarEscena(string nombre, Action constructor) { constructores[nombre] = constructor; }

        /// <summary>The inactive root that holds every prefab; it is kept across scenes.</summary>
        public static Transform raizPrefabs
        {
            get
            {
                if (prefabs == null)
                {
                    prefabs = new GameObject("Prefabs");
                    prefabs.activo = false;
                    prefabs.persistente = true;
                }
                return prefabs.transform;
            }
        }
        internal static bool esPrefab(GameObject go) { return prefabs != null && go.transform.root.gameObject == prefabs; }

        /// <summary>Builds objects with Awake held back until the builder has filled their fields.</summary>
        private static void construir(Action constructor)
        {
            bool exterior = pendientesAwake == null;
            if (exterior) pendientesAwake = new List<MonoBehaviour>();
            try { constructor(); }
            finally
            {
                if (exterior)
                {
                    List<MonoBehaviour> lista = pendientesAwake;
                    pendientesAwake = null;
                    foreach (MonoBehaviour mb in lista) despertar(mb);
                }
            }
        }

        public static void cargarEscena(string nombre)
        {
            foreach (GameObject go in raices.ToArray())
                if (!go.persistente) destruirYa(go);
            if (prefabs != null)
                foreach (Transform t in prefabs.transform.hijos.ToArray()) destruirYa(t.gameObject);
            escenaActual = nombre;
            escenaCargada?.Invoke(nombre);
            if (constructores.TryGetValue(nombre, out Action constructor)) construir(constructor);
            else sinConstructor?.Invoke(nombre);
        }
        internal static void pedirEscena(string nombre) { escenaPendiente = nombre; }

        /// <summary>One frame: Start, Update, coroutines and invokes, then destroys and loads.</summary>
        public static void correrFrame()
        {
            tiempo += tiempoFrame;
            Input.pasarFrame();
            foreach (GameObject go in objetosActivos().ToList())
                foreach (Component c in go.componentes.ToArray())
                {
                    if (c is Behaviour b && !(c is MonoBehaviour) && b.habilitado && !b.destruido && go.activeInHierarchy) b.actualizarMotor();
                    if (!(c is MonoBehaviour mb) || mb.destruido || !mb.habilitado || !go.activeInHierarchy) continue;
                    if (!mb.iniciado) { mb.iniciado = true; llamar(mb, "Start", null); }
                    if (!mb.destruido && mb.habilitado && go.activeInHierarchy) llamar(mb, "Update", null);
                }
            foreach (Coroutine c in corrutinas.ToArray())
            {
                if (c.terminada) continue;
                if (c.duenio.destruido || !c.duenio.gameObject.activeInHierarchy) { c.terminada = true; continue; }
                if (c.espera == null || c.espera()) avanzar(c);
            }
            corrutinas.RemoveAll(c => c.terminada);
            foreach (var inv in invocaciones.ToArray())
            {
                if (inv.cuando > tiempo + 1e-4f || !invocaciones.Contains(inv)) continue;
                invocaciones.Remove(inv);
                if (inv.mb.destruido) continue;
                invocaciones.Add((inv.mb, inv.metodo, inv.cuando + Math.Max(inv.cada, tiempoFrame), inv.cada));
                if (inv.mb.gameObject.activeInHierarchy) llamar(inv.mb, inv.metodo, null);
            }
            foreach (var d in destrucciones.ToArray())
                if (d.cuando <= tiempo + 1e-4f) { destrucciones.Remove(d); destruirYa(d.obj); }
            if (escenaPendiente != null)
            {
                string nombre = escenaPendiente;
                escenaPendiente = null;
                cargarEscena(nombre);
            }
        }

        // ---- objects

        internal static void agregarRaiz(GameObject go) { if (!raices.Contains(go)) raices.Add(go); }
        internal static void quitarRaiz(GameObject go) { raices.Remove(go); }
        public static IEnumerable<GameObject> raicesEscena() { return raices.Where(r => r != prefabs && !r.destruido).ToList(); }

        /// <summary>Every object active in the hierarchy, roots first, in tree order.</summary>
        public static IEnumerable<GameObject> objetosActivos()
        {
            foreach (GameObject raiz in raices.ToArray())
                foreach (GameObject go in recorrer(raiz))
                    yield return go;
        }
        private static IEnumerable<GameObject> recorrer(GameObject go)
        {
            if (go.destruido || !go.activo || go == prefabs) yield break;
            yield return go;
            foreach (Transform h in go.transform.hijos.ToArray())
                foreach (GameObject d in recorrer(h.gameObject))
                    yield return d;
        }

        internal static void agregado(Component c)
        {
            if (!(c is MonoBehaviour mb) || !c.gameObject.activeInHierarchy) return;
            if (pendientesAwake != null) pendientesAwake.Add(mb);
            else despertar(mb);
        }
        private static void despertar(MonoBehaviour mb)
        {
            if (mb.despierto || mb.destruido || !mb.gameObject.activeInHierarchy) return;
            mb.despierto = true;
            llamar(mb, "Awake", null);
            if (mb.habilitado && !mb.destruido) llamar(mb, "OnEnable", null);
        }

        internal static void activar(GameObject go)
        {
            List<MonoBehaviour> lista = new List<MonoBehaviour>();
            foreach (GameObject d in recorrer(go))
                foreach (Component c in d.componentes)
                    if (c is MonoBehaviour mb) lista.Add(mb);
            foreach (MonoBehaviour mb in lista)
            {
                if (!mb.despierto) { if (pendientesAwake != null) pendientesAwake.Add(mb); else despertar(mb); }
                else if (mb.habilitado) llamar(mb, "OnEnable", null);
            }
        }
        internal static void desactivar(GameObject go)
        {
            foreach (GameObject d in todos(go))
                foreach (Component c in d.componentes.ToArray())
                    if (c is MonoBehaviour mb && mb.despierto && mb.habilitado) llamar(mb, "OnDisable", null);
            corrutinas.RemoveAll(c => !c.duenio.gameObject.activeInHierarchy);
        }
        private static IEnumerable<GameObject> todos(GameObject go)
        {
            yield return go;
            foreach (Transform h in go.transform.hijos.ToArray())
                foreach (GameObject d in todos(h.gameObject)) yield return d;
        }

        internal static void destruir(Object o, float t = 0)
        {
            if (!destrucciones.Any(d => ReferenceEquals(d.obj, o))) destrucciones.Add((o, tiempo + t));
        }
        internal static void destruirYa(Object o)
        {
            if (o.destruido) return;
            if (o is GameObject go)
            {
                foreach (GameObject d in todos(go).ToList())
                {
                    foreach (Component c in d.componentes.ToArray())
                    {
                        if (c is MonoBehaviour mb && mb.despierto)
                        {
                            if (mb.habilitado && d.activeInHierarchy) llamar(mb, "OnDisable", null);
                            llamar(mb, "OnDestroy", null);
                        }
                        c.destruido = true;
                    }
                    d.destruido = true;
                }
                if (go.transform.padre != null) go.transform.padre.hijos.Remove(go.transform);
                raices.Remove(go);
            }
            else if (o is Component c)
            {
                // Destroying one component calls OnDestroy but never OnDisable here, even when the
                // script is enabled and its object is active in the hierarchy. Unity calls
                // OnDisable before OnDestroy in that case.
                if (c is MonoBehaviour mb && mb.despierto) llamar(mb, "OnDestroy", null);
                c.destruido = true;
                c.gameObject.componentes.Remove(c);
            }
            else o.destruido = true;
            invocaciones.RemoveAll(i => i.mb.destruido);
        }

        // ---- scripts' methods, found by name as Unity does

        private static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo metodo(Type tipo, string nombre)
        {
            if (metodos.TryGetValue((tipo, nombre), out MethodInfo m)) return m;
            for (Type t = tipo; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                     .FirstOrDefault(x => x.Name == nombre);
            metodos[(tipo, nombre)] = m;
            return m;
        }
        internal static void llamar(MonoBehaviour mb, string nombre, object valor)
        {
            MethodInfo m = metodo(mb.GetType(), nombre);
            if (m == null) return;
            object[] args = m.GetParameters().Length == 0 ? null : new[] { valor };
            object r;
            try { r = m.Invoke(mb, args); }
            catch (TargetInvocationException e) { informar(e.InnerException); return; }
            if (r is IEnumerator rutina) iniciarCorrutina(mb, rutina, nombre);
        }

        /// <summary>As in Unity, a script's exception is logged and the game goes on.</summary>
        public static void informar(Exception e)
        {
            if (e is TargetInvocationException t && t.InnerException != null) e = t.InnerException;
            string donde = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim() ?? string.Empty;
            Debug.LogError(e.GetType().Name + ": " + e.Message + " " + donde);
        }

        // ---- coroutines

        internal static Coroutine iniciarCorrutina(MonoBehaviour mb, IEnumerator rutina, string nombre)
        {
            Coroutine c = new Coroutine { duenio = mb, nombre = nombre };
            c.pila.Push(rutina);
            corrutinas.Add(c);
            avanzar(c);
            return c;
        }
        private static void avanzar(Coroutine c)
        {
            c.espera = null;
            while (c.pila.Count > 0)
            {
                IEnumerator e = c.pila.Peek();
                bool sigue;
                try { sigue = e.MoveNext(); }
                catch (Exception ex) { informar(ex); c.terminada = true; return; }
                if (!sigue) { c.pila.Pop(); continue; }
                object y = e.Current;
                if (c.terminada) return;
                if (y is WaitForSeconds w) { float fin = tiempo + w.segundos; c.espera = () => tiempo + 1e-4f >= fin; }
                else if (y is Coroutine otra) c.espera = () => otra.terminada;
                else if (y is IEnumerator anidada && !(y is CustomYieldInstruction)) { c.pila.Push(anidada); continue; }
                else if (y is CustomYieldInstruction cy) c.espera = () => !cy.keepWaiting;
                return;
            }
            c.terminada = true;
        }
        internal static void pararCorrutinas(MonoBehaviour mb, Func<Coroutine, bool> cual)
        {
            foreach (Coroutine c in corrutinas.Where(c => c.duenio == mb && cual(c)).ToList()) c.terminada = true;
        }
        internal static void repetir(MonoBehaviour mb, string metodo, float cuando, float cada) { invocaciones.Add((mb, metodo, tiempo + cuando, cada)); }

        // ---- Instantiate

        internal static Object clonar(Object original, Transform padre)
        {
            GameObject raiz = original is Component comp ? comp.gameObject : (GameObject)original;
            Dictionary<object, object> mapa = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copia = null;
            construir(() =>
            {
                copia = copiarArbol(raiz, mapa);
                foreach (KeyValuePair<object, object> par in mapa.ToList())
                    if (par.Key is Component c && !(c is Transform)) copiarCampos(c, (Component)par.Value, mapa);
                if (padre != null) copia.transform.SetParent(padre, false);
                else if (copia.transform.padre != null) copia.transform.SetParent(null, false);
                // The clone's root is always made active here, even when the original was
                // inactive. Unity's Instantiate keeps the original's active state, so an inactive
                // original gives an inactive clone.
                copia.activo = true;
                if (copia.activeInHierarchy) activar(copia);
            });
            return mapa[original] as Object;
        }
        private static GameObject copiarArbol(GameObject go, Dictionary<object, object> mapa)
        {
            Transform t = (Transform)Activator.CreateInstance(go.transform.GetType(), true);
            GameObject nuevo = new GameObject(go.name + (mapa.Count == 0 ? "(Clone)" : ""), t);
            nuevo.activo = false;
            nuevo.tag = go.tag;
            mapa[go] = nuevo;
            mapa[go.transform] = t;
            t.localPosition = go.transform.localPosition;
            t.localRotation = go.transform.localRotation;
            t.localScale = go.transform.localScale;
            if (go.transform is RectTransform rt) copiarCampos(rt, t, mapa);
            foreach (Component c in go.componentes)
            {
                if (c is Transform || c.destruido) continue;
                Component nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = nuevo;
                nuevo.componentes.Add(nc);
                mapa[c] = nc;
            }
            foreach (Transform h in go.transform.hijos)
            {
                if (h.destruido) continue;
                GameObject hijo = copiarArbol(h.gameObject, mapa);
                hijo.transform.SetParent(t, false);
                hijo.activo = h.gameObject.activo;
            }
            return nuevo;
        }
        private static void copiarCampos(Component origen, Component destino, Dictionary<object, object> mapa)
        {
            bool delMotor = origen.GetType().Assembly == typeof(Motor).Assembly;
            for (Type t = origen.GetType(); t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(Transform); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serializado = f.IsPublic || f.IsDefined(typeof(SerializeField), false);
                    if (f.IsInitOnly || (!delMotor && (!serializado || f.IsNotSerialized))) continue;
                    f.SetValue(destino, copiarValor(f.GetValue(origen), mapa));
                }
            }
            if (origen is Behaviour b) ((Behaviour)destino).habilitado = b.habilitado;
        }
        private static object copiarValor(object v, Dictionary<object, object> mapa)
        {
            if (v == null) return null;
            if (mapa.TryGetValue(v, out object nuevo)) return nuevo;
            if (v is Events.UnityEventBase ev) return ev.clonar(mapa);
            if (v is Array arr && !(v is string))
            {
                Array copia = (Array)arr.Clone();
                for (int i = 0; i < copia.Length; i++) copia.SetValue(copiarValor(arr.GetValue(i), mapa), i);
                return copia;
            }
            if (v is IList lista && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copia = (IList)Activator.CreateInstance(v.GetType());
                foreach (object x in lista) copia.Add(copiarValor(x, mapa));
                return copia;
            }
            // Objects that are not arrays, Lists, events or objects in the map are copied by
            // reference. So a clone shares the original's instances of its own serializable
            // classes, and also any public field of a type Unity does not serialize, such as a
            // Dictionary. Unity copies the first by value and leaves the second at the field's
            // initial value.
            return v;
        }
        internal static object remapear(object v, Dictionary<object, object> mapa) { return v != null && mapa.TryGetValue(v, out object n) ? n : v; }
    }
}

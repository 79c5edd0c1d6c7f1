// Stand-in for the Unity engine: camera, sound, bodies, canvas and the animator, as plain data.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60;
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    /// <summary>Adds up the forces it is given; there is no physics.</summary>
    public class Rigidbody : Component
    {
        public Vector3 fuerza;
        public void AddForce(Vector3 force) { fuerza += force; }
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            // explosionRadius is ignored and the push does not weaken with distance, and
            // upwardsModifier is added as an upward vector, unlike Unity, which scales the force
            // down with distance inside the radius and uses upwardsModifier to lower the
            // explosion's point.
            fuerza += (transform.position - explosionPosition).normalized * explosionForce + Vector3.up * upwardsModifier;
        }
    }

    public class Canvas : Behaviour
    {
        public static void ForceUpdateCanvases() { }
    }

    public struct AnimatorStateInfo
    {
        public int tagHash;
    }

    public abstract class StateMachineBehaviour
    {
        public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
        public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    }

    /// <summary>
    /// A plain state machine: SetTrigger moves to the state of that name; the host gives the states
    /// their tag and behaviours. Bools and speed are remembered.
    /// </summary>
    public class Animator : Behaviour
    {
        private class Estado
        {
            public string nombre, tag;
            public StateMachineBehaviour[] comportamientos;
            public AnimatorStateInfo info { get { return new AnimatorStateInfo { tagHash = StringToHash(tag),}; } }
        }
        private Dictionary<string, Estado> estados = new Dictionary<string, Estado>();
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        private Estado actual;
        private bool entrado;
        public float speed = 1;

        /// <summary>
        /// string.GetHashCode is randomized per process in .NET, so these hashes differ between
        /// runs, unlike Unity's, which are fixed.
        /// </summary>
        public static int StringToHash(string name) { return (name ?? string.Empty).GetHashCode(); }

        /// <summary>The host adds a state; the first one added is where the animator starts.</summary>
        public void agregarEstado(string nombre, string tag, params StateMachineBehaviour[] comportamientos)
        {
            Estado e = new Estado { nombre = nombre, tag = tag, comportamientos = comportamientos };
            estados[nombre] = e;
            if (actual == null) actual = e;
        }

        public void SetTrigger(string name)
        {
            // A trigger here switches at once to the state of that name, running exit and enter
            // behaviours within this call; in Unity it sets a parameter that the controller's
            // transitions use in a later update.
            if (!estados.TryGetValue(name, out Estado nuevo)) return;
            if (actual != null && entrado)
                foreach (StateMachineBehaviour b in actual.comportamientos) b.OnStateExit(this, actual.info, 0);
            actual = nuevo;
            entrar();
        }
        public void SetBool(string name, bool value) { bools[name] = value; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return actual == null ? new AnimatorStateInfo() : actual.info; }

        private void entrar()
        {
            entrado = true;
            foreach (StateMachineBehaviour b in actual.comportamientos) b.OnStateEnter(this, actual.info, 0);
        }
        internal override void actualizarMotor()
        {
            if (actual == null) return;
            if (!entrado) entrar();
            foreach (StateMachineBehaviour b in actual.comportamientos) b.OnStateUpdate(this, actual.info, 0);
        }
    }

    public class MovieTexture : Texture
    {
        public float duration = 1;
        public bool isPlaying;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    public class WWWForm
    {
        private readonly List<KeyValuePair<string, string>> campos = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { campos.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
        public byte[] data
        {
            get
            {
                using (var c = new System.Net.Http.FormUrlEncodedContent(campos))
                    return c.ReadAsByteArrayAsync().Result;
            }
        }
    }

    /// <summary>
    /// Real HTTP with HttpClient: a body makes a form POST, no body a GET. The request completes in
    /// the constructor; text is "" when no answer came and error says why.
    /// </summary>
    public class WWW : CustomYieldInstruction
    {
        private static readonly System.Net.Http.HttpClient cliente = new System.Net.Http.HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public string text = string.Empty;
        public string error;

        public WWW(string url) : this(url, null, new Dictionary<string, string>()) { }
        public WWW(string url, WWWForm form) : this(url, form.data, new Dictionary<string, string>()) { }
        public WWW(string url, byte[] postData, Dictionary<string, string> headers)
        {
            try
            {
                var pedido = new System.Net.Http.HttpRequestMessage(postData == null ? System.Net.Http.HttpMethod.Get : System.Net.Http.HttpMethod.Post, url);
                if (postData != null)
                {
                    pedido.Content = new System.Net.Http.ByteArrayContent(postData);
                    pedido.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                }
                foreach (var h in headers)
                    if (h.Key != "Content-Type") pedido.Headers.TryAddWithoutValidation(h.Key, h.Value);
                // The constructor waits for the answer, up to the ten-second timeout, unlike
                // Unity's WWW, which returns at once and finishes later.
                using (var respuesta = cliente.SendAsync(pedido).Result)
                {
                    text = respuesta.Content.ReadAsStringAsync().Result;
                    if (!respuesta.IsSuccessStatusCode) error = (int)respuesta.StatusCode + " " + respuesta.ReasonPhrase;
                }
            }
            catch (Exception e)
            {
                text = string.Empty;
                error = (e.InnerException ?? e).Message;
            }
        }
    }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        public static int maxNumberOfSamplesPerFrame;
    }
}

namespace UnityEngine.Networking
{
    /// <summary>The scripts only name this namespace (EscenarioListado); it holds nothing they call.</summary>
    internal static class Vacio { }
}

namespace UnityStandardAssets.Characters.FirstPerson
{
    /// <summary>Stand-in for the first-person controller: only the cursor lock the scripts set is kept.</summary>
    public class FirstPersonController : UnityEngine.MonoBehaviour
    {
        public MouseLook m_MouseLook = new MouseLook();
    }

    public class MouseLook
    {
        public bool m_cursorIsLocked = true;
    }
}

namespace DigitalRuby.RainMaker
{
    /// <summary>Stand-in for the rain: the intensity is kept as data.</summary>
    public class RainScript : UnityEngine.MonoBehaviour
    {
        public float RainIntensity;
    }
}

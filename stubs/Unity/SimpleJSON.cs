// Stand-in for the SimpleJSON library: JSON.Parse hands the parsing to System.Text.Json and builds
// JSONNode, JSONArray and JSONClass, as the scripts read them.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;

namespace SimpleJSON
{
    public class JSONNode : IEnumerable<JSONNode>
    {
        protected string valor = string.Empty;
        internal bool esTexto;

        /// <summary>
        /// A missing key or index yields a new JSONFaltante, and a set through this base indexer,
        /// as on such a node, is ignored. SimpleJSON instead returns a lazy node that adds itself
        /// to its parent when assigned, so a chained set through a missing key does nothing here.
        /// </summary>
        public virtual JSONNode this[string key] { get { return new JSONFaltante(); } set { } }
        public virtual JSONNode this[int index] { get { return new JSONFaltante(); } set { } }
        public virtual int Count { get { return 0; } }
        public virtual string Value { get { return valor; } set { valor = value; } }

        public int AsInt { get { return int.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : (int)AsFloat; } }
        public float AsFloat { get { return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0f; } }
        public bool AsBool { get { return bool.TryParse(Value, out bool b) ? b : AsInt != 0; } }
        public JSONArray AsArray { get { return this as JSONArray; } }
        public JSONClass AsObject { get { return this as JSONClass; } }

        // Typed, so that a loop may take each node as a string too.
        public virtual IEnumerator<JSONNode> GetEnumerator() { yield break; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

        public static implicit operator string(JSONNode n) { return ReferenceEquals(n, null) ? null : n.Value; }
        public static implicit operator JSONNode(string s) { return new JSONNode { valor = s, esTexto = true }; }
        public static bool operator ==(JSONNode a, object b)
        {
            bool aNulo = ReferenceEquals(a, null) || a is JSONFaltante;
            if (b == null) return aNulo;
            return !aNulo && (ReferenceEquals(a, b) || (b is string s && a.Value == s));
        }
        public static bool operator !=(JSONNode a, object b) { return !(a == b); }
        public override bool Equals(object obj) { return this == obj; }
        public override int GetHashCode() { return base.GetHashCode(); }

        public override string ToString()
        {
            return esTexto ? JsonSerializer.Serialize(valor) : valor;
        }

        internal static JSONNode desde(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    JSONClass c = new JSONClass();
                    foreach (JsonProperty p in e.EnumerateObject()) c.Add(p.Name, desde(p.Value));
                    return c;
                case JsonValueKind.Array:
                    JSONArray a = new JSONArray();
                    foreach (JsonElement x in e.EnumerateArray()) a.Add(desde(x));
                    return a;
                case JsonValueKind.String: return e.GetString();
                case JsonValueKind.Null: return new JSONNode { valor = "null" };
                default: return new JSONNode { valor = e.GetRawText() };
            }
        }
    }

    /// <summary>A key that is not there: empty, 0 and false, and equal to null.</summary>
    public class JSONFaltante : JSONNode { }

    public class JSONArray : JSONNode
    {
        private readonly List<JSONNode> nodos = new List<JSONNode>();
        public override JSONNode this[int index]
        {
            get { return index >= 0 && index < nodos.Count ? nodos[index] : new JSONFaltante(); }
            set { if (index >= 0 && index < nodos.Count) nodos[index] = value; else nodos.Add(value); }
        }
        public override int Count { get { return nodos.Count; } }
        public void Add(JSONNode n) { nodos.Add(n); }
        public override IEnumerator<JSONNode> GetEnumerator() { return nodos.GetEnumerator(); }
        public override string ToString() { return "[" + string.Join(",", nodos.Select(n => n.ToString())) + "]"; }
    }

    public class JSONClass : JSONNode
    {
        private readonly Dictionary<string, JSONNode> campos = new Dictionary<string, JSONNode>();
        public override JSONNode this[string key]
        {
            get { return campos.TryGetValue(key, out JSONNode n) ? n : new JSONFaltante(); }
            set { campos[key] = value; }
        }
        public override int Count { get { return campos.Count; } }
        public void Add(string key, JSONNode n) { campos[key] = n; }
        public override IEnumerator<JSONNode> GetEnumerator() { return campos.Values.GetEnumerator(); }
        public override string ToString()
        {
            return "{" + string.Join(",", campos.Select(p => JsonSerializer.Serialize(p.Key) + ":" + p.Value.ToString())) + "}";
        }
    }

    public static class JSON
    {
        /// <summary>Text that is not JSON gives null.</summary>
        public static JSONNode Parse(string aJSON)
        {
            try
            {
                using (JsonDocument d = JsonDocument.Parse(aJSON))
                    return JSONNode.desde(d.RootElement);
            }
            catch (JsonException) { return null; }
        }
    }
}

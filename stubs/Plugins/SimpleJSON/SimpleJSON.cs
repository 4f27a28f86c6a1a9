// Stand-in for SimpleJSON (Bunny83): JSON.Parse and the JSONNode members the game uses, handing the work on to
// Newtonsoft.Json (JToken). A missing key or index gives an empty node (Value "", AsInt 0); assigning to it adds it.
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SimpleJSON
{
    public static class JSON
    {
        public static JSONNode Parse(string aJSON) => new JSONNode(JToken.Parse(aJSON));
    }

    public class JSONNode
    {
        JToken token;
        readonly JSONNode parent;
        readonly object key;

        public JSONNode(JToken token, JSONNode parent = null, object key = null) { this.token = token; this.parent = parent; this.key = key; }

        public JToken Token => token;
        public bool IsNull => token == null || token.Type == JTokenType.Null;
        public int Count => token is JContainer c ? c.Count : 0;

        public virtual JSONNode this[string aKey]
        {
            get => new JSONNode((token as JObject)?[aKey], this, aKey);
            set => Put(aKey, value?.token ?? JValue.CreateNull());
        }
        public virtual JSONNode this[int aIndex]
        {
            get => new JSONNode(token is JArray a && aIndex >= 0 && aIndex < a.Count ? a[aIndex] : null, this, aIndex);
            set => Put(aIndex, value?.token ?? JValue.CreateNull());
        }

        void Put(object k, JToken v)
        {
            if (k is string s) { if (!(token is JObject)) Replace(new JObject()); ((JObject)token)[s] = v; return; }
            if (!(token is JArray)) Replace(new JArray());
            var a = (JArray)token;
            int i = (int)k;
            if (i >= 0 && i < a.Count) a[i] = v; else a.Add(v);
        }
        void Replace(JToken t) { token = t; parent?.Put(key, t); }

        public virtual string Value
        {
            get => token is JValue v && v.Value != null ? System.Convert.ToString(v.Value, CultureInfo.InvariantCulture) : "";
            set => Replace(new JValue(value));
        }
        double Num => double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;
        public virtual int AsInt { get => (int)Num; set => Replace(new JValue(value)); }
        public virtual long AsLong { get => long.TryParse(Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var l) ? l : (long)Num; set => Replace(new JValue(value)); }
        public virtual float AsFloat { get => (float)Num; set => Replace(new JValue(value)); }
        public virtual double AsDouble { get => Num; set => Replace(new JValue(value)); }
        public virtual bool AsBool
        {
            // A value that is neither true nor false counts as true only when it parses to a
            // non-zero number, so "0", "abc" and "" give false. SimpleJSON gives true for any
            // non-empty string, "0" included.
            get => bool.TryParse(Value, out var b) ? b : Num != 0;
            set => Replace(new JValue(value));
        }

        public static implicit operator string(JSONNode d) => d?.Value;
        public static implicit operator JSONNode(string s) => new JSONNode(s == null ? JValue.CreateNull() : new JValue(s));
        public override string ToString() => token?.ToString(Formatting.None) ?? "";
    }
}

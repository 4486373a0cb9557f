// Replaces the SimpleJSON library as the asset tables use it: a tree of JSON nodes read back from
// its binary form (JSONNode.Deserialize). Written from the callers in src/TalnoRa/Cheaper.
//
// Binary form, written with a System.IO.BinaryWriter (little-endian; strings as BinaryWriter.Write
// (string) writes them: a 7-bit encoded UTF-8 byte length, then the bytes). Each node is one tag
// byte followed by its body:
//   1 = array:  Int32 count, then count child nodes.
//   2 = class:  Int32 count, then count pairs of (key string, child node).
//   3 = string: the value string. Numbers are stored as strings too ("12", "5000000345") and read
//               with AsInt / AsLong.
// The tables, under Config/Assets/:
//   AssetCfg_id_byte.bytes:         a class whose keys are string ids ("12") and values the strings.
//   Assetbundle_loadcfg_byte.bytes: an array of classes with keys "id" and "s" (recycle type).
//   AssetCfg_map_byte.bytes:        an array of classes with keys "a", "p", "s", optional "t", "n",
//                                   "m", "c", "l" (strings) and optional "d" (an array of ids).
// An empty table is its tag and a count of 0: bytes 02 00 00 00 00 for the id table, bytes
// 01 00 00 00 00 for the two array tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace SimpleJSON
{
    public abstract class JSONNode
    {
        const byte ArrayTag = 1, ClassTag = 2, StringTag = 3;

        /// <summary>The text of a value node; null for arrays and classes.</summary>
        public virtual string Value { get { return null; } }

        public virtual int Count { get { return 0; } }

        /// <summary>The child nodes: an array's items in order, a class's values in the order read.</summary>
        public virtual IEnumerable<JSONNode> Childs { get { yield break; } }

        /// <summary>The child under a class key; null when the key is absent or this is no class.</summary>
        public virtual JSONNode this[string key] { get { return null; } }

        public int AsInt { get { int v; int.TryParse(Value, out v); return v; } }
        public long AsLong { get { long v; long.TryParse(Value, out v); return v; } }
        public JSONClass AsObject { get { return this as JSONClass; } }

        /// <summary>A missing node reads as a null string.</summary>
        public static implicit operator string(JSONNode node) { return node == null ? null : node.Value; }

        public static JSONNode Deserialize(BinaryReader reader)
        {
            byte tag = reader.ReadByte();
            switch (tag)
            {
                case ArrayTag:
                {
                    var array = new JSONArray();
                    for (int i = reader.ReadInt32(); i > 0; i--) array.Add(Deserialize(reader));
                    return array;
                }
                case ClassTag:
                {
                    var cls = new JSONClass();
                    for (int i = reader.ReadInt32(); i > 0; i--)
                    {
                        string key = reader.ReadString();
                        cls.Add(key, Deserialize(reader));
                    }
                    return cls;
                }
                case StringTag:
                    return new JSONData(reader.ReadString());
                default:
                    throw new InvalidDataException("SimpleJSON: unknown node tag " + tag);
            }
        }
    }

    public class JSONArray : JSONNode
    {
        readonly List<JSONNode> items = new List<JSONNode>();

        public override int Count { get { return items.Count; } }
        public override IEnumerable<JSONNode> Childs { get { return items; } }

        public void Add(JSONNode item) { items.Add(item); }
    }

    public class JSONClass : JSONNode, IEnumerable<KeyValuePair<string, JSONNode>>
    {
        readonly List<KeyValuePair<string, JSONNode>> pairs = new List<KeyValuePair<string, JSONNode>>();
        readonly Dictionary<string, JSONNode> byKey = new Dictionary<string, JSONNode>();

        public override int Count { get { return pairs.Count; } }

        public override IEnumerable<JSONNode> Childs
        {
            get { foreach (var kv in pairs) yield return kv.Value; }
        }

        public override JSONNode this[string key]
        {
            get { JSONNode node; byKey.TryGetValue(key, out node); return node; }
        }

        public bool ContainsKey(string key) { return byKey.ContainsKey(key); }

        /// <summary>A repeated key stays in the enumeration; the indexer answers with the first.</summary>
        public void Add(string key, JSONNode item)
        {
            if (!byKey.ContainsKey(key)) byKey.Add(key, item);
            pairs.Add(new KeyValuePair<string, JSONNode>(key, item));
        }

        public IEnumerator<KeyValuePair<string, JSONNode>> GetEnumerator() { return pairs.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class JSONData : JSONNode
    {
        readonly string value;

        public JSONData(string value) { this.value = value; }

        public override string Value { get { return value; } }
    }
}

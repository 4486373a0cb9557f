// Stands in for the Unity engine: Resources, TextAsset and AssetBundle. Resources read the files
// under Application.dataPath/Resources; an asset bundle is a zip of such files. Text files become
// TextAssets; a ".controller" file, whatever it holds, a RuntimeAnimatorController named after it;
// a ".prefab" file is a plain text description of a GameObject hierarchy:
//
//   Name #Tag: Component(field=value; field=value), Component
//     Child: Component
//
// One line per GameObject, indented two spaces per level. The tag, the components and their
// values may be left out. A name starting with "-" is inactive; "RectTransform" in the list makes
// its transform a RectTransform. Lines starting with "#" are comments.
// The values are the ones Unity serializes: a script's public and [SerializeField] fields, and an
// engine component's properties (BoxCollider(isTrigger=true)). Each is written as its field's
// type asks: numbers, true/false, enum names, strings (in "quotes" when they hold ; , ( ) [ ]);
// vectors, quaternions, colours, rects and curve keys as comma lists (1, 0, 2.5); an object or
// component of the same prefab by its path below the root, as Transform.Find takes it ("." is the
// root, null is none), the object itself for a GameObject or Object field, else its component of
// the field's type; an engine asset (texture, sprite, animator controller) that names no object of
// the prefab by its Resources path (RawImage(texture=UI/card)); an AnimationCurve as the list of its keys (time, value[, inTangent,
// outTangent]); a UnityEvent as the list of its persistent calls, each a public method without
// arguments on a component of the prefab, path>Component.Method (Button(onClick=[.>UIBg.ShowBg]));
// a serializable class as (field=value; ...); arrays and lists as [item; item]. Values are set once
// all the lines are built, so a path may name a later line. A script's list or array that the text
// leaves out is empty, as Unity loads it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.Events;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        readonly byte[] data;
        public TextAsset() : this("") { }
        public TextAsset(string text) { data = Encoding.UTF8.GetBytes(text ?? ""); }
        internal TextAsset(string name, byte[] bytes) { this.name = name; data = bytes; }
        public string text { get { return AssetFiles.Decode(data); } }
        public byte[] bytes { get { return data; } }
        public override string ToString() { return text; }
    }

    public sealed class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public sealed class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
        public Object[] allAssets { get; internal set; }
    }

    public sealed class AssetBundleCreateRequest : AsyncOperation
    {
        public AssetBundle assetBundle { get; internal set; }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        static string Root { get { return Path.Combine(Application.dataPath, "Resources"); } }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type type)
        {
            string key = Root + "|" + path + "|" + type.FullName;
            if (cache.TryGetValue(key, out Object cached) && cached) return cached;
            string dir = Path.GetDirectoryName(Path.Combine(Root, path));
            if (!Directory.Exists(dir)) return null;
            string file = Path.GetFileName(path);
            var candidates = Directory.GetFiles(dir, file + ".*").Where(f => Path.GetFileNameWithoutExtension(f) == file && !f.EndsWith(".meta"));
            foreach (string f in AssetFiles.Order(candidates, type))
            {
                Object asset = AssetFiles.Convert(file, Path.GetExtension(f), File.ReadAllBytes(f), type);
                if (asset != null) return cache[key] = asset;
            }
            return null;
        }
        public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
        public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
        public static Object[] LoadAll(string path, Type type)
        {
            string dir = Path.Combine(Root, path);
            if (!Directory.Exists(dir)) return new Object[0];
            return Directory.GetFiles(dir).Where(f => !f.EndsWith(".meta"))
                .Select(f => Load(Path.Combine(path, Path.GetFileNameWithoutExtension(f)), type)).Where(o => o != null).Distinct().ToArray();
        }
        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        /// <summary>
        /// Loading finishes before the request is returned, so asset is set at once; Unity loads in
        /// the background over later frames.
        /// </summary>
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest { asset = Load(path, type) }; }
        public static void UnloadAsset(Object assetToUnload)
        {
            // Only the cache entry is dropped and the object is neither destroyed nor freed, so a
            // later Load builds a new object from the file; Unity frees the asset's memory
            // instead.
            foreach (var pair in cache.Where(p => ReferenceEquals(p.Value, assetToUnload)).ToList()) cache.Remove(pair.Key);
        }
        /// <summary>
        /// Frees nothing here.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
    }

    public class AssetBundle : Object
    {
        static readonly List<AssetBundle> loaded = new List<AssetBundle>();
        readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        AssetBundle(byte[] data)
        {
            using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read))
                foreach (ZipArchiveEntry e in zip.Entries)
                {
                    if (e.FullName.EndsWith("/")) continue;
                    using (var s = e.Open()) using (var m = new MemoryStream()) { s.CopyTo(m); entries[e.FullName] = m.ToArray(); }
                }
            // Every bundle is added, even one holding the same files as a bundle already loaded;
            // Unity refuses such a second load with an error and gives null.
            loaded.Add(this);
        }

        public static AssetBundle LoadFromMemory(byte[] binary) { return binary == null ? null : new AssetBundle(binary); }
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return LoadFromMemory(binary); }
        /// <summary>
        /// The async forms here load synchronously and hand back a request that already holds the
        /// result, where Unity loads over later frames.
        /// </summary>
        public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary) { return new AssetBundleCreateRequest { assetBundle = LoadFromMemory(binary) }; }
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary) { return LoadFromMemoryAsync(binary); }
        public static AssetBundle LoadFromFile(string path)
        {
            if (!File.Exists(path)) { Debug.LogError("Unable to open archive file: " + path); return null; }
            var bundle = new AssetBundle(File.ReadAllBytes(path));
            bundle.name = Path.GetFileName(path);
            return bundle;
        }
        /// <summary>
        /// The crc and offset are ignored: no checksum is checked and the whole file is read from
        /// its start, where Unity verifies the CRC and starts reading at the offset.
        /// </summary>
        public static AssetBundle LoadFromFile(string path, uint crc) { return LoadFromFile(path); }
        public static AssetBundle LoadFromFile(string path, uint crc, ulong offset) { return LoadFromFile(path); }
        public static AssetBundle CreateFromFile(string path) { return LoadFromFile(path); }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path) { return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path) }; }
        public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc) { return LoadFromFileAsync(path); }
        public static AssetBundle[] GetAllLoadedAssetBundles() { return loaded.ToArray(); }

        public Object mainAsset { get { return entries.Count == 0 ? null : LoadAsset(entries.Keys.First()); } }
        public bool isStreamedSceneAssetBundle { get { return entries.Keys.Any(k => k.EndsWith(".unity")); } }

        string Find(string name)
        {
            if (name == null) return null;
            if (entries.ContainsKey(name)) return name;
            return entries.Keys.FirstOrDefault(k => string.Equals(Path.GetFileNameWithoutExtension(k), Path.GetFileNameWithoutExtension(name), StringComparison.OrdinalIgnoreCase)
                && (Path.GetFileName(name) == Path.GetFileNameWithoutExtension(name) || string.Equals(Path.GetFileName(k), Path.GetFileName(name), StringComparison.OrdinalIgnoreCase)));
        }

        public bool Contains(string name) { return Find(name) != null; }
        public string[] GetAllAssetNames() { return entries.Keys.ToArray(); }
        public string[] GetAllScenePaths() { return entries.Keys.Where(k => k.EndsWith(".unity")).ToArray(); }
        public Object Load(string name) { return LoadAsset(name); }
        public Object Load(string name, Type type) { return LoadAsset(name, type); }
        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
        public Object LoadAsset(string name, Type type)
        {
            string entry = Find(name);
            if (entry == null) return null;
            string key = entry + "|" + type.FullName;
            if (!assets.TryGetValue(key, out Object asset))
                assets[key] = asset = AssetFiles.Convert(Path.GetFileNameWithoutExtension(entry), Path.GetExtension(entry), entries[entry], type);
            return asset;
        }
        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
        public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
        /// <summary>
        /// Loads at once, as the other async forms here do.
        /// </summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest { asset = LoadAsset(name, type) }; }
        public AssetBundleRequest LoadAsync(string name, Type type) { return LoadAssetAsync(name, type); }
        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return LoadAllAssets(typeof(T)).Cast<T>().ToArray(); }
        public Object[] LoadAllAssets(Type type) { return entries.Keys.Select(k => LoadAsset(k, type)).Where(o => o != null).ToArray(); }
        public Object[] LoadAll() { return LoadAllAssets(); }
        public Object[] LoadAll(Type type) { return LoadAllAssets(type); }
        public AssetBundleRequest LoadAllAssetsAsync() { return new AssetBundleRequest { allAssets = LoadAllAssets() }; }
        public AssetBundleRequest LoadAllAssetsAsync(Type type) { return new AssetBundleRequest { allAssets = LoadAllAssets(type) }; }
        public AssetBundleRequest LoadAllAssetsAsync<T>() { return LoadAllAssetsAsync(typeof(T)); }

        public void Unload(bool unloadAllLoadedObjects)
        {
            // The entries are kept, so LoadAsset on this bundle still builds assets after Unload
            // even though it leaves GetAllLoadedAssetBundles; in Unity an unloaded bundle can no
            // longer be used.
            if (unloadAllLoadedObjects) foreach (Object o in assets.Values) if (o) DestroyImmediate(o);
            assets.Clear();
            loaded.Remove(this);
            destroyed = true;
        }
    }

    /// <summary>Turns a file's bytes into the asset the caller asks for.</summary>
    static partial class AssetFiles
    {
        static readonly string[] textExtensions = { ".txt", ".json", ".bytes", ".xml", ".csv", ".md5", ".lua", ".html", ".htm", ".yaml", ".fnt", ".md", "" };

        internal static string Decode(byte[] data)
        {
            int start = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(data, start, data.Length - start);
        }

        internal static IEnumerable<string> Order(IEnumerable<string> files, Type type)
        {
            return files.OrderBy(f => Accepts(Path.GetExtension(f).ToLowerInvariant(), type) ? 0 : 1);
        }

        static bool Accepts(string ext, Type type)
        {
            if (typeof(GameObject).IsAssignableFrom(type) || typeof(Component).IsAssignableFrom(type)) return ext == ".prefab";
            if (type == typeof(TextAsset)) return textExtensions.Contains(ext);
            return ConvertMedia(null, ext, null, type, true) != null;
        }

        internal static Object Convert(string name, string ext, byte[] data, Type type)
        {
            ext = ext.ToLowerInvariant();
            Object asset = null;
            if (ext == ".prefab") asset = Prefab.Build(name, AssetFiles.Decode(data));
            else if (ext == ".controller") asset = new RuntimeAnimatorController { name = name };
            else if (textExtensions.Contains(ext)) asset = new TextAsset(name, data);
            else asset = ConvertMedia(name, ext, data, type, false);
            if (asset == null) return null;
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        /// <summary>Images and sounds; the media areas of the stand-in fill this in.</summary>
        static partial void ConvertMediaPart(string name, string ext, byte[] data, Type type, bool probe, ref Object result);
        static Object ConvertMedia(string name, string ext, byte[] data, Type type, bool probe)
        {
            Object result = null;
            ConvertMediaPart(name, ext, data, type, probe, ref result);
            return result;
        }
    }

    /// <summary>Builds a prefab from its text (the format: at the top of this file).</summary>
    static class Prefab
    {
        internal static GameObject Build(string name, string text)
        {
            GameObject root = null;
            var stack = new List<GameObject>();
            var values = new List<KeyValuePair<Component, string>>();
            foreach (string raw in text.Replace("\r", "").Split('\n'))
            {
                if (raw.Trim().Length == 0 || raw.TrimStart().StartsWith("#")) continue;
                int depth = (raw.Length - raw.TrimStart(' ').Length) / 2;
                string line = raw.Trim();
                int colon = line.IndexOf(':');
                string head = colon < 0 ? line : line.Substring(0, colon);
                string[] comps = colon < 0 ? new string[0] : Split(line.Substring(colon + 1), ',').ToArray();
                int hash = head.IndexOf('#');
                string goName = (hash < 0 ? head : head.Substring(0, hash)).Trim();
                bool inactive = goName.StartsWith("-");
                if (inactive) goName = goName.Substring(1);
                var go = new GameObject(goName, comps.Contains("RectTransform") ? new[] { typeof(RectTransform) } : new Type[0]);
                if (hash >= 0) go.tag = head.Substring(hash + 1).Trim();
                go.MarkAsset();
                go.SetActiveSilently(!inactive);
                foreach (string c in comps)
                {
                    int open = c.IndexOf('(');
                    Type t = FindType(open < 0 ? c : c.Substring(0, open).Trim());
                    // A component name that resolves to no type stops the whole prefab with an
                    // exception, where Unity loads the object and warns of a missing script.
                    if (t == null) throw new InvalidDataException("Prefab " + name + ": unknown component " + c);
                    Component added = go.AddComponent(t);
                    if (open >= 0) values.Add(new KeyValuePair<Component, string>(added, Inner(c)));
                }
                if (stack.Count > depth) stack.RemoveRange(depth, stack.Count - depth);
                if (depth == 0) { root = go; go.name = name; }
                else go.transform.SetParent(stack[depth - 1].transform, false);
                stack.Add(go);
            }
            foreach (var v in values) Assign(v.Key, v.Value, root.transform);
            foreach (MonoBehaviour script in root.GetComponentsInChildren<MonoBehaviour>(true)) EmptyLists(script);
            return root;
        }

        /// <summary>As Unity loads them, a script's serialized lists and arrays that the text leaves out are empty.</summary>
        static void EmptyLists(MonoBehaviour script)
        {
            for (Type t = script.GetType(); t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.GetValue(script) != null || !Cloner.Serialized(f)) continue;
                    if (f.FieldType.IsArray) f.SetValue(script, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                    else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(script, Activator.CreateInstance(f.FieldType));
                }
        }

        static void Assign(object target, string fields, Transform root)
        {
            foreach (string pair in Split(fields, ';'))
            {
                int eq = pair.IndexOf('=');
                if (eq < 0) throw new InvalidDataException("Prefab value without '=': " + pair);
                Set(target, pair.Substring(0, eq).Trim(), pair.Substring(eq + 1), root);
            }
        }

        static void Set(object target, string member, string text, Transform root)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(member, flags);
                if (f != null && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))) { f.SetValue(target, Value(text, f.FieldType, root)); return; }
                PropertyInfo p = t.Assembly == typeof(Object).Assembly ? t.GetProperty(member, flags & ~BindingFlags.NonPublic) : null;
                if (p != null && p.CanWrite) { p.SetValue(target, Value(text, p.PropertyType, root), null); return; }
            }
            throw new InvalidDataException("Prefab: " + target.GetType().Name + " has no serialized " + member);
        }

        static object Value(string text, Type type, Transform root)
        {
            text = text.Trim();
            if (type == typeof(string)) return text.Length > 1 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : text;
            if (type.IsEnum) return Enum.Parse(type, text);
            if (type.IsPrimitive) return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            if (typeof(Object).IsAssignableFrom(type))
            {
                if (text == "null") return null;
                Transform found = text == "." ? root : root.Find(text);
                if (found == null && type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return Resources.Load(text, type)
                    ?? throw new InvalidDataException("Prefab " + root.name + ": no object or asset " + text);
                if (found == null) throw new InvalidDataException("Prefab " + root.name + ": no object " + text);
                return type == typeof(GameObject) || type == typeof(Object) ? (object)found.gameObject : found.GetComponent(type);
            }
            if (typeof(UnityEventBase).IsAssignableFrom(type))
            {
                var e = (UnityEventBase)Activator.CreateInstance(type);
                foreach (string call in Split(Inner(text), ';'))
                {
                    int to = call.IndexOf('>'), dot = call.LastIndexOf('.');
                    object target = Value(call.Substring(0, to), FindType(call.Substring(to + 1, dot - to - 1)), root);
                    e.persistentCalls.Add((UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, call.Substring(dot + 1)));
                }
                return e;
            }
            if (type == typeof(AnimationCurve)) return new AnimationCurve((Keyframe[])Value(text, typeof(Keyframe[]), root));
            Type item = type.IsArray ? type.GetElementType()
                : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
            if (item != null)
            {
                string[] parts = Split(Inner(text), ';').ToArray();
                Array items = Array.CreateInstance(item, parts.Length);
                for (int i = 0; i < parts.Length; i++) items.SetValue(Value(parts[i], item, root), i);
                return type.IsArray ? items : Activator.CreateInstance(type, items);
            }
            if (type.IsValueType) return Activator.CreateInstance(type, text.Split(',').Select(n => (object)float.Parse(n, CultureInfo.InvariantCulture)).ToArray());
            object value = Activator.CreateInstance(type, true);
            Assign(value, Inner(text), root);
            return value;
        }

        /// <summary>The trimmed parts of text between the separators outside brackets and quotes.</summary>
        static IEnumerable<string> Split(string text, char separator)
        {
            var parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '"') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(' || c == '[') depth++;
                else if (c == ')' || c == ']') depth--;
                else if (c == separator && depth == 0) { parts.Add(text.Substring(start, i - start)); start = i + 1; }
            }
            parts.Add(text.Substring(start));
            return parts.Select(p => p.Trim()).Where(p => p.Length > 0);
        }

        /// <summary>What stands between the first opening bracket and the last closing one.</summary>
        static string Inner(string text)
        {
            int open = text.IndexOfAny(new[] { '(', '[' });
            return text.Substring(open + 1, text.LastIndexOfAny(new[] { ')', ']' }) - open - 1);
        }

        static Type FindType(string name)
        {
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(name, false) ?? asm.GetType("UnityEngine." + name, false) ?? asm.GetType("UnityEngine.UI." + name, false);
                if (t != null && typeof(Component).IsAssignableFrom(t)) return t;
            }
            return null;
        }
    }
}

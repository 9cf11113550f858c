// Stand-in of Android's LayoutInflater and resource files: builds view objects from the app's layout and menu XML (Resources/ beside the program), resolves ids, strings, colours and dimensions by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android
{
    /// <summary>The framework's resource ids 001 names (values of android.R).</summary>
    public static partial class Resource
    {
        public static partial class Animation { public const int FadeIn = 0x010a0000; public const int FadeOut = 0x010a0001; }
        public static partial class Color { public const int Transparent = 0x0106000d; }
        public static partial class Drawable { public const int IcMediaPause = 0x01080023; public const int IcMediaPlay = 0x01080024; }
        public static partial class Id { public const int Home = 0x0102002c; public const int Text1 = 0x01020014; }
        public static partial class Layout { public const int SimpleListItem1 = 0x01090003; public const int SimpleSpinnerItem = 0x01090008; public const int SimpleSpinnerDropDownItem = 0x01090009; }
    }

    public static partial class Manifest
    {
        public static partial class Permission
        {
            public const string AccessBackgroundLocation = "android.permission.ACCESS_BACKGROUND_LOCATION";
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
        }
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeName(int index);
        string GetAttributeValue(int index);
        string GetAttributeValue(string namespaceUri, string name);
        bool GetAttributeBooleanValue(string namespaceUri, string attribute, bool defaultValue);
        int GetAttributeIntValue(string namespaceUri, string attribute, int defaultValue);
        int GetAttributeResourceValue(string namespaceUri, string attribute, int defaultValue);
        string IdAttribute { get; }
        int StyleAttribute { get; }
    }

    /// <summary>The attributes of one element of a layout XML file (by local name, any namespace).</summary>
    public sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly List<(string ns, string name, string value)> attrs;
        internal XmlAttributeSet(XElement e)
        {
            attrs = e.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => (a.Name.NamespaceName, a.Name.LocalName, a.Value)).ToList();
            Id = ResourceFiles.IdOf(Get("id"));
        }
        internal int Id { get; }
        /// <summary>The value of the attribute with that local name (e.g. "text" for android:text), or null.</summary>
        public string Get(string name) => attrs.FirstOrDefault(a => a.name == name).value;
        /// <summary>The attribute's value with @string/... resolved to its text.</summary>
        public string GetText(string name) => Get(name) is string v ? ResolveString(v) : null;
        public string ResolveString(string v) => ResourceFiles.ResolveString(v);
        public int AttributeCount => attrs.Count;
        public string GetAttributeName(int index) => attrs[index].name;
        public string GetAttributeValue(int index) => attrs[index].value;
        /// <summary>
        /// The three lookups that take a namespace ignore namespaceUri and match the first
        /// attribute with that local name. Android's AttributeSet also matches the namespace, so
        /// here app:text and android:text are not told apart.
        /// </summary>
        public string GetAttributeValue(string namespaceUri, string name) => Get(name);
        public bool GetAttributeBooleanValue(string namespaceUri, string attribute, bool defaultValue) => Get(attribute) is string v ? v == "true" : defaultValue;
        public int GetAttributeIntValue(string namespaceUri, string attribute, int defaultValue) => int.TryParse(Get(attribute), out var i) ? i : defaultValue;
        public int GetAttributeResourceValue(string namespaceUri, string attribute, int defaultValue) => Get(attribute) is string v && v.StartsWith("@") ? ResourceFiles.IdOfReference(v) : defaultValue;
        public string IdAttribute => Get("id");
        public int StyleAttribute => Get("style") is string s ? ResourceFiles.IdOfReference(s) : 0;
    }
}

namespace Android.Views
{
    /// <summary>Inflates the app's layout files into view objects.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        public LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => context is Activity a ? a.LayoutInflater : new LayoutInflater(context);
        public static LayoutInflater FromContext(Context context) => From(context);
        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => ResourceFiles.InflateLayout(Context, resource, root, attachToRoot);
        public LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext);
    }

    internal static class ResourceFiles
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";

        // ----- the app's Resource class (made from aapt's R.java) -----
        static Dictionary<(string kind, int id), string> names;
        static Dictionary<(string kind, string name), int> ids;
        static Dictionary<int[], (string styleable, Dictionary<int, string> attrAt)> styleables;
        static Type appResource;

        static int scannedAssemblies;
        static void Load()
        {
            int count = AppDomain.CurrentDomain.GetAssemblies().Length;
            if (names != null && (appResource != null || count == scannedAssemblies)) return;
            scannedAssemblies = count;
            names = new Dictionary<(string, int), string>();
            ids = new Dictionary<(string, string), int>();
            styleables = new Dictionary<int[], (string, Dictionary<int, string>)>(ReferenceEqualityComparer.Instance);
            appResource = AppDomain.CurrentDomain.GetAssemblies()
                .Select(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .SelectMany(t => t)
                .FirstOrDefault(t => t.Name == "Resource" && t.Namespace != "Android" && t.GetNestedType("Layout") != null && t.GetNestedType("Id") != null);
            foreach (var (kind, type) in new[] { ("fw", typeof(Android.Resource)), ("app", appResource) })
            {
                if (type == null) continue;
                foreach (var nested in type.GetNestedTypes())
                {
                    var k = KindName(nested.Name);
                    foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (f.FieldType == typeof(int) && k != "styleable")
                        {
                            int v = (int)f.GetValue(null);
                            var n = kind == "fw" ? "android:" + Uncap(f.Name) : f.Name;
                            names.TryAdd((k, v), n);
                            ids.TryAdd((k, n), v);
                        }
                    }
                }
            }
            var st = appResource?.GetNestedType("Styleable");
            if (st == null) return;
            var fields = st.GetFields(BindingFlags.Public | BindingFlags.Static);
            foreach (var arr in fields.Where(f => f.FieldType == typeof(int[])))
            {
                var attrAt = new Dictionary<int, string>();
                foreach (var f in fields.Where(f => f.FieldType == typeof(int) && f.Name.StartsWith(arr.Name + "_", StringComparison.Ordinal)))
                {
                    var attr = f.Name.Substring(arr.Name.Length + 1);
                    if (attr.StartsWith("android_", StringComparison.Ordinal)) attr = attr.Substring(8);
                    attrAt[(int)f.GetValue(null)] = attr;
                }
                if (arr.GetValue(null) is int[] a) styleables[a] = (arr.Name, attrAt);
            }
        }
        static string KindName(string nested) => nested.ToLowerInvariant() switch
        {
            "animation" => "anim",
            "dimension" => "dimen",
            "attribute" => "attr",
            var s => s,
        };
        static string Uncap(string pascal)
        {
            // Home -> home, SimpleListItem1 -> simple_list_item_1, FadeIn -> fade_in
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < pascal.Length; i++)
            {
                char c = pascal[i];
                bool boundary = i > 0 && (char.IsUpper(c) || (char.IsDigit(c) && !char.IsDigit(pascal[i - 1])));
                if (boundary) sb.Append('_');
                sb.Append(char.ToLowerInvariant(c));
            }
            return sb.ToString();
        }

        internal static string NameOf(string kind, int id) { Load(); return names.TryGetValue((kind, id), out var n) ? n : null; }
        /// <summary>Framework ids that are not public but that apps look up by name (the children of a SearchView), with their framework values.</summary>
        internal static readonly Dictionary<string, int> FrameworkInternalIds = new Dictionary<string, int>
        {
            ["android:search_close_btn"] = 0x01020406, ["android:search_mag_icon"] = 0x01020409, ["android:search_plate"] = 0x0102040a, ["android:search_src_text"] = 0x0102040b,
        };
        internal static int IdOf(string kind, string name)
        {
            Load();
            if (ids.TryGetValue((kind, name), out var v)) return v;
            return kind == "id" && FrameworkInternalIds.TryGetValue(name, out var f) ? f : 0;
        }
        /// <summary>"@+id/x", "@id/x", "@android:id/x" → the id (View.NoId when absent).</summary>
        internal static int IdOf(string idAttr)
        {
            if (string.IsNullOrEmpty(idAttr)) return View.NoId;
            int v = IdOfReference(idAttr);
            return v == 0 ? View.NoId : v;
        }
        internal static int IdOfReference(string reference)
        {
            var r = reference.TrimStart('@', '?').Replace("+", "");
            int slash = r.IndexOf('/');
            if (slash < 0) return 0;
            var kind = r.Substring(0, slash);
            var name = r.Substring(slash + 1);
            if (kind.StartsWith("android:", StringComparison.Ordinal)) { kind = kind.Substring(8); name = "android:" + name; }
            return IdOf(kind, name);
        }
        /// <summary>The attribute names of a styleable array, by index.</summary>
        internal static Dictionary<int, string> StyleableAttributes(int[] styleable)
        {
            Load();
            if (styleable != null && styleables.TryGetValue(styleable, out var s)) return s.attrAt;
            return styleables.FirstOrDefault(kv => styleable != null && kv.Key.SequenceEqual(styleable)).Value.attrAt ?? new Dictionary<int, string>();
        }

        // ----- values/*.xml -----
        static Dictionary<(string kind, string name), string> values;
        static string valuesDir;
        static void LoadValues()
        {
            var dir = Path.Combine(AndroidHost.ResourcesDir, "values");
            if (values != null && dir == valuesDir) return;
            valuesDir = dir;
            values = new Dictionary<(string, string), string>();
            if (!Directory.Exists(dir)) return;
            foreach (var file in Directory.GetFiles(dir, "*.xml"))
            {
                XDocument doc;
                try { doc = XDocument.Load(file); } catch (System.Xml.XmlException) { continue; }
                foreach (var e in doc.Root.Elements())
                {
                    var name = (string)e.Attribute("name");
                    if (name == null) continue;
                    var kind = e.Name.LocalName == "item" ? (string)e.Attribute("type") ?? "item" : e.Name.LocalName;
                    if (kind == "string-array" || kind == "array") values[("array", name)] = string.Join("\u0001", e.Elements("item").Select(i => i.Value));
                    else values[(kind, name)] = e.Value;
                }
            }
        }
        internal static string Value(string kind, int id)
        {
            var name = NameOf(kind, id);
            if (name == null) return null;
            LoadValues();
            if (values.TryGetValue((kind, name), out var v)) return v.StartsWith("@") && !v.StartsWith("@android:") ? Value(v) : v;
            return null;
        }
        static string Value(string reference)
        {
            var r = reference.TrimStart('@');
            int slash = r.IndexOf('/');
            if (slash < 0) return reference;
            LoadValues();
            return values.TryGetValue((r.Substring(0, slash), r.Substring(slash + 1)), out var v) ? v : null;
        }
        internal static string ResolveString(string v)
        {
            if (v == null || !v.StartsWith("@string/")) return v;
            return Value(v) ?? v;
        }
        internal static string[] Array(int id) => Value("array", id)?.Split('\u0001') ?? new string[0];

        /// <summary>A colour value (#RGB, #ARGB, #RRGGBB, #AARRGGBB) as ARGB.</summary>
        internal static int ParseColor(string v)
        {
            if (string.IsNullOrEmpty(v)) return 0;
            if (v.StartsWith("@")) return ParseColor(Value(v));
            var h = v.TrimStart('#');
            if (h.Length == 3 || h.Length == 4) h = string.Concat(h.Select(c => new string(c, 2)));
            uint x = uint.Parse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (h.Length == 6) x |= 0xFF000000;
            return unchecked((int)x);
        }
        /// <summary>A dimension value in pixels (dp/sp scaled by the display density).</summary>
        internal static float ParseDimension(string v)
        {
            if (string.IsNullOrEmpty(v)) return 0;
            if (v.StartsWith("@")) return ParseDimension(Value(v));
            var d = AndroidHost.Resources.DisplayMetrics;
            foreach (var (unit, scale) in new[] { ("dip", d.Density), ("dp", d.Density), ("sp", d.ScaledDensity), ("px", 1f), ("pt", d.Xdpi / 72f), ("in", d.Xdpi), ("mm", d.Xdpi / 25.4f) })
                if (v.EndsWith(unit, StringComparison.Ordinal) && float.TryParse(v.Substring(0, v.Length - unit.Length), NumberStyles.Float, CultureInfo.InvariantCulture, out var f)) return f * scale;
            return float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var p) ? p : 0;
        }

        // ----- layouts -----
        static XElement LoadXml(string kind, int id)
        {
            var name = NameOf(kind, id) ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x"));
            // Every framework layout, such as simple_list_item_1 or the spinner item layouts,
            // comes back as the same bare TextView with id text1. Android's own layouts also give
            // it padding, a minimum height and a text appearance.
            if (name.StartsWith("android:", StringComparison.Ordinal)) return FrameworkLayout(name.Substring(8));
            var file = Path.Combine(AndroidHost.ResourcesDir, kind, name + ".xml");
            if (!File.Exists(file)) throw new Android.Content.Res.Resources.NotFoundException("File res/" + kind + "/" + name + ".xml from xml type " + kind + " resource ID #0x" + id.ToString("x"));
            return XDocument.Load(file).Root;
        }
        static XElement FrameworkLayout(string name)
        {
            XNamespace a = AndroidNs;
            return new XElement("TextView", new XAttribute(XNamespace.Xmlns + "android", AndroidNs), new XAttribute(a + "id", "@android:id/text1"));
        }

        internal static View InflateLayout(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            var xml = LoadXml("layout", resource);
            if (xml.Name.LocalName == "merge")
            {
                // Android also throws when attachToRoot is false. Here a non-null root with
                // attachToRoot false still has the merged children added to it.
                if (root == null) throw new Android.Views.InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(context, xml, root);
                return root;
            }
            var view = CreateView(context, xml, root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            return view;
        }

        static View CreateView(Context context, XElement e, ViewGroup parent)
        {
            var attrs = new XmlAttributeSet(e);
            var type = ViewType(e);
            View view;
            try { view = Construct(type, context, attrs); }
            catch (TargetInvocationException ex) when (ex.InnerException != null) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
            if (view.Id == View.NoId && attrs.Id != View.NoId) view.Id = attrs.Id;
            // Android gives the top view of an inflate with a null root no layout parameters. Here
            // every view gets some, a MarginLayoutParams built from its attributes when there is
            // no parent.
            view.LayoutParameters ??= parent?.GenerateLayoutParams(attrs) ?? new ViewGroup.MarginLayoutParams(context, attrs);
            if (view is ViewGroup g) InflateChildren(context, e, g);
            view.FinishInflate();
            return view;
        }
        internal static int LayoutSize(string v) => v == "match_parent" || v == "fill_parent" ? ViewGroup.LayoutParams.MatchParent : v == "wrap_content" || v == null ? ViewGroup.LayoutParams.WrapContent : (int)ParseDimension(v);

        static void InflateChildren(Context context, XElement parentXml, ViewGroup parent)
        {
            foreach (var child in parentXml.Elements())
            {
                switch (child.Name.LocalName)
                {
                    // Only requestFocus and include are handled as special tags. A <tag> element,
                    // which Android reads into the parent's tags, falls through and is inflated as
                    // a child view.
                    case "requestFocus": parent.RequestFocus(); continue;
                    case "include":
                        var layout = IdOfReference((string)child.Attribute("layout") ?? "");
                        int before = parent.ChildCount;
                        InflateLayout(context, layout, parent, true);
                        var incId = IdOf(child.Attributes().FirstOrDefault(a => a.Name.LocalName == "id")?.Value);
                        var vis = child.Attributes().FirstOrDefault(a => a.Name.LocalName == "visibility")?.Value;
                        // Of the include element's own attributes, only id and visibility are
                        // copied onto the included view. Android also lets layout_width,
                        // layout_height and the other layout_ attributes of the include override
                        // the included root's layout parameters.
                        if (parent.ChildCount == before + 1)
                        {
                            var inc = parent.GetChildAt(before);
                            if (incId != View.NoId) inc.Id = incId;
                            if (vis != null) inc.Visibility = vis == "gone" ? ViewStates.Gone : vis == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
                        }
                        continue;
                }
                parent.AddView(CreateView(context, child, parent));
            }
        }

        static Dictionary<string, Type> viewTypes;
        /// <summary>The C# view type of a layout element: framework tags by simple name, dotted tags by full name (case-insensitive).</summary>
        internal static Type ViewType(XElement e)
        {
            var tag = e.Name.LocalName;
            if (tag == "view") tag = (string)e.Attribute("class") ?? "View";
            // A fragment or FragmentContainerView element becomes an empty FrameLayout, and the
            // fragment class named in the XML is not created. Android creates the fragment and
            // places its view there.
            if (tag == "fragment" || tag == "androidx.fragment.app.FragmentContainerView") return typeof(FrameLayout);
            int loaded = AppDomain.CurrentDomain.GetAssemblies().Length;
            if (viewTypes == null || loaded != viewTypesFrom)
            {
                viewTypes = AppAssemblies()
                    .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException ex) { return ex.Types.Where(t => t != null).ToArray(); } })
                    .Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract && t.FullName != null)
                    .GroupBy(t => t.FullName.Replace('+', '.').ToLowerInvariant())
                    .ToDictionary(g => g.Key, g => g.First());
                viewTypesFrom = AppDomain.CurrentDomain.GetAssemblies().Length;
            }
            var types = viewTypes;
            var candidates = tag.Contains('.')
                ? new[] { tag, StripPrefix(tag, "com.google."), StripPrefix(tag, "com."), tag.StartsWith("android.") ? "android.widget." + tag.Substring(tag.LastIndexOf('.') + 1) : null }
                : new[] { "android.widget." + tag, "android.views." + tag, "android.webkit." + tag };
            foreach (var c in candidates)
                if (c != null && types.TryGetValue(c.ToLowerInvariant(), out var t)) return t;
            if (!tag.Contains('.'))
            {
                var bySimple = types.Values.FirstOrDefault(t => t.Name == tag);
                if (bySimple != null) return bySimple;
            }
            // A tag that matches no loaded view type gives a FrameLayout if it has child elements,
            // or else a plain View. Android throws an InflateException for a class it cannot find.
            return e.HasElements ? typeof(FrameLayout) : typeof(View);
        }
        static int viewTypesFrom;
        /// <summary>The loaded assemblies and, through their references, the libraries they use that are not loaded yet (views of a layout may come from any).</summary>
        static IEnumerable<Assembly> AppAssemblies()
        {
            var seen = new Dictionary<string, Assembly>();
            var todo = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies());
            while (todo.Count > 0)
            {
                var a = todo.Dequeue();
                var n = a.GetName().Name;
                if (seen.ContainsKey(n)) continue;
                seen[n] = a;
                if (n.StartsWith("System", StringComparison.Ordinal) || n.StartsWith("Microsoft", StringComparison.Ordinal) || n == "netstandard" || n == "mscorlib") continue;
                foreach (var r in a.GetReferencedAssemblies())
                {
                    if (seen.ContainsKey(r.Name) || r.Name.StartsWith("System", StringComparison.Ordinal) || r.Name.StartsWith("Microsoft", StringComparison.Ordinal)) continue;
                    try { todo.Enqueue(Assembly.Load(r)); } catch (Exception e) when (e is FileNotFoundException || e is FileLoadException || e is BadImageFormatException) { }
                }
            }
            return seen.Values;
        }
        static string StripPrefix(string s, string p) => s.StartsWith(p, StringComparison.Ordinal) ? s.Substring(p.Length) : null;

        static View Construct(Type t, Context context, IAttributeSet attrs)
        {
            var c2 = t.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            if (c2 != null) return (View)c2.Invoke(new object[] { context, attrs });
            // Android needs a (Context, AttributeSet) constructor and fails without one. This stub
            // also takes a (Context, AttributeSet, int) constructor, passing 0, or a (Context)
            // one, after which only the id is taken from the XML and every other attribute is
            // dropped.
            var c3 = t.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet), typeof(int) });
            if (c3 != null) return (View)c3.Invoke(new object[] { context, attrs, 0 });
            var c1 = t.GetConstructor(new[] { typeof(Context) });
            if (c1 != null)
            {
                var v = (View)c1.Invoke(new object[] { context });
                var id = IdOf(attrs.IdAttribute);
                if (id != View.NoId) v.Id = id;
                return v;
            }
            throw new Android.Views.InflateException("Binary XML file: Error inflating class " + t.FullName + " (no (Context, IAttributeSet) constructor)");
        }

        // ----- menus -----
        internal static void InflateMenu(Context context, int menuRes, Menu menu)
        {
            var xml = LoadXml("menu", menuRes);
            AddItems(xml, menu, 0);
        }
        static void AddItems(XElement parent, Menu menu, int group)
        {
            foreach (var e in parent.Elements())
            {
                string A(string n) => e.Attributes().FirstOrDefault(a => a.Name.LocalName == n)?.Value;
                if (e.Name.LocalName == "group") { AddItems(e, menu, IdOf(A("id"))); continue; }
                if (e.Name.LocalName != "item") continue;
                // Only id, title, group, visible, enabled, checked, icon and a nested menu are
                // read. Other item attributes that Android's MenuInflater applies, such as
                // showAsAction, orderInCategory and checkable, are ignored.
                var item = menu.AddItem(new MenuItem(menu, IdOf(A("id")), ResolveString(A("title"))) { GroupId = group });
                if (A("visible") == "false") item.SetVisible(false);
                if (A("enabled") == "false") item.SetEnabled(false);
                if (A("checked") == "true") item.SetChecked(true);
                if (A("icon") is string icon) item.SetIcon(IdOfReference(icon));
                var sub = e.Element("menu");
                if (sub != null) { item.SubMenu = new Menu(menu.Context); AddItems(sub, item.SubMenu, 0); }
            }
        }
    }

    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message) : base(message) { }
    }
}

// Plain stand-in for SolidWorks and its interop assemblies (not the real API), for running the
// add-in on Linux/Mono. This file: a SolidWorks document (ModelDoc2, and PartDoc / AssemblyDoc).
//
// A document (.sldprt .sldasm .slddrw and the templates .prtdot .asmdot .drwdot) is here a small
// UTF-8 text file, one item a line. The file extension gives the kind (part, assembly, drawing).
//
//   # text                   a comment (kept, written back at the top)
//   D1@草图1=25              a dimension, linear, in mm           (SystemValue 0.025, GetValue2 25)
//   D2@草图1=30 deg          an angular dimension, in degrees      (SystemValue in radians)
//   D1@阵列1=6 int           an integer dimension (a count)
//   face:上顶面              a named face   (GetEntityByName / GetEntityName / the faces of the body)
//   edge:line2               a named edge   (the edges of the body)
//   config:默认              a configuration; without config: lines the document has one, 默认
//   active:大号              the active configuration (default: the first config: line)
//   prop:材料=钢             a custom property of the document (configuration "")
//   prop@默认:规格=M8        a custom property of configuration 默认
//   material:普通碳钢        the part's material (one for the part); "material:NAME|DATABASE" also names its database
//   volume:12000             the part's volume in mm³ (mass properties; 0 without it)
//   density:7850             its density in kg/m³ (mass properties; 1000 without it, as SolidWorks without material)
//   pref:swUnitsLinear=0     an integer document preference (swUserPreferenceIntegerValue_e name or number)
//   toggle:198=true          a toggle preference
//   suppressed:凸台-拉伸1    a suppressed feature
//   comp:C:\lib\x.sldprt     a component of an assembly; "comp:PATH|CONFIG|STATE" gives its referenced
//                            configuration and suppression state (swComponent<STATE>, e.g. Suppressed)
//   mate:swMateCONCENTRIC|swMateAlignANTI_ALIGNED|上顶面|x-1/face2   a mate and the two entities
//
// Any other line is kept and written back after the known ones. A dimension has one value for all
// configurations. A part has one solid body when it has named faces or edges (its faces and edges
// are those lines), else none. OpenDoc/NewDocument read the file; Save/Save2/Save3/SaveAs4/
// SaveAsSilent write it back with the current values. Geometry is not modelled: sketch and feature
// calls are logged with their arguments (see SldWorks.cs) and return a plain object (or true) as
// SolidWorks would; view calls (ShowNamedView2, ViewZoom*) do nothing.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    internal class Document : ModelDoc2
    {
        internal readonly SldWorks App;
        internal readonly int Kind;
        internal string PathName = "";
        internal string Title = "";

        internal readonly List<DimensionObject> Dims = new List<DimensionObject>();
        internal readonly List<FaceObject> Faces = new List<FaceObject>();
        internal readonly List<EdgeObject> Edges = new List<EdgeObject>();
        internal readonly List<string> Configs = new List<string>();
        internal string ActiveConfig = "";
        internal readonly List<PropertyEntry> Props = new List<PropertyEntry>();
        internal string Material = "";
        internal string MaterialDatabase = "";
        internal double Volume;
        internal double Density = 1000;
        internal readonly SortedDictionary<int, int> IntPrefs = new SortedDictionary<int, int>();
        internal readonly SortedDictionary<int, bool> Toggles = new SortedDictionary<int, bool>();
        internal readonly List<string> Suppressed = new List<string>();
        internal readonly List<ComponentObject> Components = new List<ComponentObject>();
        internal readonly List<string> Mates = new List<string>();
        private readonly List<string> comments = new List<string>();
        private readonly List<string> otherLines = new List<string>();

        /// <summary>Selected items: entities, components, or NamedSelection (SelectByID2).</summary>
        internal readonly List<object> Selection = new List<object>();
        private readonly ModelViewObject view = new ModelViewObject();
        private readonly ExtensionObject extension;
        private readonly FeatureManagerObject featureManager;
        private readonly SketchManagerObject sketchManager;
        private readonly ConfigurationManagerObject configurationManager;
        internal readonly ComponentObject Root;

        protected Document(SldWorks app, int kind)
        {
            App = app;
            Kind = kind;
            extension = new ExtensionObject(this);
            featureManager = new FeatureManagerObject(this);
            sketchManager = new SketchManagerObject(this);
            configurationManager = new ConfigurationManagerObject(this);
            Root = new ComponentObject(this, "", "", "", (int)swComponentSuppressionState_e.swComponentFullyResolved, true);
        }

        internal static Document Create(SldWorks app, int kind)
        {
            if (kind == (int)swDocumentTypes_e.swDocASSEMBLY) return new AssemblyDocument(app);
            if (kind == (int)swDocumentTypes_e.swDocDRAWING) return new Document(app, kind);
            return new PartDocument(app);
        }

        /// <summary>The kind (swDocumentTypes_e) a file's extension gives; otherwise the given one.</summary>
        internal static int KindOfFile(string file, int otherwise)
        {
            string ext = Path.GetExtension(StubPath.Local(file ?? "")).ToLowerInvariant();
            switch (ext)
            {
                case ".sldprt": case ".prtdot": return (int)swDocumentTypes_e.swDocPART;
                case ".sldasm": case ".asmdot": return (int)swDocumentTypes_e.swDocASSEMBLY;
                case ".slddrw": case ".drwdot": return (int)swDocumentTypes_e.swDocDRAWING;
                default: return otherwise;
            }
        }

        // ---------------------------------------------------------------- reading and writing

        /// <summary>Reads a document file. kind 0: an assembly if it has comp: lines, else a part.
        /// knownLinesOnly: drop comments and other lines (import of a foreign file).</summary>
        internal static Document Load(SldWorks app, string file, int kind, bool knownLinesOnly)
        {
            string[] lines = File.ReadAllLines(StubPath.Local(file), Encoding.UTF8);
            if (kind == 0)
            {
                kind = (int)swDocumentTypes_e.swDocPART;
                foreach (string l in lines)
                    if (l.Trim().StartsWith("comp:", StringComparison.Ordinal)) kind = (int)swDocumentTypes_e.swDocASSEMBLY;
            }
            Document doc = Create(app, kind);
            string active = null;
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0) continue;
                if (line.StartsWith("#", StringComparison.Ordinal))
                {
                    if (!knownLinesOnly) doc.comments.Add(line);
                    continue;
                }
                if (!doc.ReadLine(line, ref active) && !knownLinesOnly) doc.otherLines.Add(line);
            }
            if (doc.Configs.Count == 0) doc.Configs.Add("默认");
            doc.ActiveConfig = active != null && doc.Configs.Contains(active) ? active : doc.Configs[0];
            return doc;
        }

        private bool ReadLine(string line, ref string active)
        {
            int colon = line.IndexOf(':');
            string key = colon > 0 ? line.Substring(0, colon) : "";
            string rest = colon > 0 ? line.Substring(colon + 1).Trim() : "";
            int eq;
            switch (key)
            {
                case "face": if (rest.Length == 0) return false; Faces.Add(new FaceObject(this, rest, null, Faces.Count)); return true;
                case "edge": if (rest.Length == 0) return false; Edges.Add(new EdgeObject(this, rest, null)); return true;
                case "config": if (rest.Length == 0) return false; if (!Configs.Contains(rest)) Configs.Add(rest); return true;
                case "active": active = rest; return true;
                case "material":
                    {
                        int bar = rest.IndexOf('|');
                        Material = bar < 0 ? rest : rest.Substring(0, bar);
                        MaterialDatabase = bar < 0 ? "" : rest.Substring(bar + 1);
                        return true;
                    }
                case "volume": return double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out Volume);
                case "density": return double.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out Density);
                case "pref":
                    {
                        eq = rest.IndexOf('=');
                        int id, value;
                        if (eq <= 0 || !ParseIntPref(rest.Substring(0, eq), out id)
                            || !int.TryParse(rest.Substring(eq + 1).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                            return false;
                        IntPrefs[id] = value;
                        return true;
                    }
                case "toggle":
                    {
                        eq = rest.IndexOf('=');
                        int id; bool on;
                        if (eq <= 0 || !int.TryParse(rest.Substring(0, eq).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out id)
                            || !bool.TryParse(rest.Substring(eq + 1).Trim(), out on))
                            return false;
                        Toggles[id] = on;
                        return true;
                    }
                case "suppressed": if (rest.Length == 0) return false; Suppressed.Add(rest); return true;
                case "comp":
                    {
                        string[] f = rest.Split('|');
                        if (f[0].Trim().Length == 0) return false;
                        int state = (int)swComponentSuppressionState_e.swComponentFullyResolved;
                        swComponentSuppressionState_e st;
                        if (f.Length > 2 && Enum.TryParse("swComponent" + f[2].Trim(), out st)) state = (int)st;
                        AddComponent(f[0].Trim(), f.Length > 1 ? f[1].Trim() : "", state);
                        return true;
                    }
                case "mate": Mates.Add(rest); return true;
            }
            if (key.StartsWith("prop", StringComparison.Ordinal) && (key == "prop" || key.StartsWith("prop@", StringComparison.Ordinal)))
            {
                eq = rest.IndexOf('=');
                if (eq <= 0) return false;
                Props.Add(new PropertyEntry(key == "prop" ? "" : key.Substring(5), rest.Substring(0, eq).Trim(), rest.Substring(eq + 1).Trim()));
                return true;
            }
            // a dimension: NAME@FEATURE=VALUE [deg|int]
            eq = line.IndexOf('=');
            if (eq <= 0) return false;
            string name = line.Substring(0, eq).Trim();
            if (name.IndexOf('@') <= 0) return false;
            string text = line.Substring(eq + 1).Trim();
            int type = (int)swDimensionParamType_e.swDimensionParamTypeDoubleLinear;
            if (text.EndsWith("deg", StringComparison.OrdinalIgnoreCase) || text.EndsWith("°", StringComparison.Ordinal))
            {
                type = (int)swDimensionParamType_e.swDimensionParamTypeDoubleAngular;
                text = text.TrimEnd('°').Trim();
                if (text.EndsWith("deg", StringComparison.OrdinalIgnoreCase)) text = text.Substring(0, text.Length - 3).Trim();
            }
            else if (text.EndsWith("int", StringComparison.OrdinalIgnoreCase))
            {
                type = (int)swDimensionParamType_e.swDimensionParamTypeInteger;
                text = text.Substring(0, text.Length - 3).Trim();
            }
            double v;
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) return false;
            Dims.Add(new DimensionObject(this, name, type, DimensionObject.ToSystem(type, v)));
            return true;
        }

        private static bool ParseIntPref(string s, out int id)
        {
            s = s.Trim();
            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out id)) return true;
            swUserPreferenceIntegerValue_e e;
            if (Enum.TryParse(s, out e) && Enum.IsDefined(typeof(swUserPreferenceIntegerValue_e), e)) { id = (int)e; return true; }
            return false;
        }

        /// <summary>The document's lines with the current values (the form described at the top).</summary>
        internal List<string> ToLines()
        {
            List<string> o = new List<string>(comments);
            foreach (DimensionObject d in Dims) o.Add(d.FullName + "=" + d.DocumentText());
            foreach (FaceObject f in Faces) o.Add("face:" + f.Name);
            foreach (EdgeObject e in Edges) o.Add("edge:" + e.Name);
            foreach (string c in Configs) o.Add("config:" + c);
            if (Configs.Count > 0 && ActiveConfig != Configs[0]) o.Add("active:" + ActiveConfig);
            foreach (PropertyEntry p in Props) o.Add((p.Config.Length == 0 ? "prop" : "prop@" + p.Config) + ":" + p.Name + "=" + p.Value);
            if (Material.Length > 0) o.Add("material:" + Material + (MaterialDatabase.Length > 0 ? "|" + MaterialDatabase : ""));
            if (Volume != 0) o.Add("volume:" + StubLog.Num(Volume));
            if (Density != 1000) o.Add("density:" + StubLog.Num(Density));
            foreach (KeyValuePair<int, int> kv in IntPrefs)
            {
                string n = Enum.IsDefined(typeof(swUserPreferenceIntegerValue_e), kv.Key)
                    ? ((swUserPreferenceIntegerValue_e)kv.Key).ToString() : kv.Key.ToString(CultureInfo.InvariantCulture);
                o.Add("pref:" + n + "=" + kv.Value.ToString(CultureInfo.InvariantCulture));
            }
            foreach (KeyValuePair<int, bool> kv in Toggles)
                o.Add("toggle:" + kv.Key.ToString(CultureInfo.InvariantCulture) + "=" + (kv.Value ? "true" : "false"));
            foreach (string s in Suppressed) o.Add("suppressed:" + s);
            foreach (ComponentObject c in Components) o.Add("comp:" + c.DocumentText());
            foreach (string m in Mates) o.Add("mate:" + m);
            o.AddRange(otherLines);
            return o;
        }

        private bool WriteFile(string file, string call)
        {
            try
            {
                File.WriteAllLines(StubPath.Local(file), ToLines().ToArray(), new UTF8Encoding(false));
                Log(call);
                return true;
            }
            catch (Exception ex)
            {
                Log(call + " -> failed (" + ex.Message + ")");
                return false;
            }
        }

        internal void Log(string what)
        {
            StubLog.Write(Title, what);
        }

        internal ComponentObject AddComponent(string path, string config, int state)
        {
            string stem = Path.GetFileNameWithoutExtension(StubPath.Local(path));
            int n = 1;
            foreach (ComponentObject c in Components)
                if (string.Equals(Path.GetFileNameWithoutExtension(StubPath.Local(c.PathName)), stem, StringComparison.OrdinalIgnoreCase)) n++;
            ComponentObject comp = new ComponentObject(this, path, stem + "-" + n.ToString(CultureInfo.InvariantCulture), config, state, false);
            Components.Add(comp);
            return comp;
        }

        internal object[] Bodies(ComponentObject owner)
        {
            if (Faces.Count == 0 && Edges.Count == 0) return null;
            return new object[] { new BodyObject(this, owner) };
        }

        // ---------------------------------------------------------------- ModelDoc2

        int ModelDoc2.GetType()
        {
            return Kind;
        }

        public string GetTitle()
        {
            return Title;
        }

        public string GetPathName()
        {
            return PathName;
        }

        /// <summary>As SolidWorks: only a document never saved takes a new title.</summary>
        public bool SetTitle2(string NewTitle)
        {
            bool ok = PathName.Length == 0;
            string old = Title;
            if (ok) Title = NewTitle;
            StubLog.Write(old, "SetTitle2(" + StubLog.Args(NewTitle) + ")" + (ok ? "" : " -> false (document has a file)"));
            return ok;
        }

        public void Save()
        {
            SaveToOwnFile("Save()");
        }

        /// <summary>0 when saved, 1 (swGenericSaveError) otherwise.</summary>
        public int Save2(bool Silent)
        {
            return SaveToOwnFile("Save2(" + StubLog.Args(Silent) + ")") ? 0 : 1;
        }

        public bool Save3(int Options, ref int Errors, ref int Warnings)
        {
            bool ok = SaveToOwnFile("Save3(" + StubLog.Args(Options) + ")");
            Errors = ok ? 0 : 1;
            Warnings = 0;
            return ok;
        }

        private bool SaveToOwnFile(string call)
        {
            if (PathName.Length == 0)
            {
                Log(call + " -> failed (never saved: no file name)");
                return false;
            }
            return WriteFile(PathName, call + " -> " + PathName);
        }

        /// <summary>Writes the document to Name; unless Options has swSaveAsOptions_Copy the document
        /// then is that file (path and title).</summary>
        public bool SaveAs4(string Name, int Version, int Options, ref int Errors, ref int Warnings)
        {
            bool copy = (Options & (int)swSaveAsOptions_e.swSaveAsOptions_Copy) != 0;
            bool ok = SaveAsFile(Name, copy, "SaveAs4(" + StubLog.Args(Name, Version, Options) + ")");
            Errors = ok ? 0 : 1;
            Warnings = 0;
            return ok;
        }

        public int SaveAsSilent(string NewName, bool SaveAsCopy)
        {
            return SaveAsFile(NewName, SaveAsCopy, "SaveAsSilent(" + StubLog.Args(NewName, SaveAsCopy) + ")") ? 0 : 1;
        }

        private bool SaveAsFile(string name, bool copy, string call)
        {
            if (string.IsNullOrEmpty(name))
            {
                Log(call + " -> failed (no file name)");
                return false;
            }
            bool ok = WriteFile(name, call);
            if (ok && !copy)
            {
                PathName = name;
                Title = Path.GetFileName(StubPath.Local(name));
            }
            return ok;
        }

        /// <summary>The Dimension named "D1@草图1" (also "D1@草图1@doc"), or null.</summary>
        public object Parameter(string stringIn)
        {
            if (string.IsNullOrEmpty(stringIn)) return null;
            DimensionObject d = FindDim(stringIn);
            if (d == null)
            {
                string[] parts = stringIn.Split('@');
                if (parts.Length == 3) d = FindDim(parts[0] + "@" + parts[1]);
            }
            return d;
        }

        private DimensionObject FindDim(string name)
        {
            foreach (DimensionObject d in Dims)
                if (string.Equals(d.FullName, name.Trim(), StringComparison.OrdinalIgnoreCase)) return d;
            return null;
        }

        public object GetConfigurationNames()
        {
            return Configs.ToArray();
        }

        /// <summary>Adds a configuration and makes it active (as SolidWorks); null if the name exists.</summary>
        public Configuration AddConfiguration3(string Name, string Comment, string AlternateName, int Options)
        {
            string call = "AddConfiguration3(" + StubLog.Args(Name, Comment, AlternateName, Options) + ")";
            if (string.IsNullOrEmpty(Name) || Configs.Contains(Name))
            {
                Log(call + " -> null (name empty or taken)");
                return null;
            }
            Configs.Add(Name);
            ActiveConfig = Name;
            Log(call);
            return new ConfigurationObject(this, Name);
        }

        public bool ShowConfiguration2(string ConfigurationName)
        {
            bool ok = ConfigurationName != null && Configs.Contains(ConfigurationName);
            if (ok) ActiveConfig = ConfigurationName;
            Log("ShowConfiguration2(" + StubLog.Args(ConfigurationName) + ")" + (ok ? "" : " -> false (no such configuration)"));
            return ok;
        }

        public object GetActiveConfiguration()
        {
            return ActiveConfig.Length == 0 ? null : new ConfigurationObject(this, ActiveConfig);
        }

        public ConfigurationManager ConfigurationManager
        {
            get { return configurationManager; }
        }

        public ModelDocExtension Extension
        {
            get { return extension; }
        }

        public FeatureManager FeatureManager
        {
            get { return featureManager; }
        }

        public SketchManager SketchManager
        {
            get { return sketchManager; }
        }

        /// <summary>The first feature that has dimensions (see FeatureObject), or null.</summary>
        public object FirstFeature()
        {
            List<string> names = FeatureNames();
            return names.Count == 0 ? null : new FeatureObject(this, names[0]);
        }

        internal List<string> FeatureNames()
        {
            List<string> names = new List<string>();
            foreach (DimensionObject d in Dims)
                if (!names.Contains(FeatureOf(d))) names.Add(FeatureOf(d));
            return names;
        }

        internal static string FeatureOf(DimensionObject d)
        {
            return d.FullName.Substring(d.FullName.IndexOf('@') + 1);
        }

        /// <summary>The value of a custom property ("" when it has none).</summary>
        public string GetCustomInfoValue(string Configuration, string FieldName)
        {
            PropertyEntry p = FindProp(Configuration, FieldName);
            return p == null ? "" : p.Value;
        }

        internal PropertyEntry FindProp(string config, string name)
        {
            foreach (PropertyEntry p in Props)
                if (p.Config == (config ?? "") && string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)) return p;
            return null;
        }

        /// <summary>As SolidWorks: false (and nothing changed) when the property exists already.</summary>
        public bool AddCustomInfo3(string Configuration, string FieldName, int FieldType, string FieldValue)
        {
            string call = "AddCustomInfo3(" + StubLog.Args(Configuration, FieldName, FieldType, FieldValue) + ")";
            if (string.IsNullOrEmpty(FieldName) || FindProp(Configuration, FieldName) != null)
            {
                Log(call + " -> false (exists)");
                return false;
            }
            Props.Add(new PropertyEntry(Configuration ?? "", FieldName, FieldValue ?? ""));
            Log(call);
            return true;
        }

        public bool DeleteCustomInfo2(string Configuration, string FieldName)
        {
            PropertyEntry p = FindProp(Configuration, FieldName);
            if (p != null) Props.Remove(p);
            Log("DeleteCustomInfo2(" + StubLog.Args(Configuration, FieldName) + ")" + (p == null ? " -> false (no such property)" : ""));
            return p != null;
        }

        public bool SetUserPreferenceIntegerValue(int UserPreferenceValue, int Value)
        {
            IntPrefs[UserPreferenceValue] = Value;
            string n = Enum.IsDefined(typeof(swUserPreferenceIntegerValue_e), UserPreferenceValue)
                ? ((swUserPreferenceIntegerValue_e)UserPreferenceValue).ToString() : UserPreferenceValue.ToString(CultureInfo.InvariantCulture);
            Log("SetUserPreferenceIntegerValue(" + n + ", " + Value.ToString(CultureInfo.InvariantCulture) + ")");
            return true;
        }

        public void SetUserPreferenceToggle(int UserPreferenceValue, bool OnFlag)
        {
            Toggles[UserPreferenceValue] = OnFlag;
            Log("SetUserPreferenceToggle(" + StubLog.Args(UserPreferenceValue, OnFlag) + ")");
        }

        /// <summary>The name of a named face or edge; "" for anything else.</summary>
        public string GetEntityName(object Entity)
        {
            NamedEntity e = Entity as NamedEntity;
            return e == null ? "" : e.Name;
        }

        public void ClearSelection()
        {
            Selection.Clear();
        }

        public void ClearSelection2(bool All)
        {
            Selection.Clear();
        }

        public bool EditSuppress2()
        {
            return SetSelectedSuppressed(true, "EditSuppress2()");
        }

        public bool EditUnsuppress2()
        {
            return SetSelectedSuppressed(false, "EditUnsuppress2()");
        }

        private bool SetSelectedSuppressed(bool suppress, string call)
        {
            List<string> names = new List<string>();
            foreach (object o in Selection)
            {
                NamedSelection s = o as NamedSelection;
                if (s == null) continue;
                names.Add(s.Name);
                int at = Suppressed.FindIndex(x => string.Equals(x, s.Name, StringComparison.OrdinalIgnoreCase));
                if (suppress && at < 0) Suppressed.Add(s.Name);
                if (!suppress && at >= 0) Suppressed.RemoveAt(at);
            }
            Log(call + (names.Count == 0 ? " -> false (nothing selected)" : " on " + string.Join(", ", names.ToArray())));
            return names.Count > 0;
        }

        public bool EditRebuild3()
        {
            Log("EditRebuild3()");
            return true;
        }

        public void Rebuild(int Options)
        {
            Log("Rebuild(" + StubLog.Args(Options) + ")");
        }

        public void DeleteAllRelations()
        {
            Log("DeleteAllRelations()");
        }

        public object GetFirstModelView()
        {
            return view;
        }

        public object ActiveView
        {
            get { return view; }
        }

        public void ShowNamedView2(string VName, int ViewId)
        {
        }

        public void ViewZoomtofit2()
        {
        }

        public void ViewZoomTo2(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
        }

        public void InsertSketch2(bool UpdateEditRebuild)
        {
            Log("InsertSketch2(" + StubLog.Args(UpdateEditRebuild) + ")");
        }

        public bool CreateCircle(double XC, double YC, double Zc, double Xp, double Yp, double Zp)
        {
            Log("CreateCircle(" + StubLog.Args(XC, YC, Zc, Xp, Yp, Zp) + ")");
            return true;
        }

        public bool CreateCircle2(double XC, double YC, double Zc, double Xp, double Yp, double Zp)
        {
            Log("CreateCircle2(" + StubLog.Args(XC, YC, Zc, Xp, Yp, Zp) + ")");
            return true;
        }

        public object CreateLine2(double X1, double Y1, double Z1, double X2, double Y2, double Z2)
        {
            Log("CreateLine2(" + StubLog.Args(X1, Y1, Z1, X2, Y2, Z2) + ")");
            return new SketchSegmentObject(this);
        }

        public bool CreateArcVB(double XC, double YC, double Zc, double Xp1, double Yp1, double Zp1,
                                double Xp2, double Yp2, double Zp2, short Direction)
        {
            Log("CreateArcVB(" + StubLog.Args(XC, YC, Zc, Xp1, Yp1, Zp1, Xp2, Yp2, Zp2, Direction) + ")");
            return true;
        }

        public bool SketchSpline(int MorePts, double X, double Y, double Z)
        {
            Log("SketchSpline(" + StubLog.Args(MorePts, X, Y, Z) + ")");
            return true;
        }

        public void SketchMirror()
        {
            Log("SketchMirror()");
        }

        public bool SelectedFeatureProperties(int Color, double Transparency, double Diffuse, double Specular,
                                              double Reflection, double Shininess, double Emission,
                                              bool HideIfSuppressed, bool Suppressed, string Name)
        {
            // Only logged here: the Name and Suppressed arguments change nothing, whereas
            // SolidWorks renames and suppresses the selected feature with them.
            Log("SelectedFeatureProperties(" + StubLog.Args(Color, Transparency, Diffuse, Specular, Reflection,
                Shininess, Emission, HideIfSuppressed, Suppressed, Name) + ")");
            return true;
        }

        public void ActivateSelectedFeature()
        {
            Log("ActivateSelectedFeature()");
        }

        public void InsertHelix(bool Reversed, bool Clockwise, bool Tapered, bool Outward, int Helixdef,
                                double Height, double Pitch, double Revolution, double Taperangle, double Startangle)
        {
            Log("InsertHelix(" + StubLog.Args(Reversed, Clockwise, Tapered, Outward, Helixdef, Height, Pitch,
                Revolution, Taperangle, Startangle) + ")");
        }
    }

    internal class PartDocument : Document, PartDoc
    {
        internal PartDocument(SldWorks app) : base(app, (int)swDocumentTypes_e.swDocPART) { }

        /// <summary>The one solid body (from the named faces and edges), or null when there is none.</summary>
        public object GetBodies2(int BodyType, bool BVisibleOnly)
        {
            return BodyType == (int)swBodyType_e.swSolidBody ? Bodies(null) : null;
        }

        public object GetEntityByName(string Name, int EntityType)
        {
            if (EntityType != (int)swSelectType_e.swSelEDGES)
                foreach (FaceObject f in Faces) if (f.Name == Name) return f;
            if (EntityType != (int)swSelectType_e.swSelFACES)
                foreach (EdgeObject e in Edges) if (e.Name == Name) return e;
            return null;
        }

        /// <summary>The material (material: line), "" when none; Database from the same line.</summary>
        public string GetMaterialPropertyName2(string ConfigName, out string Database)
        {
            Database = MaterialDatabase;
            return Material;
        }

        /// <summary>Sets the material (one for the whole part; ConfigName is logged only).</summary>
        public void SetMaterialPropertyName2(string ConfigName, string Database, string Name)
        {
            Material = Name ?? "";
            MaterialDatabase = Database ?? "";
            Log("SetMaterialPropertyName2(" + StubLog.Args(ConfigName, Database, Name) + ")");
        }
    }

    internal class AssemblyDocument : Document, AssemblyDoc
    {
        internal AssemblyDocument(SldWorks app) : base(app, (int)swDocumentTypes_e.swDocASSEMBLY) { }

        /// <summary>
        /// TopLevelOnly is ignored in this stub. In SolidWorks, false also counts the components
        /// inside subassemblies.
        /// </summary>
        public int GetComponentCount(bool TopLevelOnly)
        {
            return Components.Count;
        }

        /// <summary>Adds the file as a component (null when the file is missing); position is logged only.</summary>
        public Component2 IAddComponent3(string CompName, double X, double Y, double Z)
        {
            string call = "IAddComponent3(" + StubLog.Args(CompName, X, Y, Z) + ")";
            if (string.IsNullOrEmpty(CompName) || !File.Exists(StubPath.Local(CompName)))
            {
                Log(call + " -> null (no such file)");
                return null;
            }
            ComponentObject c = AddComponent(CompName, "", (int)swComponentSuppressionState_e.swComponentFullyResolved);
            Log(call + " -> " + c.Name2);
            return c;
        }

        /// <summary>Mates the two selected entities. ErrorStatus as swAddMateError_e: 1 no error,
        /// 4 incorrect selections (then null is returned).</summary>
        public object AddMate3(int MateTypeFromEnum, int AlignFromEnum, bool Flip, double Distance,
                               double DistanceAbsUpperLimit, double DistanceAbsLowerLimit,
                               double GearRatioNumerator, double GearRatioDenominator, double Angle,
                               double AngleAbsUpperLimit, double AngleAbsLowerLimit,
                               bool ForPositioningOnly, out int ErrorStatus)
        {
            List<string> ents = new List<string>();
            foreach (object o in Selection)
            {
                NamedEntity e = o as NamedEntity;
                if (e != null) ents.Add(e.QualifiedName);
            }
            string type = Enum.IsDefined(typeof(swMateType_e), MateTypeFromEnum) ? ((swMateType_e)MateTypeFromEnum).ToString() : MateTypeFromEnum.ToString(CultureInfo.InvariantCulture);
            string align = Enum.IsDefined(typeof(swMateAlign_e), AlignFromEnum) ? ((swMateAlign_e)AlignFromEnum).ToString() : AlignFromEnum.ToString(CultureInfo.InvariantCulture);
            string call = "AddMate3(" + type + ", " + align + ", " + StubLog.Args(Flip, Distance, DistanceAbsUpperLimit,
                DistanceAbsLowerLimit, GearRatioNumerator, GearRatioDenominator, Angle, AngleAbsUpperLimit,
                AngleAbsLowerLimit, ForPositioningOnly) + ")";
            if (ents.Count != 2)
            {
                ErrorStatus = 4;
                Log(call + " -> null (" + ents.Count.ToString(CultureInfo.InvariantCulture) + " entities selected)");
                return null;
            }
            Mates.Add(type + "|" + align + "|" + ents[0] + "|" + ents[1]);
            ErrorStatus = 1;
            Log(call + " on " + ents[0] + ", " + ents[1]);
            return new MateObject();
        }

        /// <summary>Geometry is not modelled: the box is all zeros.</summary>
        public object GetBox(int Options)
        {
            return new double[6];
        }
    }

    internal class PropertyEntry
    {
        internal readonly string Config;
        internal readonly string Name;
        internal string Value;

        internal PropertyEntry(string config, string name, string value)
        {
            Config = config;
            Name = name;
            Value = value;
        }
    }
}

// Plain stand-in for SolidWorks and its interop assemblies (not the real API), for running the
// add-in on Linux/Mono. This file: the small objects a document hands out (dimensions,
// configurations, components, faces/edges/bodies, features, sketch segments, views, math points).
// Their answers come from the document's content (Document.cs describes the file form); changes
// are logged (SldWorks.cs describes the log).

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using SolidWorks.Interop.swconst;

namespace SolidWorks.Interop.sldworks
{
    /// <summary>A dimension. The system value is in metres (linear) or radians (angular); GetValue2
    /// answers in mm or degrees: 25 mm is SystemValue 0.025.</summary>
    internal class DimensionObject : Dimension
    {
        private readonly Document doc;
        internal readonly string FullName;
        internal readonly int ParamType;
        internal double SystemValue;

        internal DimensionObject(Document doc, string fullName, int paramType, double systemValue)
        {
            this.doc = doc;
            FullName = fullName;
            ParamType = paramType;
            SystemValue = systemValue;
        }

        internal static double ToSystem(int type, double v)
        {
            if (type == (int)swDimensionParamType_e.swDimensionParamTypeDoubleAngular) return v * Math.PI / 180.0;
            if (type == (int)swDimensionParamType_e.swDimensionParamTypeInteger) return v;
            return v / 1000.0;
        }

        internal static double FromSystem(int type, double v)
        {
            if (type == (int)swDimensionParamType_e.swDimensionParamTypeDoubleAngular) return Math.Round(v * 180.0 / Math.PI, 10);
            if (type == (int)swDimensionParamType_e.swDimensionParamTypeInteger) return v;
            return Math.Round(v * 1000.0, 10);
        }

        /// <summary>The value as the document file writes it ("25", "30 deg", "6 int").</summary>
        internal string DocumentText()
        {
            string s = StubLog.Num(Math.Round(FromSystem(ParamType, SystemValue), 9));
            if (ParamType == (int)swDimensionParamType_e.swDimensionParamTypeDoubleAngular) return s + " deg";
            if (ParamType == (int)swDimensionParamType_e.swDimensionParamTypeInteger) return s + " int";
            return s;
        }

        int Dimension.GetType()
        {
            return ParamType;
        }

        /// <summary>"D1" of "D1@草图1", as SolidWorks' Dimension.Name.</summary>
        public string Name
        {
            get { int at = FullName.IndexOf('@'); return at < 0 ? FullName : FullName.Substring(0, at); }
        }

        /// <summary>Sets the value (metres / radians); 0 (swSetValue_Successful). One value serves all configurations.</summary>
        public int SetSystemValue2(double NewValue, int WhichConfigurations)
        {
            SystemValue = NewValue;
            doc.Log("SetSystemValue2(" + StubLog.Args(FullName, NewValue, WhichConfigurations) + ") -> " + FullName + "=" + DocumentText());
            return 0;
        }

        /// <summary>
        /// The ConfigName argument is ignored in this stub, so every configuration reads the same
        /// value, whereas SolidWorks returns the value the dimension has in the named
        /// configuration.
        /// </summary>
        public double GetValue2(string ConfigName)
        {
            return FromSystem(ParamType, SystemValue);
        }
    }

    internal class ConfigurationObject : Configuration
    {
        private readonly Document doc;
        private readonly string name;

        internal ConfigurationObject(Document doc, string name)
        {
            this.doc = doc;
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>The root component of an assembly (its children are the comp: lines); null for a part.</summary>
        public object GetRootComponent()
        {
            return doc.Kind == (int)swDocumentTypes_e.swDocASSEMBLY ? doc.Root : null;
        }
    }

    internal class ConfigurationManagerObject : ConfigurationManager
    {
        private readonly Document doc;

        internal ConfigurationManagerObject(Document doc)
        {
            this.doc = doc;
        }

        public Configuration ActiveConfiguration
        {
            get { return (Configuration)doc.GetActiveConfiguration(); }
        }
    }

    /// <summary>A component of an assembly (a comp: line), or the assembly's root component.</summary>
    internal class ComponentObject : Component2
    {
        internal readonly Document Parent;
        internal readonly string PathName;
        private readonly string name;
        private readonly bool isRoot;
        private string referencedConfiguration;
        internal int State;
        private Document model;

        internal ComponentObject(Document parent, string path, string name, string config, int state, bool isRoot)
        {
            Parent = parent;
            PathName = path;
            this.name = name;
            referencedConfiguration = config ?? "";
            State = state;
            this.isRoot = isRoot;
        }

        /// <summary>The comp: line's text: PATH[|CONFIG[|STATE]].</summary>
        internal string DocumentText()
        {
            string s = PathName;
            bool plainState = State == (int)swComponentSuppressionState_e.swComponentFullyResolved;
            if (referencedConfiguration.Length > 0 || !plainState) s += "|" + referencedConfiguration;
            if (!plainState)
            {
                s += "|" + (Enum.IsDefined(typeof(swComponentSuppressionState_e), State)
                    ? ((swComponentSuppressionState_e)State).ToString().Substring("swComponent".Length)
                    : State.ToString(CultureInfo.InvariantCulture));
            }
            return s;
        }

        /// <summary>"x-1" for the first component from x.sldprt, "x-2" for the second, ...</summary>
        public string Name2
        {
            get { return name; }
        }

        public string ReferencedConfiguration
        {
            get { return referencedConfiguration; }
            set
            {
                referencedConfiguration = value ?? "";
                Parent.Log("ReferencedConfiguration(" + StubLog.Args(name) + ") = " + StubLog.Args(referencedConfiguration));
            }
        }

        /// <summary>The component's document (read from its file; the open one if open), or null when the file is missing.</summary>
        public object GetModelDoc2()
        {
            // The suppression State is not consulted here, so a suppressed component still gives
            // the document read from its file, whereas SolidWorks gives null for a suppressed or
            // lightweight component.
            if (isRoot) return Parent;
            Document open = Parent.App.FindOpenByPath(PathName);
            if (open != null) return open;
            if (model == null && File.Exists(StubPath.Local(PathName)))
            {
                try
                {
                    model = Document.Load(Parent.App, PathName, Document.KindOfFile(PathName, (int)swDocumentTypes_e.swDocPART), false);
                    model.PathName = PathName;
                    model.Title = Path.GetFileName(StubPath.Local(PathName));
                }
                catch (Exception) { model = null; /* unreadable: no document, as for a missing file */ }
            }
            return model;
        }

        public object GetBodies2(int BodyType)
        {
            if (isRoot || BodyType != (int)swBodyType_e.swSolidBody) return null;
            Document d = GetModelDoc2() as Document;
            return d == null ? null : d.Bodies(this);
        }

        public object GetChildren()
        {
            // A component that is not the root gives an empty array in this stub even when its
            // file is a subassembly, whereas SolidWorks returns the subassembly's child
            // components.
            return isRoot ? Parent.Components.ToArray() : new object[0];
        }

        public bool IsSuppressed()
        {
            return State == (int)swComponentSuppressionState_e.swComponentSuppressed;
        }

        public int GetSuppression()
        {
            return State;
        }

        /// <summary>Sets the suppression state (swComponentSuppressionState_e); returns 1.</summary>
        public int SetSuppression2(int State)
        {
            this.State = State;
            string n = Enum.IsDefined(typeof(swComponentSuppressionState_e), State)
                ? ((swComponentSuppressionState_e)State).ToString() : State.ToString(CultureInfo.InvariantCulture);
            Parent.Log("SetSuppression2(" + StubLog.Args(name) + ", " + n + ")");
            return 1;
        }

        /// <summary>
        /// Data is ignored and true is returned every time in this stub, whereas SolidWorks returns
        /// false when the component cannot be selected.
        /// </summary>
        public bool Select3(bool Append, object Data)
        {
            if (!Append) Parent.Selection.Clear();
            Parent.Selection.Add(this);
            return true;
        }
    }

    /// <summary>A named face or edge; Owner is the component it is seen through (null: its own document).</summary>
    internal abstract class NamedEntity : Entity
    {
        internal readonly Document Doc;
        internal readonly string Name;
        internal readonly ComponentObject Owner;

        protected NamedEntity(Document doc, string name, ComponentObject owner)
        {
            Doc = doc;
            Name = name;
            Owner = owner;
        }

        /// <summary>The name a mate line writes: "上顶面", or "x-1/face2" through a component.</summary>
        internal string QualifiedName
        {
            get { return Owner == null ? Name : Owner.Name2 + "/" + Name; }
        }

        /// <summary>Selects into the document the entity is seen in (the assembly, through a component).</summary>
        public bool Select4(bool Append, object Data)
        {
            Document target = Owner != null ? Owner.Parent : Doc;
            if (!Append) target.Selection.Clear();
            target.Selection.Add(this);
            return true;
        }

        public Entity GetSafeEntity()
        {
            return this;
        }
    }

    internal class FaceObject : NamedEntity, Face2
    {
        private readonly int index;

        internal FaceObject(Document doc, string name, ComponentObject owner, int index) : base(doc, name, owner)
        {
            this.index = index;
        }

        /// <summary>The next face: the next face: line of the document, or null.</summary>
        public object GetNextFace()
        {
            int next = index + 1;
            if (next >= Doc.Faces.Count) return null;
            return Owner == null ? Doc.Faces[next] : new FaceObject(Doc, Doc.Faces[next].Name, Owner, next);
        }
    }

    internal class EdgeObject : NamedEntity, Edge
    {
        internal EdgeObject(Document doc, string name, ComponentObject owner) : base(doc, name, owner) { }
    }

    /// <summary>The one solid body of a document with named faces or edges.</summary>
    internal class BodyObject : Body2
    {
        private readonly Document doc;
        private readonly ComponentObject owner;

        internal BodyObject(Document doc, ComponentObject owner)
        {
            this.doc = doc;
            this.owner = owner;
        }

        public object GetFirstFace()
        {
            if (doc.Faces.Count == 0) return null;
            return owner == null ? doc.Faces[0] : new FaceObject(doc, doc.Faces[0].Name, owner, 0);
        }

        public object GetEdges()
        {
            List<object> edges = new List<object>();
            foreach (EdgeObject e in doc.Edges) edges.Add(owner == null ? e : new EdgeObject(doc, e.Name, owner));
            return edges.ToArray();
        }
    }

    internal class MateObject : Mate2
    {
    }

    /// <summary>A feature. Those of FirstFeature/GetNextFeature are the features that the document's
    /// dimensions name ("草图1" of "D1@草图1"), in the order of the file, each with its dimensions.</summary>
    internal class FeatureObject : Feature
    {
        private readonly Document doc;
        private readonly string name = "";

        internal FeatureObject()
        {
        }

        internal FeatureObject(Document doc, string name)
        {
            this.doc = doc;
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        public object GetNextFeature()
        {
            if (doc == null) return null;
            List<string> names = doc.FeatureNames();
            int i = names.IndexOf(name);
            return i + 1 < names.Count ? new FeatureObject(doc, names[i + 1]) : null;
        }

        public object GetFirstDisplayDimension()
        {
            return GetNextDisplayDimension(null);
        }

        public object GetNextDisplayDimension(object DisplayDim)
        {
            if (doc == null) return null;
            DisplayDimensionObject prev = DisplayDim as DisplayDimensionObject;
            int i = prev == null ? -1 : doc.Dims.IndexOf(prev.Dim);
            for (i++; i < doc.Dims.Count; i++)
                if (Document.FeatureOf(doc.Dims[i]) == name) return new DisplayDimensionObject(doc.Dims[i]);
            return null;
        }
    }

    internal class DisplayDimensionObject : DisplayDimension
    {
        internal readonly DimensionObject Dim;

        internal DisplayDimensionObject(DimensionObject dim)
        {
            Dim = dim;
        }

        public object GetDimension()
        {
            return Dim;
        }
    }

    /// <summary>A selection made by name (SelectByID2): a feature, sketch segment, axis ...</summary>
    internal class NamedSelection
    {
        internal readonly string Name;
        internal readonly string Type;

        internal NamedSelection(string name, string type)
        {
            Name = name;
            Type = type;
        }
    }

    internal class ExtensionObject : ModelDocExtension
    {
        private readonly Document doc;

        internal ExtensionObject(Document doc)
        {
            this.doc = doc;
        }

        /// <summary>The custom properties of a configuration ("" = the document's own).</summary>
        public CustomPropertyManager get_CustomPropertyManager(string ConfigName)
        {
            return new CustomPropertyManagerObject(doc, ConfigName ?? "");
        }

        /// <summary>The document's pref: value; 0 when it has none.</summary>
        public int GetUserPreferenceInteger(int UserPreferenceValue, int UserPreferenceOption)
        {
            int v;
            return doc.IntPrefs.TryGetValue(UserPreferenceValue, out v) ? v : 0;
        }

        /// <summary>Mass properties from the document's volume: and density: lines, in SolidWorks' order and units:
        /// centre of mass x, y, z (0: geometry is not modelled), volume m³, area m² (0), mass kg, six moments (0).</summary>
        public object GetMassProperties(int Accuracy, ref int Status)
        {
            Status = 0;
            double[] mp = new double[12];
            mp[3] = doc.Volume / 1e9;
            mp[5] = mp[3] * doc.Density;
            return mp;
        }

        public bool SelectByID2(string Name, string Type, double X, double Y, double Z, bool Append,
                                int Mark, object Callout, int SelectOption)
        {
            // Name and Type are not checked against the model, and the coordinates, Mark, Callout
            // and SelectOption are ignored. This stub therefore records any name and returns true,
            // whereas SolidWorks returns false when no entity of that name and type is found.
            if (!Append) doc.Selection.Clear();
            doc.Selection.Add(new NamedSelection(Name ?? "", Type ?? ""));
            return true;
        }
    }

    internal class CustomPropertyManagerObject : CustomPropertyManager
    {
        private readonly Document doc;
        private readonly string config;

        internal CustomPropertyManagerObject(Document doc, string config)
        {
            this.doc = doc;
            this.config = config;
        }

        /// <summary>The property names (string[]), or null when there are none (as SolidWorks).</summary>
        public object GetNames()
        {
            List<string> names = new List<string>();
            foreach (PropertyEntry p in doc.Props)
                if (p.Config == config) names.Add(p.Name);
            return names.Count == 0 ? null : names.ToArray();
        }
    }

    /// <summary>Features are not modelled: each call is logged and returns a plain Feature.</summary>
    internal class FeatureManagerObject : FeatureManager
    {
        private readonly Document doc;

        internal FeatureManagerObject(Document doc)
        {
            this.doc = doc;
        }

        public Feature FeatureCut(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2,
                                  bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2,
                                  bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1,
                                  bool TranslateSurface2, bool NormalCut, bool UseFeatScope, bool UseAutoSelect)
        {
            doc.Log("FeatureCut(" + StubLog.Args(Sd, Flip, Dir, T1, T2, D1, D2, Dchk1, Dchk2, Ddir1, Ddir2, Dang1, Dang2,
                OffsetReverse1, OffsetReverse2, TranslateSurface1, TranslateSurface2, NormalCut, UseFeatScope, UseAutoSelect) + ")");
            // The returned feature has no document and an empty name, so GetNextFeature and the
            // display-dimension walk give null from it. No geometry is cut, whereas SolidWorks
            // builds the feature from the current selection and returns null when it cannot.
            return new FeatureObject();
        }

        public Feature FeatureExtrusion(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2,
                                        bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2,
                                        bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1,
                                        bool TranslateSurface2, bool Merge, bool UseFeatScope, bool UseAutoSelect)
        {
            doc.Log("FeatureExtrusion(" + StubLog.Args(Sd, Flip, Dir, T1, T2, D1, D2, Dchk1, Dchk2, Ddir1, Ddir2, Dang1, Dang2,
                OffsetReverse1, OffsetReverse2, TranslateSurface1, TranslateSurface2, Merge, UseFeatScope, UseAutoSelect) + ")");
            return new FeatureObject();
        }

        public Feature FeatureCircularPattern2(int Number, double Spacing, bool FlipDirection, string DName,
                                               bool GeometryPattern)
        {
            doc.Log("FeatureCircularPattern2(" + StubLog.Args(Number, Spacing, FlipDirection, DName, GeometryPattern) + ")");
            return new FeatureObject();
        }

        public Feature InsertCutSwept(bool Propagate, bool Alignment, int TwistCtrlOption, bool KeepTangency,
                                      bool BAdvancedSmoothing, int StartMatchingType, int EndMatchingType,
                                      bool IsThinBody, double Thickness1, double Thickness2, int ThinType,
                                      bool UseFeatScope, bool UseAutoSelect)
        {
            doc.Log("InsertCutSwept(" + StubLog.Args(Propagate, Alignment, TwistCtrlOption, KeepTangency, BAdvancedSmoothing,
                StartMatchingType, EndMatchingType, IsThinBody, Thickness1, Thickness2, ThinType, UseFeatScope, UseAutoSelect) + ")");
            return new FeatureObject();
        }

        public Feature InsertProtrusionSwept(bool Propagate, bool Alignment, int TwistCtrlOption, bool KeepTangency,
                                             bool BAdvancedSmoothing, int StartMatchingType, int EndMatchingType,
                                             bool IsThinBody, double Thickness1, double Thickness2, int ThinType,
                                             bool Merge, bool UseFeatScope, bool UseAutoSelect)
        {
            doc.Log("InsertProtrusionSwept(" + StubLog.Args(Propagate, Alignment, TwistCtrlOption, KeepTangency, BAdvancedSmoothing,
                StartMatchingType, EndMatchingType, IsThinBody, Thickness1, Thickness2, ThinType, Merge, UseFeatScope, UseAutoSelect) + ")");
            return new FeatureObject();
        }
    }

    internal class SketchManagerObject : SketchManager
    {
        private readonly Document doc;

        internal SketchManagerObject(Document doc)
        {
            this.doc = doc;
        }

        public void InsertSketch(bool UpdateEditRebuild)
        {
            // Only logged: this stub opens or closes no sketch, whereas SolidWorks toggles sketch
            // mode on the selected plane, face or sketch.
            doc.Log("SketchManager.InsertSketch(" + StubLog.Args(UpdateEditRebuild) + ")");
        }
    }

    internal class SketchSegmentObject : SketchSegment
    {
        private readonly Document doc;
        private bool construction;

        internal SketchSegmentObject(Document doc)
        {
            this.doc = doc;
        }

        public bool ConstructionGeometry
        {
            get { return construction; }
            set
            {
                construction = value;
                doc.Log("SketchSegment.ConstructionGeometry = " + StubLog.Args(value));
            }
        }
    }

    internal class ModelViewObject : ModelView
    {
        public MathTransform Transform
        {
            get { return new MathTransformObject(); }
        }

        /// <summary>
        /// Setting DisplayMode only stores the number in this stub, whereas in SolidWorks it
        /// changes how the view shows the model.
        /// </summary>
        public int DisplayMode { get; set; }
    }

    internal class MathUtilityObject : MathUtility
    {
        /// <summary>A point from double[3] (metres); null for anything else.</summary>
        public object CreatePoint(object ArrayDataIn)
        {
            double[] a = ArrayDataIn as double[];
            if (a == null || a.Length < 3) return null;
            return new MathPointObject(a[0], a[1], a[2]);
        }
    }

    internal class MathPointObject : MathPoint
    {
        private readonly double[] xyz;

        internal MathPointObject(double x, double y, double z)
        {
            xyz = new double[] { x, y, z };
        }

        public object ArrayData
        {
            get { return (double[])xyz.Clone(); }
        }

        public object MultiplyTransform(object TransformObjIn)
        {
            MathTransformObject t = TransformObjIn as MathTransformObject;
            return t == null ? null : t.Apply(xyz);
        }
    }

    /// <summary>A transform in SolidWorks' layout: 9 rotation, 3 translation, 1 scale, 3 unused.
    /// The view's transform is the identity (views are not modelled).</summary>
    internal class MathTransformObject : MathTransform
    {
        private readonly double[] data = { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 };

        internal MathPointObject Apply(double[] p)
        {
            double[] r = new double[3];
            for (int i = 0; i < 3; i++)
                r[i] = (p[0] * data[i] + p[1] * data[3 + i] + p[2] * data[6 + i]) * data[12] + data[9 + i];
            return new MathPointObject(r[0], r[1], r[2]);
        }
    }
}

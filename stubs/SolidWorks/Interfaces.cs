// Plain stand-in for SolidWorks and its interop assemblies (not the real API), for running the
// add-in on Linux/Mono. This file: the sldworks interfaces, with SolidWorks' names and only the
// members that the add-in (src/) calls. The objects behind them are in SldWorks.cs, Document.cs
// and Objects.cs; Document.cs describes the text form a SolidWorks document has here.

namespace SolidWorks.Interop.sldworks
{
    /// <summary>The application (what AllData.iSwApp holds); <see cref="SldWorks"/> implements it.</summary>
    public interface ISldWorks
    {
        object ActiveDoc { get; }
        object OpenDoc(string FileName, int Type);
        object NewDocument(string TemplateName, int PaperSize, double Width, double Height);
        object LoadFile2(string FileName, string ArgString);
        object ActivateDoc(string Name);
        void CloseDoc(string Name);
        object GetMathUtility();
        string RevisionNumber();
        string GetCurrentLanguage();
        bool RunMacro(string FilePathName, string ModuleName, string ProcedureName);
    }

    public interface ModelDoc2
    {
        int GetType();
        string GetTitle();
        string GetPathName();
        bool SetTitle2(string NewTitle);

        void Save();
        int Save2(bool Silent);
        bool Save3(int Options, ref int Errors, ref int Warnings);
        bool SaveAs4(string Name, int Version, int Options, ref int Errors, ref int Warnings);
        int SaveAsSilent(string NewName, bool SaveAsCopy);

        object Parameter(string stringIn);
        object GetConfigurationNames();
        Configuration AddConfiguration3(string Name, string Comment, string AlternateName, int Options);
        bool ShowConfiguration2(string ConfigurationName);
        object GetActiveConfiguration();
        ConfigurationManager ConfigurationManager { get; }
        ModelDocExtension Extension { get; }
        FeatureManager FeatureManager { get; }
        SketchManager SketchManager { get; }

        bool AddCustomInfo3(string Configuration, string FieldName, int FieldType, string FieldValue);
        bool DeleteCustomInfo2(string Configuration, string FieldName);
        bool SetUserPreferenceIntegerValue(int UserPreferenceValue, int Value);
        void SetUserPreferenceToggle(int UserPreferenceValue, bool OnFlag);

        string GetEntityName(object Entity);
        void ClearSelection();
        void ClearSelection2(bool All);
        bool EditSuppress2();
        bool EditUnsuppress2();
        bool EditRebuild3();
        void Rebuild(int Options);
        void DeleteAllRelations();

        object GetFirstModelView();
        object ActiveView { get; }
        void ShowNamedView2(string VName, int ViewId);
        void ViewZoomtofit2();
        void ViewZoomTo2(double X1, double Y1, double Z1, double X2, double Y2, double Z2);

        void InsertSketch2(bool UpdateEditRebuild);
        bool CreateCircle(double XC, double YC, double Zc, double Xp, double Yp, double Zp);
        bool CreateCircle2(double XC, double YC, double Zc, double Xp, double Yp, double Zp);
        object CreateLine2(double X1, double Y1, double Z1, double X2, double Y2, double Z2);
        bool CreateArcVB(double XC, double YC, double Zc, double Xp1, double Yp1, double Zp1,
                         double Xp2, double Yp2, double Zp2, short Direction);
        bool SketchSpline(int MorePts, double X, double Y, double Z);
        void SketchMirror();
        bool SelectedFeatureProperties(int Color, double Transparency, double Diffuse, double Specular,
                                       double Reflection, double Shininess, double Emission,
                                       bool HideIfSuppressed, bool Suppressed, string Name);
        void ActivateSelectedFeature();
        void InsertHelix(bool Reversed, bool Clockwise, bool Tapered, bool Outward, int Helixdef,
                         double Height, double Pitch, double Revolution, double Taperangle, double Startangle);

        object FirstFeature();
        string GetCustomInfoValue(string Configuration, string FieldName);
    }

    public interface PartDoc
    {
        object GetBodies2(int BodyType, bool BVisibleOnly);
        object GetEntityByName(string Name, int EntityType);
        string GetMaterialPropertyName2(string ConfigName, out string Database);
        void SetMaterialPropertyName2(string ConfigName, string Database, string Name);
    }

    public interface AssemblyDoc
    {
        int GetComponentCount(bool TopLevelOnly);
        Component2 IAddComponent3(string CompName, double X, double Y, double Z);
        object AddMate3(int MateTypeFromEnum, int AlignFromEnum, bool Flip, double Distance,
                        double DistanceAbsUpperLimit, double DistanceAbsLowerLimit,
                        double GearRatioNumerator, double GearRatioDenominator, double Angle,
                        double AngleAbsUpperLimit, double AngleAbsLowerLimit,
                        bool ForPositioningOnly, out int ErrorStatus);
        object GetBox(int Options);
    }

    public interface ModelDocExtension
    {
        CustomPropertyManager get_CustomPropertyManager(string ConfigName);
        int GetUserPreferenceInteger(int UserPreferenceValue, int UserPreferenceOption);
        object GetMassProperties(int Accuracy, ref int Status);
        bool SelectByID2(string Name, string Type, double X, double Y, double Z, bool Append,
                         int Mark, object Callout, int SelectOption);
    }

    public interface CustomPropertyManager
    {
        object GetNames();
    }

    public interface ConfigurationManager
    {
        Configuration ActiveConfiguration { get; }
    }

    public interface Configuration
    {
        string Name { get; }
        object GetRootComponent();
    }

    public interface Component2
    {
        string Name2 { get; }
        string ReferencedConfiguration { get; set; }
        object GetModelDoc2();
        object GetBodies2(int BodyType);
        object GetChildren();
        bool IsSuppressed();
        int GetSuppression();
        int SetSuppression2(int State);
        bool Select3(bool Append, object Data);
    }

    public interface Dimension
    {
        int GetType();
        string Name { get; }
        int SetSystemValue2(double NewValue, int WhichConfigurations);
        double GetValue2(string ConfigName);
    }

    public interface Entity
    {
        bool Select4(bool Append, object Data);
        Entity GetSafeEntity();
    }

    public interface Body2
    {
        object GetFirstFace();
        object GetEdges();
    }

    public interface Face2
    {
        object GetNextFace();
    }

    /// <summary>
    /// Edge declares no members here, so an edge object can only be held, passed around or cast;
    /// the real SolidWorks Edge interface offers queries such as GetCurve, GetStartVertex and
    /// GetEndVertex.
    /// </summary>
    public interface Edge
    {
    }

    /// <summary>
    /// Mate2 declares no members in this stub, unlike the real SolidWorks Mate2 interface, which
    /// exposes the mate's type and its mate entities.
    /// </summary>
    public interface Mate2
    {
    }

    public interface Feature
    {
        string Name { get; }
        object GetNextFeature();
        object GetFirstDisplayDimension();
        object GetNextDisplayDimension(object DisplayDim);
    }

    public interface DisplayDimension
    {
        object GetDimension();
    }

    public interface SketchSegment
    {
        bool ConstructionGeometry { get; set; }
    }

    public interface FeatureManager
    {
        Feature FeatureCut(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2,
                           bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2,
                           bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1,
                           bool TranslateSurface2, bool NormalCut, bool UseFeatScope, bool UseAutoSelect);
        Feature FeatureExtrusion(bool Sd, bool Flip, bool Dir, int T1, int T2, double D1, double D2,
                                 bool Dchk1, bool Dchk2, bool Ddir1, bool Ddir2, double Dang1, double Dang2,
                                 bool OffsetReverse1, bool OffsetReverse2, bool TranslateSurface1,
                                 bool TranslateSurface2, bool Merge, bool UseFeatScope, bool UseAutoSelect);
        Feature FeatureCircularPattern2(int Number, double Spacing, bool FlipDirection, string DName,
                                        bool GeometryPattern);
        Feature InsertCutSwept(bool Propagate, bool Alignment, int TwistCtrlOption, bool KeepTangency,
                               bool BAdvancedSmoothing, int StartMatchingType, int EndMatchingType,
                               bool IsThinBody, double Thickness1, double Thickness2, int ThinType,
                               bool UseFeatScope, bool UseAutoSelect);
        Feature InsertProtrusionSwept(bool Propagate, bool Alignment, int TwistCtrlOption, bool KeepTangency,
                                      bool BAdvancedSmoothing, int StartMatchingType, int EndMatchingType,
                                      bool IsThinBody, double Thickness1, double Thickness2, int ThinType,
                                      bool Merge, bool UseFeatScope, bool UseAutoSelect);
    }

    public interface SketchManager
    {
        void InsertSketch(bool UpdateEditRebuild);
    }

    public interface ModelView
    {
        MathTransform Transform { get; }
        int DisplayMode { get; set; }
    }

    public interface MathUtility
    {
        object CreatePoint(object ArrayDataIn);
    }

    public interface MathPoint
    {
        object ArrayData { get; }
        object MultiplyTransform(object TransformObjIn);
    }

    /// <summary>
    /// MathTransform declares no members here, so a transform can only be handed on, for example to
    /// MathPoint.MultiplyTransform; the real SolidWorks MathTransform interface exposes its
    /// ArrayData and operations such as Multiply and Inverse.
    /// </summary>
    public interface MathTransform
    {
    }
}

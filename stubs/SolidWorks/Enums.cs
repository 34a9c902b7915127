// Plain stand-in for SolidWorks and its interop assemblies (not the real API), for running the
// add-in on Linux/Mono. This file: the swconst enumerations, holding only the members that the
// add-in (src/) uses plus the few this stand-in needs itself (swDocDRAWING, the linear dimension
// type, the component suppression states written in comp: lines, swSelEDGES). Values follow
// SolidWorks' swconst as far as known.

namespace SolidWorks.Interop.swconst
{
    /// <summary>
    /// SolidWorks also has swDocNONE = 0 and further document types; this enum holds only these
    /// three.
    /// </summary>
    public enum swDocumentTypes_e
    {
        swDocPART = 1,
        swDocASSEMBLY = 2,
        swDocDRAWING = 3
    }

    public enum swSaveAsOptions_e
    {
        swSaveAsOptions_Silent = 1,
        swSaveAsOptions_Copy = 2
    }

    public enum swSaveAsVersion_e
    {
        swSaveAsCurrentVersion = 0
    }

    public enum swMateType_e
    {
        swMateCONCENTRIC = 1
    }

    public enum swMateAlign_e
    {
        swMateAlignANTI_ALIGNED = 1
    }

    public enum swBodyType_e
    {
        swSolidBody = 0
    }

    public enum swBoundingBoxOptions_e
    {
        swBoundingBoxIncludeSketches = 2
    }

    public enum swCustomInfoType_e
    {
        swCustomInfoText = 30
    }

    public enum swConfigurationOptions2_e
    {
        swConfigOption_MinFeatureManager = 16
    }

    public enum swUserPreferenceIntegerValue_e
    {
        swUnitsLinear = 51,
        swUnitsLinearDecimalPlaces = 52,
        swUnitsMassPropDecimalPlaces = 77,
        swUnitsMassPropMass = 78,
        swUnitSystem = 438
    }

    public enum swUserPreferenceOption_e
    {
        swDetailingNoOptionSpecified = 0
    }

    public enum swUnitSystem_e
    {
        swUnitSystem_Custom = 4
    }

    public enum swUnitsMassPropMass_e
    {
        swUnitsMassPropMass_Kilograms = 3
    }

    public enum swLengthUnit_e
    {
        swINCHES = 3
    }

    public enum swDimensionParamType_e
    {
        swDimensionParamTypeUnknown = 0,
        swDimensionParamTypeDoubleLinear = 1,
        swDimensionParamTypeDoubleAngular = 2,
        swDimensionParamTypeInteger = 3
    }

    public enum swSetValueInConfiguration_e
    {
        swSetValue_InThisConfiguration = 1
    }

    public enum swRebuildOptions_e
    {
        swRebuildAll = 1
    }

    public enum swComponentSuppressionState_e
    {
        swComponentSuppressed = 0,
        swComponentLightweight = 1,
        swComponentFullyResolved = 2,
        swComponentResolved = 3,
        swComponentFullyLightweight = 4
    }

    public enum swSelectType_e
    {
        swSelEDGES = 1,
        swSelFACES = 2
    }

    public enum swEndConditions_e
    {
        swEndCondUpToSurface = 4
    }
}

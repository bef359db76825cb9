using System.Windows.Forms;

namespace TORDERIO
{
    /// <summary>
    /// Different modes that can be used to open the TORDERIO tool.
    /// </summary>
    public enum OpeningMode
    {
        /// <summary>
        /// Numeric values may be stored or passed around, so keep them stable.
        /// </summary>
        Open_New  = 0,  // Try to open a file, otherwise create a new one.
        Open      = 1,  // Open an existing file.
        New       = 2   // Create a new file.
    }

    /// <summary>
    /// Units of measurement.
    /// </summary>
    public enum MeasurementUnits
    {
        /// <summary>
        /// Zero defers to the project, so only English and Metric name an actual system.
        /// </summary>
        UseProjectSettings  = 0,
        English             = 1,
        Metric              = 2,
        /// <summary>
        /// Count sentinel for range checks; it is not a real unit.
        /// </summary>
        MaxMeasurementUnits = 3
    }

    /// <summary>
    /// Where to send focus.
    /// </summary>
    public enum Actions
    {
        Default,
        Leave,
        TextChanged,
        IndexChanged,
        ValueChanged
    }

    public enum LayerTypes
    {
        Unassigned      = 0,
        Soil            = 1,
        Rock            = 2,
        /// <summary>
        /// Count sentinel; Unassigned (0) marks a layer with no type yet.
        /// </summary>
        MaxLayerType    = 3
    }

    public enum MaterialType
    {
        Soil            = 0,
        Rock            = 1,
        /// <summary>
        /// Count sentinel; Soil starts at 0 here, unlike LayerTypes.
        /// </summary>
        MaxMaterial     = 2
    }

    public enum PoleType
    {
        DrilledShaft        = 0,
        DirectEmbeddedPole  = 1,
        /// <summary>
        /// Marks a pole type outside the valid range; it is not a usable choice.
        /// </summary>
        INVALID             = 2
    }
    
    /// <summary>
    /// Methods to use to check if two cases are equal.
    /// </summary>
    public enum CaseEqualsModes
    {
        IgnoreLibraries,
        CheckLibraryData,
        CheckLibraryIDs
    }
}

/*
 * Declares read-only views of the settings for ACC presets, arcs and splines, and canned cycles,
 * together with the enums their properties return. The tests read such settings back through
 * wrapper classes that implement these same interfaces.
 */
namespace Veltelio.Postprocessor.Dom.Optfile
{
  // The settings behind these read-only views are handed in by the calling program.

  public enum eMachineAttachPoint
  {
  }

  public enum eAccPresetType
  {
  }

  public enum eAngleStyles
  {
  }

  public enum eSplineMode
  {
  }

  public enum eAxisMode
  {
  }

  public enum eDrillingSetupPosition
  {
  }

  /// <summary>
  /// There are three preset slots, for 3-axis, 3+2 and 5-axis work, and each has its own
  /// eAccPresetType; the test settings return null for two of the slots.
  /// </summary>
  public interface IAccRO
  {
    bool Enabled { get; }
    eMachineAttachPoint MachineAttachPoint { get; }
    bool Mapo3AxisToolTip { get; }
    IAccPresetRO Preset3axis { get; }
    eAccPresetType Preset3axisType { get; }
    IAccPresetRO Preset3plus2 { get; }
    eAccPresetType Preset3plus2axisType { get; }
    IAccPresetRO Preset5axis { get; }
    eAccPresetType Preset5axisType { get; }
    bool SmartAxisModeDetection { get; }
  }

  public interface IAccPresetRO
  {
    string Name { get; }
    bool RTCP { get; }
    bool ToolLengthCompensation { get; }
    bool WorkplaneTransformation { get; }
  }

  /// <summary>
  /// The Enabled flags go by work mode and plane: 3-axis, and 3+2 in an Mxs and a Wp variant, each
  /// in XY, XZ and YZ.
  /// </summary>
  public interface IArcsSplinesRO
  {
    bool ArcsEnabled { get; }
    bool Enabled3AxisXY { get; }
    bool Enabled3AxisXZ { get; }
    bool Enabled3AxisYZ { get; }
    bool Enabled3plus2MxsXY { get; }
    bool Enabled3plus2MxsXZ { get; }
    bool Enabled3plus2MxsYZ { get; }
    bool Enabled3plus2WpXY { get; }
    bool Enabled3plus2WpXZ { get; }
    bool Enabled3plus2WpYZ { get; }
    bool InternalLinearisation { get; }
    double MaxRadius { get; }
    double MinHeight { get; }
    double MinRadius { get; }
    bool QuadrantSplit { get; }
    eAngleStyles ArcAngleStyle { get; }
    eSplineMode SplineMode { get; }
    bool ArbitraryPlaneArcsSupported { get; }
    bool FullCircleSupport { get; }
    double ArcPlanarTolerance { get; }
    bool HelicalSupport { get; }
  }

  public interface ISupportedCyclesCollectionRO
  {
    int Count { get; }

    /// <summary>
    /// Whether the cycle of that name is supported.
    /// </summary>
    bool Contains(string a_sName);
  }

  /// <summary>
  /// Supported gives the supported cycles as an ISupportedCyclesCollectionRO, which can be counted
  /// and asked by name but not listed.
  /// </summary>
  public interface ICannedCyclesRO
  {
    ISupportedCyclesCollectionRO Supported { get; }
    eAxisMode VerticalDrilling { get; }
    eAxisMode PolarDrillingMode { get; }
    bool MultiaxisDrilling { get; }
    bool IsMultiaxisDrillingAvailable { get; }
    eDrillingSetupPosition SetupPosition { get; }
  }
}

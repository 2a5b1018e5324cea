/*
 * Exposes read-only machine-option settings to COM clients by wrapping each read-only interface in
 * a COM-visible class that forwards every property to the wrapped object at the moment of the
 * call. Each wrapper stores the interface it is given and keeps no copy of the values, so a COM
 * client always sees the current state of the underlying settings. Where a setting is itself an
 * object, such as a preset or the supported-cycles collection, the getter wraps that object in its
 * own COM wrapper before returning it, so everything a client can reach stays behind these COM
 * classes.
 */
using Veltelio.Postprocessor.Dom.Fundamental;
using System;
using System.Runtime.InteropServices;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  /// <summary>
  /// ClassInterfaceType.None together with ComDefaultInterface means COM clients bind only to
  /// IAccRO and no class interface is generated; the Guid is the fixed class identifier used by COM
  /// registration, so changing it breaks clients built against the old one.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IAccRO))]
  [Guid("7A4E078D-958F-4735-96B4-9BD617DC872D")]
  public class domAccComWrapper : IAccRO
  {
    #region IAccRO members

    public bool Enabled
    {
      get { return m_acc.Enabled; }
    }

    public eMachineAttachPoint MachineAttachPoint
    {
      get { return m_acc.MachineAttachPoint; }
    }

    public bool Mapo3AxisToolTip
    {
      get { return m_acc.Mapo3AxisToolTip; }
    }

    /// <summary>
    /// Builds a new domAccPresetComWrapper on every read, so two reads return distinct COM objects
    /// over the same preset; Preset3plus2 and Preset5axis behave the same way.
    /// </summary>
    public IAccPresetRO Preset3axis
    {
      get { return new domAccPresetComWrapper(m_acc.Preset3axis); }
    }

    public eAccPresetType Preset3axisType
    {
      get { return m_acc.Preset3axisType; }
    }

    public IAccPresetRO Preset3plus2
    {
      get { return new domAccPresetComWrapper(m_acc.Preset3plus2); }
    }

    public eAccPresetType Preset3plus2axisType
    {
      get { return m_acc.Preset3plus2axisType; }
    }

    public IAccPresetRO Preset5axis
    {
      get { return new domAccPresetComWrapper(m_acc.Preset5axis); }
    }

    public eAccPresetType Preset5axisType
    {
      get { return m_acc.Preset5axisType; }
    }

    public bool SmartAxisModeDetection
    {
      get { return m_acc.SmartAxisModeDetection; }
    }

    #endregion IAccRO members

    /// <summary>
    /// Stores the reference without checking it; every getter dereferences m_acc when called, so
    /// the wrapper reflects later changes to the wrapped object.
    /// </summary>
    public domAccComWrapper(IAccRO a_acc)
    {
      m_acc = a_acc;
    }

    IAccRO m_acc;
  }

  /// <summary>
  /// COM view of one preset; the name and each flag are read from m_accPreset on every call.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IAccPresetRO))]
  [Guid("3282AF2B-5623-4b93-9542-21FFC70BB1F3")]
  public class domAccPresetComWrapper : IAccPresetRO
  {
    #region IAccPresetRO members

    public string Name
    {
      get { return m_accPreset.Name; }
    }

    public bool RTCP
    {
      get { return m_accPreset.RTCP; }
    }

    public bool ToolLengthCompensation
    {
      get { return m_accPreset.ToolLengthCompensation; }
    }

    public bool WorkplaneTransformation
    {
      get { return m_accPreset.WorkplaneTransformation; }
    }

    #endregion IAccPresetRO members

    public domAccPresetComWrapper(IAccPresetRO a_accPreset)
    {
      m_accPreset = a_accPreset;
    }

    IAccPresetRO m_accPreset;
  }

  /// <summary>
  /// Forwards every arc and spline setting, including the tolerance and radius limits, straight to
  /// m_arcsSplines; no value is cached or converted.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(IArcsSplinesRO))]
  [Guid("B5D500B6-0FB6-4c43-9512-700C915A23D4")]
  public class domArcsSplinesComWrapper : IArcsSplinesRO
  {
    #region IArcsSplinesRO members

    public bool ArcsEnabled
    {
      get { return m_arcsSplines.ArcsEnabled; }
    }

    public bool Enabled3AxisXY
    {
      get { return m_arcsSplines.Enabled3AxisXY; }
    }

    public bool Enabled3AxisXZ
    {
      get { return m_arcsSplines.Enabled3AxisXZ; }
    }

    public bool Enabled3AxisYZ
    {
      get { return m_arcsSplines.Enabled3AxisYZ; }
    }

    public bool Enabled3plus2MxsXY
    {
      get { return m_arcsSplines.Enabled3plus2MxsXY; }
    }

    public bool Enabled3plus2MxsXZ
    {
      get { return m_arcsSplines.Enabled3plus2MxsXZ; }
    }

    public bool Enabled3plus2MxsYZ
    {
      get { return m_arcsSplines.Enabled3plus2MxsYZ; }
    }

    public bool Enabled3plus2WpXY
    {
      get { return m_arcsSplines.Enabled3plus2WpXY; }
    }

    public bool Enabled3plus2WpXZ
    {
      get { return m_arcsSplines.Enabled3plus2WpXZ; }
    }

    public bool Enabled3plus2WpYZ
    {
      get { return m_arcsSplines.Enabled3plus2WpYZ; }
    }

    public bool InternalLinearisation
    {
      get { return m_arcsSplines.InternalLinearisation; }
    }

    public double MaxRadius
    {
      get { return m_arcsSplines.MaxRadius; }
    }

    public double MinHeight
    {
      get { return m_arcsSplines.MinHeight; }
    }

    public double MinRadius
    {
      get { return m_arcsSplines.MinRadius; }
    }

    public bool QuadrantSplit
    {
      get { return m_arcsSplines.QuadrantSplit; }
    }

    public eAngleStyles ArcAngleStyle
    {
      get { return m_arcsSplines.ArcAngleStyle; }
    }

    public eSplineMode SplineMode
    {
      get { return m_arcsSplines.SplineMode; }
    }

    public bool ArbitraryPlaneArcsSupported
    {
      get { return m_arcsSplines.ArbitraryPlaneArcsSupported; }
    }

    public bool FullCircleSupport
    {
      get { return m_arcsSplines.FullCircleSupport; }
    }

    public double ArcPlanarTolerance
    {
      get { return m_arcsSplines.ArcPlanarTolerance; }
    }

    public bool HelicalSupport
    {
      get { return m_arcsSplines.HelicalSupport; }
    }

    #endregion IArcsSplinesRO members

    public domArcsSplinesComWrapper(IArcsSplinesRO a_arcsSplines)
    {
      m_arcsSplines = a_arcsSplines;
    }

    IArcsSplinesRO m_arcsSplines;
  }

  /// <summary>
  /// Forwards the drilling settings to m_drilling; only Supported returns an object, and it is
  /// wrapped so the collection is also reachable through COM.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(ICannedCyclesRO))]
  [Guid("C40181B8-65A5-4857-A6F1-9832E52589C2")]
  public class domCannedCyclesComWrapper : ICannedCyclesRO
  {
    #region ICannedCyclesRO members

    /// <summary>
    /// A fresh collection wrapper is created on each read, around whatever collection m_drilling
    /// returns at that moment.
    /// </summary>
    public ISupportedCyclesCollectionRO Supported
    {
      get { return new domSupportedCyclesCollectionComWrapper(m_drilling.Supported); }
    }

    public eAxisMode VerticalDrilling
    {
      get { return m_drilling.VerticalDrilling; }
    }

    public eAxisMode PolarDrillingMode
    {
      get { return m_drilling.PolarDrillingMode; }
    }

    public bool MultiaxisDrilling
    {
      get { return m_drilling.MultiaxisDrilling; }
    }

    public bool IsMultiaxisDrillingAvailable
    {
      get { return m_drilling.IsMultiaxisDrillingAvailable; }
    }

    public eDrillingSetupPosition SetupPosition
    {
      get { return m_drilling.SetupPosition; }
    }

    #endregion ICannedCyclesRO members

    public domCannedCyclesComWrapper(ICannedCyclesRO a_drilling)
    {
      m_drilling = a_drilling;
    }

    ICannedCyclesRO m_drilling;
  }

  /// <summary>
  /// A read-only COM view of the supported canned cycles; every member reads through to the wrapped
  /// collection.
  /// </summary>
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(ISupportedCyclesCollectionRO))]
  [Guid("5E0B8C64-2F4D-4D6A-9C1E-7B3A8F2D6E91")]
  public class domSupportedCyclesCollectionComWrapper : ISupportedCyclesCollectionRO
  {
    #region ISupportedCyclesCollectionRO members

    /// <summary>
    /// Count and Contains are read live, so the count can change between calls if the wrapped
    /// collection changes.
    /// </summary>
    public int Count
    {
      get { return m_supported.Count; }
    }

    /// <summary>
    /// Passes the name through unchanged; how case or a null name is handled depends on the wrapped
    /// collection.
    /// </summary>
    public bool Contains(string a_sName)
    {
      return m_supported.Contains(a_sName);
    }

    #endregion ISupportedCyclesCollectionRO members

    public domSupportedCyclesCollectionComWrapper(ISupportedCyclesCollectionRO a_supported)
    {
      m_supported = a_supported;
    }

    ISupportedCyclesCollectionRO m_supported;
  }
}

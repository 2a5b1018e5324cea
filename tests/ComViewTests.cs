/*
 * Checks that the wrapper views of the settings and character-substitution interfaces return what
 * the objects behind them hold. One stub class, Settings, implements all five settings interfaces
 * and returns itself as both the 5-axis preset and the supported-cycle collection. It gives
 * distinguishable values, so each read can be matched to its source.
 */
using Veltelio.Postprocessor.Dom.Optfile;
using Xunit;

namespace Veltelio.Postprocessor.Dom.Tests
{
  public class ComViewTests
  {
    class Settings : IAccRO, IAccPresetRO, IArcsSplinesRO, ICannedCyclesRO, ISupportedCyclesCollectionRO
    {
      public bool Enabled => true;
      /// <summary>
      /// Enum values are made by casting integers and differ between properties of the same enum
      /// type, so a wrapper that read the wrong setting would fail the comparison.
      /// </summary>
      public eMachineAttachPoint MachineAttachPoint => (eMachineAttachPoint)2;
      public bool Mapo3AxisToolTip => false;
      public IAccPresetRO Preset3axis => null;
      public eAccPresetType Preset3axisType => (eAccPresetType)1;
      public IAccPresetRO Preset3plus2 => null;
      public eAccPresetType Preset3plus2axisType => (eAccPresetType)2;
      /// <summary>
      /// Returning the stub itself lets the test check that the wrapper wraps the preset it is
      /// given and reads its Name through that wrapper.
      /// </summary>
      public IAccPresetRO Preset5axis => this;
      public eAccPresetType Preset5axisType => (eAccPresetType)3;
      public bool SmartAxisModeDetection => true;
      public string Name => "five";
      public bool RTCP => true;
      public bool ToolLengthCompensation => false;
      public bool WorkplaneTransformation => true;
      public bool ArcsEnabled => true;
      public bool Enabled3AxisXY => true;
      public bool Enabled3AxisXZ => false;
      public bool Enabled3AxisYZ => false;
      public bool Enabled3plus2MxsXY => false;
      public bool Enabled3plus2MxsXZ => false;
      public bool Enabled3plus2MxsYZ => false;
      public bool Enabled3plus2WpXY => false;
      public bool Enabled3plus2WpXZ => false;
      public bool Enabled3plus2WpYZ => false;
      public bool InternalLinearisation => false;
      public double MaxRadius => 500;
      public double MinHeight => 0.1;
      public double MinRadius => 0.01;
      public bool QuadrantSplit => false;
      public eAngleStyles ArcAngleStyle => (eAngleStyles)1;
      public eSplineMode SplineMode => (eSplineMode)2;
      public bool ArbitraryPlaneArcsSupported => false;
      public bool FullCircleSupport => true;
      public double ArcPlanarTolerance => 0.001;
      public bool HelicalSupport => true;
      public ISupportedCyclesCollectionRO Supported => this;
      public eAxisMode VerticalDrilling => (eAxisMode)1;
      public eAxisMode PolarDrillingMode => (eAxisMode)2;
      public bool MultiaxisDrilling => false;
      public bool IsMultiaxisDrillingAvailable => true;
      public eDrillingSetupPosition SetupPosition => (eDrillingSetupPosition)1;
      public int Count => 2;
      /// <summary>
      /// Exactly two names are supported, matching Count, so the test can check one name that is in
      /// the set and one that is not.
      /// </summary>
      public bool Contains(string a_sName) { return a_sName == "G81" || a_sName == "G83"; }
    }

    [Fact]
    public void SettingsViewsReadThroughAndWrapPresetsAndCycles()
    {
      var settings = new Settings();
      var acc = new domAccComWrapper(settings);
      Assert.True(acc.Enabled);
      Assert.Equal((eMachineAttachPoint)2, acc.MachineAttachPoint);
      Assert.Equal((eAccPresetType)3, acc.Preset5axisType);
      // The preset comes back wrapped in a domAccPresetComWrapper, and a second read yields a
      // different object, so each read makes a new wrapper.
      IAccPresetRO preset = acc.Preset5axis;
      Assert.IsType<domAccPresetComWrapper>(preset);
      Assert.NotSame(preset, acc.Preset5axis);
      Assert.Equal("five", preset.Name);
      Assert.True(preset.WorkplaneTransformation);

      var arcs = new domArcsSplinesComWrapper(settings);
      Assert.Equal(500, arcs.MaxRadius);
      Assert.Equal((eSplineMode)2, arcs.SplineMode);
      Assert.True(arcs.HelicalSupport);

      var cycles = new domCannedCyclesComWrapper(settings);
      Assert.Equal((eAxisMode)2, cycles.PolarDrillingMode);
      Assert.True(cycles.IsMultiaxisDrillingAvailable);
      // The supported collection is wrapped too; G83 is in the stub's set and G84 is not.
      ISupportedCyclesCollectionRO supported = cycles.Supported;
      Assert.IsType<domSupportedCyclesCollectionComWrapper>(supported);
      Assert.Equal(2, supported.Count);
      Assert.True(supported.Contains("G83"));
      Assert.False(supported.Contains("G84"));
    }

    [Fact]
    public void CharacterSubstitutionViewReadsTheList()
    {
      var list = new domCharacterSubstitutionList { RemoveInternationalCharacters = true };
      list.Add("é", new domCharacterSubstitution("é", "e"));
      ICharacterSubstitutionListRO view = new domCharacterSubstitutionListComWrapper(list);

      Assert.Equal(1, view.Count);
      // The substitution is keyed by é, so ContainsKey answers for the replaced character and not
      // for its replacement e.
      Assert.True(view.ContainsKey("é"));
      Assert.False(view.ContainsKey("e"));
      Assert.Equal("e", view.Get("é").Replacement);
      Assert.True(view.RemoveInternationalCharacters);
    }
  }
}

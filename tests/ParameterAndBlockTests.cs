/*
 * Checks the date parameter value and the if marker of block lists: parsing, comparison, cloning,
 * visitor dispatch and text form.
 */
using System;
using Veltelio.Postprocessor.Dom.Optfile;
using Xunit;

namespace Veltelio.Postprocessor.Dom.Tests
{
  public class ParameterAndBlockTests
  {
    class Visitor : IOptfileVisitor, IOptfileVisitorOfBlockList
    {
      public object Visited;

      public void VisitParameterValueDate(domParameterValueDate a_value) { Visited = a_value; }
      public void VisitBlockConditionMarkerIf(domBlockConditionMarkerIf a_marker) { Visited = a_marker; }
      /// <summary>
      /// The else-if visit records a string, so it cannot be confused with a visit to the if
      /// marker.
      /// </summary>
      public void VisitBlockConditionMarkerElseIf(domBlockConditionMarkerElseIf a_marker) { Visited = "else if"; }
    }

    static domParameterValueDate Date(string a_value)
    {
      var value = new domParameterValueDate();
      value.AssignInitialValue(value.Parse(a_value));
      return value;
    }

    [Fact]
    public void DateValueParsesComparesClonesAndVisits()
    {
      var value = Date("2024-03-05");
      Assert.Equal(new DateTime(2024, 3, 5), value.InitialValue);
      // Text that is not a date parses to null instead of throwing.
      Assert.Null(value.Parse("no date"));
      Assert.True(value.Equals(Date("2024-03-05")));
      Assert.False(value.Equals(Date("2024-03-06")));
      Assert.False(value.Equals(null));
      Assert.True(value.Equals((IParameterValueRO)value.Clone()));

      var visitor = new Visitor();
      value.Accept(visitor);
      Assert.Same(value, visitor.Visited);
      // AssignInitialValue takes an already parsed value; passing a raw string throws
      // InvalidCastException.
      Assert.Throws<InvalidCastException>(() => value.AssignInitialValue("2024-03-05"));
    }

    [Fact]
    public void IfMarkerDefaultsToFalseFoldsAndVisitsAsIf()
    {
      var marker = new domBlockConditionMarkerIf(new domParameterList(), new domCommandList());
      // With no expression given, the marker's condition reads as false.
      Assert.Equal("if (false)", marker.ToString());
      Assert.Equal("if (a > 1)", new domBlockConditionMarkerIf(null, null, "a > 1").ToString());
      Assert.True(marker.CanBeFolded);
      Assert.True(marker.IsConditionMarker);

      var visitor = new Visitor();
      marker.Accept(visitor);
      Assert.Same(marker, visitor.Visited);
    }
  }
}

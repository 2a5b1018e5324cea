/*
 * Describes a date-typed parameter value. Text is parsed with DateTime.TryParse, the default is
 * the current time, and equality adds a comparison of initial values on top of the base checks.
 */
using System;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  public class domParameterValueDate : domParameterValueBase
  {
    public domParameterValueDate()
    {
    }

    public override bool Equals(IParameterValueRO a_other)
    {
      if (!base.Equals(a_other))
      {
        return false;
      }
      return object.Equals(m_InitialValue, a_other.InitialValue);
    }

    public override void Accept(IOptfileVisitor a_visitor)
    {
      a_visitor.VisitParameterValueDate(this);
    }

    [Fundamental.Comparable]
    public override eValueType Type { get { return eValueType.Date; } }

    public override object Parse(string a_value)
    {
      DateTime dt;
      // Parsing uses the current culture's date formats; text that does not parse yields null
      // rather than an exception.
      return DateTime.TryParse(a_value, out dt) ? (object)dt : null;
    }

    public override object DefaultValue
    {
      // Evaluated anew on each read, so two reads return different times.
      get { return DateTime.Now; }
    }

    public override object Clone()
    {
      return base.Clone<domParameterValueDate>();
    }

    public override eContext Context { get { return eContext.ParameterValue; } }

    public override void AssignInitialValue(object a_value)
    {
      // The unboxing cast throws for null or for any value that is not a DateTime.
      InitialValue = (DateTime)a_value;
    }
  }
}

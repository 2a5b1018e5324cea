using System;
using System.Reflection;

namespace Veltelio.Postprocessor.Dom.Fundamental
{
  /// <summary>
  /// Marks a property that domParameterValueBase.Equals compares.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property)]
  public class ComparableAttribute : Attribute
  {
  }
}

namespace Veltelio.Postprocessor.Dom.Optfile
{
  public enum eValueType
  {
    Date
  }

  public interface IParameterValueRO
  {
    object InitialValue { get; }
  }

  /// <summary>
  /// Visits the parameter values; the calling program hands one in.
  /// </summary>
  public interface IOptfileVisitor
  {
    void VisitParameterValueDate(domParameterValueDate a_value);
  }

  public abstract class domParameterValueBase : IParameterValueRO
  {
    protected object m_InitialValue;

    public object InitialValue
    {
      get { return m_InitialValue; }
      protected set { m_InitialValue = value; }
    }

    /// <summary>
    /// Equal when the other is of the same class and every [Comparable] property has equal values.
    /// </summary>
    public virtual bool Equals(IParameterValueRO a_other)
    {
      if (a_other == null || a_other.GetType() != GetType())
      {
        return false;
      }
      foreach (PropertyInfo property in GetType().GetProperties())
      {
        if (property.IsDefined(typeof(Fundamental.ComparableAttribute), true)
          && !object.Equals(property.GetValue(this), property.GetValue(a_other)))
        {
          return false;
        }
      }
      return true;
    }

    public abstract void Accept(IOptfileVisitor a_visitor);

    public abstract eValueType Type { get; }

    public abstract object Parse(string a_value);

    public abstract object DefaultValue { get; }

    public abstract object Clone();

    public abstract eContext Context { get; }

    public abstract void AssignInitialValue(object a_value);

    protected T Clone<T>() where T : domParameterValueBase
    {
      return (T)MemberwiseClone();
    }
  }
}

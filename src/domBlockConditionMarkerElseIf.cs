namespace Veltelio.Postprocessor.Dom.Optfile
{
  public class domParameterList
  {
  }

  public class domCommandList
  {
  }

  public interface IBlockConditionMarkerIfRO
  {
    string UiExpression { get; }
  }

  /// <summary>
  /// Visits the blocks of a block list; the calling program hands one in.
  /// </summary>
  public interface IOptfileVisitorOfBlockList
  {
    void VisitBlockConditionMarkerIf(domBlockConditionMarkerIf a_marker);
    void VisitBlockConditionMarkerElseIf(domBlockConditionMarkerElseIf a_marker);
  }

  public abstract class domBlockReferringBase<T>
  {
    protected domBlockReferringBase()
    {
    }

    public virtual bool IsConditionMarker { get { return false; } }
  }

  /// <summary>
  /// An else-if marker of a block list, with the expression of its condition.
  /// </summary>
  public class domBlockConditionMarkerElseIf : domBlockConditionMarkerBase
  {
    public domBlockConditionMarkerElseIf(domParameterList a_parametersList, domCommandList a_commandList, string a_expression)
    {
      m_parametersList = a_parametersList;
      m_commandList = a_commandList;
      m_expression = a_expression;
    }

    public string UiExpression { get { return m_expression; } }

    public virtual bool CanBeFolded { get { return false; } }

    public virtual void Accept(IOptfileVisitorOfBlockList a_visitor)
    {
      a_visitor.VisitBlockConditionMarkerElseIf(this);
    }

    protected domParameterList m_parametersList;
    protected domCommandList m_commandList;
    protected string m_expression;
  }
}

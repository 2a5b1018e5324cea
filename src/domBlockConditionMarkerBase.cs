/*
 * Marks condition blocks in a block list. The abstract base flags every subclass as a condition
 * marker, and the if marker reuses the else-if marker's parameter, command and expression handling
 * while adding folding, its own text form and visitor dispatch.
 */
namespace Veltelio.Postprocessor.Dom.Optfile
{
  public abstract class domBlockConditionMarkerBase : domBlockReferringBase<object>
  {
    protected domBlockConditionMarkerBase()
    {
    }

    public override bool IsConditionMarker { get { return true; } }
  }

  public class domBlockConditionMarkerIf : domBlockConditionMarkerElseIf, IBlockConditionMarkerIfRO
  {
    public domBlockConditionMarkerIf(domParameterList a_parametersList, domCommandList a_commandList, string a_expression = "false")
        : base(a_parametersList, a_commandList, a_expression)
    {
    }

    public override bool CanBeFolded { get { return true; } }

    public override string ToString()
    {
      return string.Format("if ({0})", UiExpression);
    }

    public override void Accept(IOptfileVisitorOfBlockList a_visitor)
    {
      a_visitor.VisitBlockConditionMarkerIf(this);
    }
  }
}

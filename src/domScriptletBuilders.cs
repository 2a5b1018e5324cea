/*
 * Generates the source of a script function in JavaScript or VBScript. Callers open a function,
 * append responses, calls, declarations and if/else branches, then close the function and read
 * Result. The shared base keeps the text and the indent level, and each language class supplies
 * the syntax. Open and close calls must pair up, because each opening step raises the indent and
 * each closing step lowers it.
 */
using System.Text;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  public abstract class domScriptletBuilderBase
  {
    protected string m_sName;
    protected int m_iIndent;
    protected StringBuilder m_sb = new StringBuilder();
    protected domScriptletBuilderBase()
    {
    }

    protected void Append(string a_sLine, params string[] a_params)
    {
      // The indent is added to the format string as leading spaces before formatting, two per
      // level, so literal braces in a_sLine must be doubled and argument text is not re-indented.
      // Example: at level 1, "var res = \"\";" gets two leading spaces.
      m_sb.AppendLine(string.Format(a_sLine.PadLeft(a_sLine.Length + (m_iIndent * 2)), a_params));
    }

    protected void AddIndent()
    {
      m_iIndent++;
    }

    protected void RemoveIndent()
    {
      m_iIndent--;
    }

    public string Result { get { return m_sb.ToString(); } }

    public virtual string GetBinaryExpression(string a_sFirst, string a_sOperator, string a_sSecond)
    {
      return string.Format("{0} {1} {2}", a_sFirst, TranslateOperator(a_sOperator), a_sSecond);
    }

    public virtual string GetBinaryExpressionForParam(string a_sId, string a_sOperator, string a_sSecond)
    {
      // Example: id "5", operator "==" and "3" give GetParam("%pr(5)%") == 3 in JavaScript and
      // GetParam("%pr(5)%") = 3 in VBScript.
      return GetBinaryExpression("GetParam(\"%pr(" + a_sId + ")%\")", a_sOperator, a_sSecond);
    }

    protected virtual string TranslateOperator(string a_sOperator)
    {
      return a_sOperator;
    }
  }

  public class domScriptletBuilderJs : domScriptletBuilderBase, IScriptletBuilder
  {
    public domScriptletBuilderJs()
    {
    }

    /// <summary>
    /// Emits a blank line, the header and the opening brace, then declares res at the new indent;
    /// later calls append to res, and CloseFunction returns it.
    /// </summary>
    public void OpenFunction(string a_sName)
    {
      m_sName = a_sName;
      m_sb.AppendLine();
      Append("function {0}()", m_sName);
      Append("{{");
      AddIndent();
      Append("var res = \"\";");
    }

    public void AppendResponse(string a_sId, bool a_bStandard)
    {
      // An empty or null id calls the response with no arguments; otherwise the id is wrapped as
      // "%br(id)%" in a string argument.
      string sParams = string.IsNullOrEmpty(a_sId) ? "()" : "(\"%br(" + a_sId + ")%\")";
      if (a_bStandard)
      {
        Append("res += StandardResponse{0};", sParams);
      }
      else
      {
        Append("res += AdvancedResponse{0};", sParams);
      }
    }

    public void AppendCall(string a_sCall)
    {
      Append("res += {0};", a_sCall);
    }

    public void OpenIf(string a_sCondition)
    {
      Append("if ({0}) {{", a_sCondition);
      AddIndent();
    }

    public void OpenElseIf(string a_sCondition)
    {
      // The indent is dropped for the closing brace and raised again, so "} else if" lines up with
      // its "if" and the branch body stays one level in.
      RemoveIndent();
      Append("}} else if ({0}) {{", a_sCondition);
      AddIndent();
    }

    public void OpenElse()
    {
      RemoveIndent();
      Append("}} else {{");
      AddIndent();
    }

    public void CloseIf()
    {
      RemoveIndent();
      Append("}}");
    }

    public void CloseFunction()
    {
      Append("return res;");
      RemoveIndent();
      Append("}}");
      m_sName = "";
    }

    public void Exit()
    {
      Append("return res;");
    }

    public void Exit(string a_sValue)
    {
      Append("return {0};", a_sValue);
    }

    public void AppendDeclaration(string a_sName)
    {
      Append("var {0};", a_sName);
    }

    public void AppendDeclaration(string a_sName, string a_sValue)
    {
      Append("var {0} = {1};", a_sName, a_sValue);
    }

    public void AppendAssignment(string a_sName, string a_sValue)
    {
      Append("{0} = {1};", a_sName, a_sValue);
    }

    public void AppendAssignmentToObject(string a_sName, string a_sValue)
    {
      AppendAssignment(a_sName, a_sValue);
    }

    public virtual string GetCheckNotEmpty(string a_sExpression)
    {
      return GetBinaryExpression(a_sExpression, @"!=", "null");
    }
  }

  public class domScriptletBuilderVb : domScriptletBuilderBase, IScriptletBuilder
  {
    /// <summary>
    /// VBScript returns a value by assigning to the function name, so the name is kept in m_sName
    /// for AppendCall and Exit to build on, and no result variable is declared.
    /// </summary>
    public void OpenFunction(string a_sName)
    {
      m_sName = a_sName;
      m_sb.AppendLine();
      Append("Function {0}()", m_sName);
      AddIndent();
    }

    public void AppendResponse(string a_sId, bool a_bStandard)
    {
      // Without an id the response is called bare, with no parentheses.
      string sParams = string.IsNullOrEmpty(a_sId) ? "" : "(\"%br(" + a_sId + ")%\")";
      if (a_bStandard)
      {
        AppendCall("StandardResponse" + sParams);
      }
      else
      {
        AppendCall("AdvancedResponse" + sParams);
      }

    }

    public void AppendCall(string a_sCall)
    {
      // Example: in function Foo, a call X becomes "Foo = Foo + X"; this needs an open function so
      // that m_sName holds its name.
      Append("{0} = {0} + {1}", m_sName, a_sCall);
    }

    public void OpenIf(string a_sCondition)
    {
      Append("If {0} Then", a_sCondition);
      AddIndent();
    }

    public void OpenElseIf(string a_sCondition)
    {
      RemoveIndent();
      Append("ElseIf {0} Then", a_sCondition);
      AddIndent();
    }

    public void OpenElse()
    {
      RemoveIndent();
      Append("Else");
      AddIndent();
    }

    public void CloseIf()
    {
      RemoveIndent();
      Append("End If");
    }

    public void CloseFunction()
    {
      RemoveIndent();
      Append("End Function");
      m_sName = "";
    }

    public void Exit()
    {
      Append("Exit Function");
    }

    public void Exit(string a_sValue)
    {
      Append("{0} = {1}", m_sName, a_sValue);
      Append("Exit Function");
    }

    protected override string TranslateOperator(string a_sOperator)
    {
      switch (a_sOperator)
      {
        case @"==":
          return @"=";
        case "!=":
          return "<>";
        default:
          return a_sOperator;
      }
    }

    public void AppendDeclaration(string a_sName)
    {
      Append("Dim {0}", a_sName);
    }

    public void AppendDeclaration(string a_sName, string a_sValue)
    {
      Append("Dim {0} : {0} = {1}", a_sName, a_sValue);
    }

    public void AppendAssignment(string a_sName, string a_sValue)
    {
      Append("{0} = {1}", a_sName, a_sValue);
    }

    public void AppendAssignmentToObject(string a_sName, string a_sValue)
    {
      Append("Set {0} = {1}", a_sName, a_sValue);
    }

    public virtual string GetCheckNotEmpty(string a_sExpression)
    {
      // Example: the expression x gives "(Not IsEmpty(x)) And (Not IsNull(x))", with the
      // expression text appearing twice.
      return "(Not IsEmpty(" + a_sExpression + ")) And (Not IsNull(" + a_sExpression + "))";
    }
  }
}

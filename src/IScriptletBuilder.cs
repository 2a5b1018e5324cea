/*
 * Calls append script text in order: a function is opened, filled with declarations, assignments,
 * calls, responses and if/else-if/else blocks, and then closed, after which Result holds the whole
 * function. The Get methods return expression text, which the tests pass on to OpenIf and
 * OpenElseIf.
 */
namespace Veltelio.Postprocessor.Dom.Optfile
{
  /// <summary>
  /// Builds a script function in one language; Result holds the text built so far.
  /// </summary>
  public interface IScriptletBuilder
  {
    void OpenFunction(string a_sName);
    void AppendResponse(string a_sId, bool a_bStandard);
    void AppendCall(string a_sCall);
    void OpenIf(string a_sCondition);
    void OpenElseIf(string a_sCondition);
    void OpenElse();
    void CloseIf();
    void CloseFunction();
    void Exit();
    void Exit(string a_sValue);
    void AppendDeclaration(string a_sName);
    void AppendDeclaration(string a_sName, string a_sValue);
    void AppendAssignment(string a_sName, string a_sValue);
    void AppendAssignmentToObject(string a_sName, string a_sValue);
    string GetCheckNotEmpty(string a_sExpression);
    string GetBinaryExpression(string a_sFirst, string a_sOperator, string a_sSecond);
    string GetBinaryExpressionForParam(string a_sId, string a_sOperator, string a_sSecond);
    string Result { get; }
  }
}

/*
 * Checks that domScriptParser finds function declarations in JavaScript and VBScript, leaves out
 * those in comments, and warns on duplicates and bad names. It also checks that both scriptlet
 * builders turn one sequence of calls into the expected function text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Veltelio.Postprocessor.Dom.Fundamental;
using Veltelio.Postprocessor.Dom.Optfile;
using Xunit;

namespace Veltelio.Postprocessor.Dom.Tests
{
  public class ScriptTests
  {
    class Notifier : INotifier
    {
      public List<object> Warnings = new List<object>();

      public void Notify(INotification a_notification)
      {
        Assert.Equal(eAction.eWarning, a_notification.Action);
        // Only the first parameter of each warning, its message, is kept for comparison.
        Warnings.Add(a_notification.Parameters[0]);
      }
    }

    static string Lines(params string[] a_lines)
    {
      return string.Join(Environment.NewLine, a_lines) + Environment.NewLine;
    }

    [Fact]
    public void JavaScriptFunctionsLeaveOutCommentsAndWarnOnDuplicatesAndBadNames()
    {
      var notifier = new Notifier();
      // Of the seven declarations, the ones on the two comment lines are skipped, the second first
      // is a duplicate, and 2go and función break the name rule, so only first and second are
      // kept.
      var functions = new domScriptParser(notifier, eLanguage.JavaScript).ExtractFunctions(
        "function first(a, b) {}\n// 2^3 function old() {}\n/* function hidden() {} */\n" +
        "function second() {}\nfunction first() {}\nfunction 2go() {}\nfunction función() {}\n");

      Assert.Equal(new[] { "first", "second" }, functions.Select(f => f.Name));
      Assert.Equal(new object[]
      {
        "Script function first is declared more than once; the first declaration is used.",
        "Bad function name: 2go",
        "Bad function name: función"
      }, notifier.Warnings);
    }

    [Fact]
    public void VBScriptFunctionsStartALineOutsideComments()
    {
      var notifier = new Notifier();
      // One starts a line, Two is in a ' comment, three is found in lower case after leading
      // spaces, and four sits inside a string.
      var functions = new domScriptParser(notifier, eLanguage.VBScript).ExtractFunctions(
        "Function One()\n' Function Two()\n  function three(x)\nx = \"Function four\"\nEnd Function\n");

      Assert.Equal(new[] { "One", "three" }, functions.Select(f => f.Name));
      Assert.Empty(notifier.Warnings);
    }

    [Fact]
    public void FunctionNameIndexSearchesTheRawText()
    {
      var parser = new domScriptParser(new Notifier(), eLanguage.JavaScript);

      // 12 is the index of go inside the commented line, after the 12 characters of "// function
      // ", so this search does not skip comments.
      Assert.Equal(12, parser.GetFunctionNameIndex("// function go() {}\nfunction go() {}", "go"));
      Assert.Equal(-1, parser.GetFunctionNameIndex("function go() {}", "stop"));
    }

    static string Build(IScriptletBuilder a_builder)
    {
      a_builder.OpenFunction("F");
      a_builder.AppendDeclaration("x", "1");
      // GetBinaryExpressionForParam wraps the id as GetParam("%pr(p1)%"), which both expected
      // outputs show.
      a_builder.OpenIf(a_builder.GetBinaryExpressionForParam("p1", "==", "1"));
      a_builder.AppendResponse("r1", true);
      a_builder.OpenElseIf(a_builder.GetBinaryExpression("x", "!=", "2"));
      // An empty id with false gives AdvancedResponse with no argument.
      a_builder.AppendResponse("", false);
      a_builder.OpenElse();
      a_builder.AppendCall("Go({ a: 1 })");
      // Exit with a value returns it in JavaScript; in VBScript it assigns the value to F and then
      // leaves with Exit Function.
      a_builder.Exit("x");
      a_builder.CloseIf();
      a_builder.CloseFunction();
      return a_builder.Result;
    }

    [Fact]
    public void JavaScriptScriptlet()
    {
      Assert.Equal(Lines(
        "",
        "function F()",
        "{",
        "  var res = \"\";",
        "  var x = 1;",
        "  if (GetParam(\"%pr(p1)%\") == 1) {",
        "    res += StandardResponse(\"%br(r1)%\");",
        "  } else if (x != 2) {",
        "    res += AdvancedResponse();",
        "  } else {",
        "    res += Go({ a: 1 });",
        "    return x;",
        "  }",
        "  return res;",
        "}"), Build(new domScriptletBuilderJs()));
    }

    [Fact]
    public void VBScriptScriptletTranslatesOperators()
    {
      Assert.Equal(Lines(
        "",
        "Function F()",
        "  Dim x : x = 1",
        "  If GetParam(\"%pr(p1)%\") = 1 Then",
        "    F = F + StandardResponse(\"%br(r1)%\")",
        "  ElseIf x <> 2 Then",
        "    F = F + AdvancedResponse",
        "  Else",
        "    F = F + Go({ a: 1 })",
        "    F = x",
        "    Exit Function",
        "  End If",
        "End Function"), Build(new domScriptletBuilderVb()));
    }
  }
}

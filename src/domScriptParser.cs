/*
 * Finds the function names declared in a JavaScript or VBScript text with a language-specific
 * regex after stripping comments. Bad or duplicated names are reported as warnings through the
 * notifier given at construction. GetFunctionNameIndex uses the same regex to locate a named
 * function's position in the text.
 */
using Veltelio.Postprocessor.CommonResources.Properties;
using Veltelio.Postprocessor.Dom.Fundamental;
using System;
using System.Text.RegularExpressions;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  public class domScriptParser : INotifierElement, INotifier
  {
    public domScriptParser(INotifier a_notifier, eLanguage a_language)
    {
      m_notifier = a_notifier;
      m_language = a_language;
      // JavaScript prototypes need a parameter list with no nested parentheses; the VBScript
      // pattern only needs the keyword at the start of a line, matched case-insensitively.
      if (m_language == eLanguage.JavaScript)
      {
        m_reFunctionPrototype = new Regex(@"function\s+(?<name>\w+)\s*\([^\(\)]*\)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.CultureInvariant);
      }
      else
      {
        m_reFunctionPrototype = new Regex(@"^\s*function\s+(?<name>\w+)", RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.CultureInvariant);
      }
    }

    private string RemoveComments(string a_text)
    {
      if (m_language == eLanguage.JavaScript)
      {
        a_text = Regex.Replace(a_text, @"//[^\r\n]*", string.Empty, RegexOptions.CultureInvariant);

        int iLenBefore;
        do
        {
          iLenBefore = a_text.Length;
          a_text = Regex.Replace(a_text, @"/\*[^\*]*\*[^/]", @"/*", RegexOptions.CultureInvariant);
        }
        while (iLenBefore > a_text.Length);

        a_text = Regex.Replace(a_text, @"/\*[^\*]*\*/", string.Empty, RegexOptions.CultureInvariant);
      }
      else if (m_language == eLanguage.VBScript)
      {
        a_text = Regex.Replace(a_text, "'[^\r^\n]*", string.Empty, RegexOptions.CultureInvariant);
      }
      return a_text;
    }

    public domFunctionList ExtractFunctions(string a_sText)
    {
      a_sText = RemoveComments(a_sText);

      domFunctionList list = new domFunctionList();
      // Matching runs on the comment-free text, so functions that are only commented out are not
      // listed.
      for (Match match = m_reFunctionPrototype.Match(a_sText); match.Success; match = match.NextMatch())
      {
        string script_function_name = match.Groups["name"].Value;
        // A name the checker rejects throws domExceptionBadName and is only reported; a repeated
        // name is reported and the first entry is kept.
        try
        {
          domNameChecker<domNameCheckerOfFunction>.Instance.Check(script_function_name);
          if (list.ContainsKey(script_function_name))
          {
            Notify(CreateNotification(eAction.eWarning, string.Format(Strings.ScriptFunctionDuplicated, script_function_name)));
          }
          else
          {
            list.Add(new domFunction(script_function_name));
          }
        }
        catch (domExceptionBadName ex)
        {
          Notify(CreateNotification(eAction.eWarning, string.Format("Bad function name: {0}", ex.Original)));
        }
      }
      return list;
    }

    /// <summary>
    /// Scans the text as given, without removing comments, so the returned index points into
    /// a_sText. Names compare case-sensitively, and -1 means no match.
    /// </summary>
    public int GetFunctionNameIndex(string a_sText, string a_sName)
    {
      foreach (Match match in m_reFunctionPrototype.Matches(a_sText))
      {
        if (match.Groups["name"].Value == a_sName)
        {
          return match.Groups["name"].Index;
        }
      }
      return -1;
    }

    #region INotifierElement Members

    public virtual INotification CreateNotification(eAction a_action)
    {
      return domNotifier.CreateNotification(Context, a_action);
    }

    public INotification CreateNotification(eAction a_action, params object[] a_parameters)
    {
      return domNotifier.CreateNotification(Context, a_action, a_parameters);
    }

    #endregion

    public eContext Context { get { return eContext.Uninitialised; } }

    public virtual void Notify(INotification a_notification)
    {
      domNotifier.NotifyAddressee(m_notifier, a_notification);
    }

    private INotifier m_notifier;
    private Regex m_reFunctionPrototype;
    private readonly eLanguage m_language;
  }
}

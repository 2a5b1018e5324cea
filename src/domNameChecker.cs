using System;
using System.Text.RegularExpressions;

namespace Veltelio.Postprocessor.Dom.Fundamental
{
  /// <summary>
  /// Checks names against the rule of T; one instance for each kind of name.
  /// </summary>
  public abstract class domNameChecker<T> where T : domNameChecker<T>, new()
  {
    public static T Instance { get { return s_instance; } }

    /// <summary>
    /// Throws domExceptionBadName when the name breaks the rule.
    /// </summary>
    public void Check(string a_sName)
    {
      if (!IsGood(a_sName))
      {
        throw new domExceptionBadName(a_sName);
      }
    }

    protected abstract bool IsGood(string a_sName);

    private static readonly T s_instance = new T();
  }

  /// <summary>
  /// A function name starts with an ASCII letter or an underscore and goes on with ASCII letters,
  /// digits or underscores.
  /// </summary>
  public class domNameCheckerOfFunction : domNameChecker<domNameCheckerOfFunction>
  {
    protected override bool IsGood(string a_sName)
    {
      return Regex.IsMatch(a_sName, @"\A[A-Za-z_][A-Za-z0-9_]*\z");
    }
  }

  public class domExceptionBadName : Exception
  {
    public domExceptionBadName(string a_sOriginal)
      : base(a_sOriginal)
    {
      m_sOriginal = a_sOriginal;
    }

    /// <summary>
    /// The name as it was given.
    /// </summary>
    public string Original { get { return m_sOriginal; } }

    private readonly string m_sOriginal;
  }
}

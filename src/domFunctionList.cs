using System.Collections.ObjectModel;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  public enum eLanguage
  {
    JavaScript,
    VBScript
  }

  /// <summary>
  /// A function declared in a script.
  /// </summary>
  public class domFunction
  {
    public domFunction(string a_sName)
    {
      m_sName = a_sName;
    }

    public string Name { get { return m_sName; } }

    private readonly string m_sName;
  }

  /// <summary>
  /// Script functions keyed by name, in declaration order.
  /// </summary>
  public class domFunctionList : KeyedCollection<string, domFunction>
  {
    public bool ContainsKey(string a_sName)
    {
      return Contains(a_sName);
    }

    protected override string GetKeyForItem(domFunction a_function)
    {
      return a_function.Name;
    }
  }
}

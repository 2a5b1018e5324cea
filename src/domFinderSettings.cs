/*
 * Holds the options of a find operation as an immutable value: the match-case and whole-word
 * switches and three flags choosing which parts to search.
 */
using Veltelio.Postprocessor.Dom.Fundamental;
using Veltelio.Postprocessor.Utilities;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  /// <summary>
  /// Because this is a struct, a default instance has every option false; the constructor is the
  /// only way to set them, since the fields are private and the properties have no setters.
  /// </summary>
  public struct domFinderSettings
  {
    public domFinderSettings(bool a_matchCase, bool a_matchWholeWord,
      bool a_bLookInOutput, bool a_bLookInNames, bool a_bLookInAux)
    {
      m_matchCase = a_matchCase;
      m_matchWholeWord = a_matchWholeWord;
      m_bLookInOutput = a_bLookInOutput;
      m_bLookInNames = a_bLookInNames;
      m_bLookInAux = a_bLookInAux;
    }

    public bool MatchCase { get { return m_matchCase; } }
    public bool MatchWholeWord { get { return m_matchWholeWord; } }
    public bool LookInOutput { get { return m_bLookInOutput; } }
    public bool LookInNames { get { return m_bLookInNames; } }
    public bool LookInAux { get { return m_bLookInAux; } }

    bool m_matchCase;
    bool m_matchWholeWord;
    bool m_bLookInOutput;
    bool m_bLookInNames;
    bool m_bLookInAux;
  }
}

/*
 * Stores character substitutions in a dictionary keyed by the character to be replaced, and
 * exposes them read-only through ICharacterSubstitutionListRO together with a
 * RemoveInternationalCharacters flag. Count and ContainsKey of that interface are met by the
 * Dictionary's own members.
 */
using System.Collections.Generic;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  public interface ICharacterSubstitutionRO
  {
    string Character { get; }
    string Replacement { get; }
  }

  public interface ICharacterSubstitutionListRO
  {
    bool RemoveInternationalCharacters { get; }
    int Count { get; }
    bool ContainsKey(string key);
    ICharacterSubstitutionRO Get(string key);
  }

  /// <summary>
  /// A character and what replaces it.
  /// </summary>
  public class domCharacterSubstitution : ICharacterSubstitutionRO
  {
    public domCharacterSubstitution(string a_sCharacter, string a_sReplacement)
    {
      m_sCharacter = a_sCharacter;
      m_sReplacement = a_sReplacement;
    }

    #region ICharacterSubstitutionRO Members

    public string Character { get { return m_sCharacter; } }

    public string Replacement { get { return m_sReplacement; } }

    #endregion

    private readonly string m_sCharacter;
    private readonly string m_sReplacement;
  }

  /// <summary>
  /// Character substitutions keyed by the character they replace.
  /// </summary>
  public class domCharacterSubstitutionList : Dictionary<string, domCharacterSubstitution>, ICharacterSubstitutionListRO
  {
    #region ICharacterSubstitutionListRO Members

    /// <summary>
    /// The flag is only stored here; nothing in this class reads it.
    /// </summary>
    public bool RemoveInternationalCharacters
    {
      get { return m_bRemoveInternationalCharacters; }
      set { m_bRemoveInternationalCharacters = value; }
    }

    /// <summary>
    /// Goes through the dictionary indexer, so asking for a character that has no substitution
    /// throws KeyNotFoundException rather than returning null.
    /// </summary>
    ICharacterSubstitutionRO ICharacterSubstitutionListRO.Get(string key)
    {
      return this[key];
    }

    #endregion

    private bool m_bRemoveInternationalCharacters;
  }
}

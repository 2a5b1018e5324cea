/*
 * Gives COM clients read-only access to a character substitution list, forwarding the
 * international-character flag, the count, key lookups and entry retrieval to the wrapped list.
 */
using Veltelio.Postprocessor.Dom.Fundamental;
using System.Runtime.InteropServices;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  [ComVisible(true)]
  [ClassInterface(ClassInterfaceType.None)]
  [ComDefaultInterface(typeof(ICharacterSubstitutionListRO))]
  [Guid("6F44F133-3537-4105-9B33-78019378616A")]
  public class domCharacterSubstitutionListComWrapper : ICharacterSubstitutionListRO
  {
    #region ICharacterSubstitutionListRO Members

    public bool RemoveInternationalCharacters { get { return m_list.RemoveInternationalCharacters; } }

    /// <summary>
    /// Count, ContainsKey and Get are explicit interface implementations, so they are reachable
    /// only through ICharacterSubstitutionListRO, which is also the default COM interface.
    /// </summary>
    int ICharacterSubstitutionListRO.Count { get { return m_list.Count; } }

    bool ICharacterSubstitutionListRO.ContainsKey(string key)
    {
      return m_list.ContainsKey(key);
    }

    ICharacterSubstitutionRO ICharacterSubstitutionListRO.Get(string key)
    {
      return m_list[key];
    }

    #endregion

    public domCharacterSubstitutionListComWrapper(ICharacterSubstitutionListRO a_list)
    {
      // The as cast yields null for any implementation other than domCharacterSubstitutionList, so
      // callers must pass that concrete type.
      m_list = a_list as domCharacterSubstitutionList;
    }

    private domCharacterSubstitutionList m_list;
  }
}

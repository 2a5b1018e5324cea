using Ionic.Zip;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Tuple = System.Tuple<string, bool, byte[], int>;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  /// <summary>
  /// Composes the data of an option file and saves it.
  /// </summary>
  public interface IOptfileDataComposer
  {
    void SetHelpDocument(string a_sName, string a_value);
    void SetHelpImage(string a_sName, Image a_helpImage);
    IOptfileDataComposer GetSatelliteComposer(string a_sName);
    void SetTranslation(string translation_name, string translation_data);
    void Save(string a_sFile);
  }

  /// <summary>
  /// Holds the zip and the entries that a composer collects until Save writes them.
  /// </summary>
  public abstract class domOptfileDataComposerPmoptz2 : IOptfileDataComposer
  {
    /// <summary>
    /// The date every folder and entry of the zip is given.
    /// </summary>
    public static readonly DateTime FixedDate = new DateTime(2010, 1, 1);

    protected domOptfileDataComposerPmoptz2()
    {
      // Only the entries' own LastModified is written, so saves of the same content are the same.
      m_zip.EmitTimesInWindowsFormatWhenSaving = false;
      AddDirectory("geometry");
      AddDirectory("entries");
    }

    protected void AddDirectory(string a_sName)
    {
      m_zip.AddDirectoryByName(m_basePath + a_sName).LastModified = FixedDate;
    }

    /// <summary>
    /// Keeps the whole content of the stream, read from its start, for Save.
    /// </summary>
    protected void AddEntry(string a_sName, bool a_bFlag, Stream a_stream)
    {
      using (var content = new MemoryStream())
      {
        a_stream.Position = 0;
        a_stream.CopyTo(content);
        m_entries.Add(new Tuple(a_sName, a_bFlag, content.ToArray(), (int)content.Length));
      }
    }

    #region IOptfileDataComposer Members

    public abstract void SetHelpDocument(string a_sName, string a_value);

    public abstract void SetHelpImage(string a_sName, Image a_helpImage);

    public abstract IOptfileDataComposer GetSatelliteComposer(string a_sName);

    public abstract void SetTranslation(string translation_name, string translation_data);

    public abstract void Save(string a_sFile);

    #endregion

    protected ZipFile m_zip = new ZipFile();
    protected List<Tuple> m_entries = new List<Tuple>();
    protected string m_basePath = "";
  }
}

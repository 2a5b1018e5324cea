/*
 * Extends the pmoptz2 composer with help documents, help images, translations and per-satellite
 * sub-composers, all stored as entries under m_basePath. Save then writes every collected entry
 * into the zip with a fixed modification time and streams the archive through a scrambling stream
 * into the target file.
 */
using Veltelio.Postprocessor.Utilities;
using System.Drawing;
using System.IO;
using System.Text;
using Tuple = System.Tuple<string, bool, byte[], int>;

namespace Veltelio.Postprocessor.Dom.Optfile
{
  public class domOptfileDataComposerPmoptz3 : domOptfileDataComposerPmoptz2
  {
    public domOptfileDataComposerPmoptz3()
    {
      // Runs after the base constructor, adding the two documentation folders to whatever the base
      // already registers.
      AddDirectory("documentation");
      AddDirectory("documentation/images");
    }

    public override void SetHelpDocument(string a_sName, string a_value)
    {
      using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(a_value)))
      {
        AddEntry(m_basePath + "documentation/" + a_sName, true, stream);
      }
    }

    public override void SetHelpImage(string a_sName, Image a_helpImage)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        // The image is saved in its own RawFormat, so the stored bytes keep the format it was
        // loaded from.
        a_helpImage.Save(stream, a_helpImage.RawFormat);
        AddEntry(m_basePath + "documentation/images/" + a_sName, true, stream);
      }
    }

    public override IOptfileDataComposer GetSatelliteComposer(string a_sName)
    {
      // MemberwiseClone is shallow: reference-typed fields are shared with this composer, and only
      // m_basePath is replaced, so the satellite's entries get the satellites/<name>/ prefix.
      var result = this.MemberwiseClone() as domOptfileDataComposerPmoptz3;
      // Add in our extra folders "documentation" and "documentation/images".
      AddDirectory("satellites/" + a_sName);
      result.m_basePath = "satellites/" + a_sName + "/";
      result.AddDirectory("geometry");
      result.AddDirectory("entries");
      result.AddDirectory("documentation");
      result.AddDirectory("documentation/images");
      return result;
    }

    public override void SetTranslation(string translation_name, string translation_data)
    {
      using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(translation_data)))
      {
        AddEntry(m_basePath + "translations/" + translation_name + ".po", true, stream);
      }
    }

    public override void Save(string a_sFile)
    {
      foreach (Tuple entry in m_entries)
      {
        var zip_entry = m_zip.AddEntry(entry.Item1, entry.Item3);
        // Every entry gets the same FixedDate, so saving identical content produces identical
        // archive timestamps.
        zip_entry.LastModified = FixedDate;
      }
      // File.Create creates or overwrites a_sFile, and the zip is written through the scrambler
      // rather than directly to the file.
      using (var scrambler_stream = new uStreamScrambler(File.Create(a_sFile), 77))
      {
        m_zip.Save(scrambler_stream);
      }
    }
  }
}

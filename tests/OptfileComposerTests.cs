/*
 * Checks that domOptfileDataComposerPmoptz3 saves a help document, a help image, a translation and
 * a satellite's help document into a zip whose bytes are scrambled, and that two saves of the same
 * content give the same bytes.
 */
using Ionic.Zip;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using Veltelio.Postprocessor.Dom.Optfile;
using Xunit;

namespace Veltelio.Postprocessor.Dom.Tests
{
  public class OptfileComposerTests
  {
    /// <summary>
    /// Saves to the given file and returns its bytes; the satellite composer gets its own
    /// documentation, entries and geometry folders under satellites/S/.
    /// </summary>
    static byte[] Compose(string a_sFile, byte[] a_png)
    {
      var composer = new domOptfileDataComposerPmoptz3();
      composer.SetHelpDocument("NAME", "help text");
      composer.SetHelpImage("NAME.png", Image.FromStream(new MemoryStream(a_png)));
      composer.SetTranslation("fr", "msgid \"a\"");
      composer.GetSatelliteComposer("S").SetHelpDocument("NAME", "satellite help");
      composer.Save(a_sFile);
      return File.ReadAllBytes(a_sFile);
    }

    static string Text(ZipFile a_zip, string a_sName)
    {
      var content = new MemoryStream();
      a_zip[a_sName].Extract(content);
      return Encoding.UTF8.GetString(content.ToArray());
    }

    [Fact]
    public void SaveWritesAScrambledZipThatIsTheSameForTheSameContent()
    {
      var png = new MemoryStream();
      using (var bitmap = new Bitmap(2, 2))
      {
        bitmap.SetPixel(1, 0, Color.Red);
        bitmap.Save(png, ImageFormat.Png);
      }
      string file = Path.GetTempFileName();
      byte[] saved = Compose(file, png.ToArray());

      // Each byte is XORed with 77 to undo the scrambling before the zip is read.
      using (var zip = ZipFile.Read(new MemoryStream(saved.Select(b => (byte)(b ^ 77)).ToArray())))
      {
        // Names are sorted ordinally, so the comparison does not depend on the order in which the
        // entries were added.
        Assert.Equal(new[]
        {
          "documentation/", "documentation/NAME", "documentation/images/", "documentation/images/NAME.png",
          "entries/", "geometry/", "satellites/S/", "satellites/S/documentation/",
          "satellites/S/documentation/NAME", "satellites/S/documentation/images/", "satellites/S/entries/",
          "satellites/S/geometry/", "translations/fr.po"
        }, zip.EntryFileNames.OrderBy(n => n, System.StringComparer.Ordinal));
        Assert.All(zip, e => Assert.Equal(domOptfileDataComposerPmoptz2.FixedDate, e.LastModified));
        Assert.Equal("help text", Text(zip, "documentation/NAME"));
        Assert.Equal("satellite help", Text(zip, "satellites/S/documentation/NAME"));
        Assert.Equal("msgid \"a\"", Text(zip, "translations/fr.po"));
        var image = new MemoryStream();
        zip["documentation/images/NAME.png"].Extract(image);
        Assert.Equal(png.ToArray(), image.ToArray());
      }
      // A second save of the same content must match byte for byte, which relies on every entry
      // getting the fixed LastModified date.
      Assert.Equal(saved, Compose(file, png.ToArray()));
      File.Delete(file);
    }
  }
}

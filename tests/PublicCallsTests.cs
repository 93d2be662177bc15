/*
 * Exercises public calls of Renmemex on the copy of the sample data that the Window base prepares
 * for each test. GDIHelper is checked as an off-screen buffer of a given width and height, and
 * also as a painter bound to a control. Toolkit's tab files, stored meanings, digit check and
 * character filter are checked as well.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Renmemex;
using Xunit;

public class PublicCallsTests : Window
{
    [Fact]
    public void GDIHelperDrawsFillsAndPaintsItsBuffer()
    {
        using (var gdi = new GDIHelper(20, 10))
        {
            gdi.Clear(Color.White);
            // A second buffer is created and disposed while the first is in use; the pixel checks
            // that follow show the first keeps its own contents.
            using (var other = new GDIHelper(4, 4))
            {
                other.Clear(Color.Blue);
            }
            gdi.FillRectangle(0, 0, 5, 5, Color.Red);
            gdi.DrawLine(0, 9, 19, 9, Color.Blue);
            gdi.DrawColor = Color.Lime;
            gdi.SetPixel(10, 2);
            Assert.Equal(Color.Red.ToArgb(), gdi.GetPixel(2, 2).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), gdi.GetPixel(10, 9).ToArgb());
            Assert.Equal(Color.Lime.ToArgb(), gdi.GetPixel(10, 2).ToArgb());
            Assert.Equal(Color.White.ToArgb(), gdi.GetPixel(15, 2).ToArgb());
            // Column 20 lies just past the 20-pixel width, and the call gives Color.Empty there
            // instead of throwing.
            Assert.Equal(Color.Empty, gdi.GetPixel(20, 0));
        }
        using (var panel = new Panel { Size = new Size(16, 16) })
        using (var gdi = new GDIHelper(panel))
        using (var shown = new Bitmap(16, 16))
        {
            gdi.Clear(Color.Red);
            // Capturing the panel shows that clearing through the panel-bound helper reached what
            // the panel draws.
            panel.DrawToBitmap(shown, new Rectangle(0, 0, 16, 16));
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(8, 8).ToArgb());
        }
    }

    [Fact]
    public void SaveTabAndReadTabKeepTextInTheTextbookFolder()
    {
        // The file lands under db/<language>/<textbook>, here latin/default as the Window base
        // sets them.
        Toolkit.SaveTab("chapter 2", "bookmark.txt");
        Assert.Equal("chapter 2", File.ReadAllText(folder + "db/latin/default/bookmark.txt"));
        Assert.Equal("chapter 2", Toolkit.ReadTab("bookmark.txt"));
        // A missing tab reads as "1", and that value is also written out to the file.
        Assert.Equal("1", Toolkit.ReadTab("missing.txt"));
        Assert.Equal("1", File.ReadAllText(folder + "db/latin/default/missing.txt"));
    }

    [Fact]
    public void DbSetAndDbGetKeepMeanings()
    {
        // The sample data must be loaded first so that entry 3 has its meaning; index 99 lies
        // beyond the five sample entries.
        Toolkit.DbLoadData(Form1.language);
        Toolkit.DbSet(99, "owl");
        Assert.Equal("owl", Toolkit.DbGet(99));
        Assert.Equal("to love", Toolkit.DbGet(3));
    }

    [Fact]
    public void DigitsAndSpecialCharacters()
    {
        // Surrounding spaces are accepted, while null, empty, blank, letters and a minus sign are
        // all rejected.
        Assert.True(Toolkit.IsAllDigits(" 42 "));
        foreach (string text in new[] { null, "", "  ", "4a", "-1" })
        {
            Assert.False(Toolkit.IsAllDigits(text));
        }
        // Tabs and newlines are dropped and the ordinary space is kept.
        Assert.Equal("ab c", Toolkit.RemoveSpecialChars("\ta\nb c\n", Toolkit.cWhiteSpace));
        Assert.Equal("abc", Toolkit.RemoveSpecialChars("abc", Toolkit.cWhiteSpace));
    }
}

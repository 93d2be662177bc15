/*
 * UI tests of the Edit Database window, reached through the main window's menu, that check the
 * stored record files and the windows that follow each action. Form6 runs on its own thread and
 * OpenForm6 replaces it, so the helpers wait for a new Form1.F6 instance and send clicks to that
 * thread through Invoke.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Renmemex;
using Xunit;

public class EditDatabaseTests : Window
{
    Form6 OpenEditDatabase()
    {
        Menu("setOptionsToolStripMenuParameters");
        return Regenerated(null);
    }

    /// <summary>
    /// Passes once F6 is a visible window other than old; with null, the first window opened.
    /// </summary>
    static Form6 Regenerated(Form6 old)
    {
        Until(() => Form1.F6 != old && Form1.F6 != null && Form1.F6.IsHandleCreated && Form1.F6.Visible);
        return Form1.F6;
    }

    static void ClickOn(Form window, string name)
    {
        // The click must run on the window's own thread, so it goes through Invoke.
        window.Invoke(new MethodInvoker(() => Click(window, name)));
    }

    [Fact]
    public void EditsAnEntry()
    {
        Form6 table = OpenEditDatabase();
        table.Invoke(new MethodInvoker(table.Form6Teardown));
        table.Invoke(new MethodInvoker(table.buttonX[0].PerformClick));
        // buttonX[0] is the first row, amare, stored as record 3 with serial 4.
        On(() => Form1.F7, edit =>
        {
            ((Form7)edit).textX[2].Text = "to like";
            ((Form7)edit).textX[6].Text = "5,100,3:0,0,12:1";
            Click(edit, "button1");
        });
        Assert.Equal(new[] { "4", "amare", "to like" }, Records("master/database.db", 1024)[3].Take(3));
        // The test expects 100 to be stored as 99 and each counter padded to two digits.
        Assert.Equal("05,99,03:00,00,12:1", Records("master/database.db", 1024)[3][6]);
        // Form6's row and the main window's boxes both follow the saved edit.
        Until(() => table.labelX[0].Text.StartsWith("to like") && table.buttonX[0].ForeColor == Color.Gray);
        Until(() => Find<TextBox>(Main, "edEngine").Text == "to like");
    }

    [Fact]
    public void AddsAnEntryAndRegeneratesTheWindow()
    {
        Form6 table = OpenEditDatabase();
        ClickOn(table, "button1");
        On(() => Application.OpenForms.OfType<Form8>().FirstOrDefault(), add =>
        {
            ((Form8)add).textX[1].Text = "rosa";
            ((Form8)add).textX[2].Text = "rose";
            ((Form8)add).textX[5].Text = "4";
            Click(add, "button1");
        });
        // One more row after regeneration; the new record takes slot 5 with serial 6, frequency 1
        // and zero counters, and its lesson goes to the default profile only.
        Assert.Equal(6, Regenerated(table).buttonX.Length);
        Assert.Equal(new[] { "6", "rosa", "rose", "1", "", "4", "00,00,00:00,00,00:0" }, Records("master/database.db", 1024)[5].Take(7));
        Assert.Equal(new[] { "6", "4" }, Records("default/profile.db", 32)[5].Take(2));
        Assert.Equal(new[] { "6", "" }, Records("wheelock/profile.db", 32)[5].Take(2));
    }

    [Fact]
    public void DeletesAnEntry()
    {
        Form6 table = OpenEditDatabase();
        table.Invoke(new MethodInvoker(table.buttonX[1].PerformClick));
        On(() => Form1.F7, edit => Click(edit, "button2"));
        Assert.Equal(4, Regenerated(table).buttonX.Length);
        // Deleting serial 1 in slot 0 moves the last record, serial 5, into that slot.
        Assert.Equal(new[] { "5", "2", "3", "4" }, Records("master/database.db", 1024).Select(record => record[0]));
        Assert.Equal(new[] { "5", "4" }, Records("wheelock/profile.db", 32)[0].Take(2));
        Assert.Equal(4, Records("default/profile.db", 32).Length);
    }

    [Fact]
    public void ResetsCountersOnlyWhenConfirmed()
    {
        Form6 table = OpenEditDatabase();
        ClickOn(table, "button5");
        // Cancel leaves amicus's counters as they were; F13 is cleared so the next wait needs a
        // new confirm window.
        On(() => Form1.F13, confirm => Click(confirm, "button2"));
        Assert.Equal("03,01,00:01,00,00:0", Records("master/database.db", 1024)[0][6]);
        Form1.F13 = null;

        Settle();
        ClickOn(table, "button5");
        On(() => Form1.F13, confirm => Click(confirm, "button1"));
        Regenerated(table);
        Assert.All(Records("master/database.db", 1024), record => Assert.Equal("00,00,00:00,00,00:0", record[6]));
    }

    [Fact]
    public void HardResetRestoresTheDefaults()
    {
        Find<TextBox>(Main, "inpFreq").Text = "9";
        Click(Main, "fileSaveButton");
        Form6 table = OpenEditDatabase();
        table.Invoke(new MethodInvoker(table.buttonX[1].PerformClick));
        On(() => Form1.F7, edit => Click(edit, "button2"));
        table = Regenerated(table);
        Settle();
        ClickOn(table, "button6");
        On(() => Form1.F13, confirm => Click(confirm, "button1"));
        Assert.Equal(5, Regenerated(table).buttonX.Length);
        // Both record files must equal their .default copies byte for byte, undoing the earlier
        // frequency change and deletion.
        Assert.Equal(File.ReadAllBytes(folder + "db/latin/master/database.default"), File.ReadAllBytes(folder + "db/latin/master/database.db"));
        Assert.Equal(File.ReadAllBytes(folder + "db/latin/wheelock/profile.default"), File.ReadAllBytes(folder + "db/latin/wheelock/profile.db"));
        Assert.Equal("2", Toolkit.Frq[3]);
        Until(() => Find<TextBox>(Main, "inpFreq").Text == "2");
    }

    [Fact]
    public void ShowsPicturesForALanguageWithGraphics()
    {
        // A copy of latin named signa with a graphic element; only amare gets a picture file, a 3
        // by 2 bitmap.
        Copy(folder + "db/latin", folder + "db/signa");
        File.WriteAllText(folder + "db/signa.xml", File.ReadAllText(folder + "db/latin.xml").Replace("</main>", "<graphic>pictures</graphic></main>"));
        Directory.CreateDirectory(folder + "db/pictures");
        using (var picture = new Bitmap(3, 2))
        {
            picture.Save(folder + "db/pictures/amare");
        }
        Form1.language = "signa";
        Form6 table = OpenEditDatabase();
        // The test expects no button on a row of a graphic language, and the row without a picture
        // file shows the size of Graphic_Error.jpg.
        Assert.Null(table.buttonX[0]);
        table.Invoke(new MethodInvoker(table.Form6Teardown));
        Assert.Equal(3, table.pictY[0].Image.Width);
        Assert.Equal(new Bitmap(folder + "art/Graphic_Error.jpg").Size, table.pictY[1].Image.Size);
    }
}

/*
 * UI tests of the main window, run against a five-entry Latin database. They drive its buttons,
 * list and menus, answer the dialogs these open through Answer, and check the text boxes, the
 * status bar and the stored record files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Renmemex;
using Xunit;

public class MainWindowTests : Window
{
    TextBox Box(string name)
    {
        return Find<TextBox>(Main, name);
    }

    string Status
    {
        get { return Find<StatusStrip>(Main, "statusStrip1").Items["AppStatus"].Text; }
    }

    static void Raise(Control control, string name)
    {
        // Calls the protected On<name> method of Control through reflection, raising events such
        // as Click on a label or DoubleClick that have no public trigger.
        typeof(Control).GetMethod("On" + name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    static void Choose(Form dialog, string item)
    {
        // Matches the dialog built by Form1.Choose: a single list box, accepted through its
        // AcceptButton.
        dialog.Controls.OfType<ListBox>().Single().SelectedItem = item;
        ((Button)dialog.AcceptButton).PerformClick();
    }

    [Fact]
    public void ShowsTheEntriesOfTheList()
    {
        ListBox lister = Find<ListBox>(Main, "lister");
        Assert.Equal(new[] { "amare", "amicus", "aqua", "bonus", "puella" }, lister.Items.Cast<string>());
        Assert.Equal("4", Box("edSerial").Text);
        Click(Main, "goPreviousButton");
        Assert.Equal("amare", Box("edIndex").Text);
        lister.SetSelected(4, true);
        Assert.Equal("girl", Box("edEngine").Text);
        // ShowLine leaves only the new line selected.
        Assert.Equal(new[] { 4 }, lister.SelectedIndices.Cast<int>());
        Click(Main, "goNextButton");
        Assert.Equal("puella", Box("edIndex").Text);
        Click(Main, "goPreviousButton");
        Assert.Equal(new[] { "5", "bonus", "good", "1", "adjective", "3", "00,00,00:00,00,00:0", "1st/2nd declension", "bonus, bona, bonum", "default" },
            new[] { "edSerial", "edIndex", "edEngine", "inpFreq", "edClass0", "edLesson", "edClass1", "edHint", "edFmt", "edProfile" }.Select(name => Box(name).Text));
    }

    [Fact]
    public void SavesTheFrequencyAndLessonTyped()
    {
        Box("inpFreq").Text = "7";
        Box("edLesson").Text = "4";
        Click(Main, "fileSaveButton");
        Assert.Equal("7", Records("master/database.db", 1024)[3][3]);
        // The lesson goes to the profile of the current textbook, default, not to wheelock.
        Assert.Equal("4", Records("default/profile.db", 32)[3][1]);
        Assert.Equal("3", Records("wheelock/profile.db", 32)[3][1]);

        // A non-numeric frequency and a 40-digit lesson are each refused with a message box and
        // leave both files as they were.
        foreach (string[] typed in new[] { new[] { "many", "4" }, new[] { "8", new string('1', 40) } })
        {
            bool refused = false;
            Box("inpFreq").Text = typed[0];
            Box("edLesson").Text = typed[1];
            Answer(message => { refused = true; message.Close(); });
            Click(Main, "fileSaveButton");
            Assert.True(refused);
            Assert.Equal("7", Records("master/database.db", 1024)[3][3]);
            Assert.Equal("4", Records("default/profile.db", 32)[3][1]);
        }
    }

    [Fact]
    public void AddsAnEntryInAWindowOfItsOwn()
    {
        Menu("setOptionsToolStripMenuParameters");
        Until(() => Form1.F6 != null && Form1.F6.Visible);
        Click(Main, "AddButton");
        On(() => Application.OpenForms.OfType<Form8>().FirstOrDefault(), add =>
        {
            TextBox[] fields = ((Form8)add).textX;
            fields[1].Text = "rosa";
            fields[2].Text = "rose";
            bool refused = false;
            // A 1100-character hint is refused with a message, empty counters make Save throw, and
            // valid fields then save.
            fields[7].Text = new string('h', 1100);
            Answer(message => { refused = true; message.Close(); });
            Click(add, "button1");
            Assert.True(refused);
            fields[7].Text = "";
            fields[6].Text = "";
            Assert.ThrowsAny<Exception>(() => Click(add, "button1"));
            fields[6].Text = "00,00,00:00,00,00:0";
            Click(add, "button1");
        });
        // The main list gains the line through Refill without regenerating Form6, since the
        // AddButton opens Form8 with RegenerateFlag false.
        Until(() => Find<ListBox>(Main, "lister").Items.Count == 6);
        Assert.Equal(new[] { "6", "rosa", "rose", "1" }, Records("master/database.db", 1024)[5].Take(4));

        // The Edit Database window opened before the entry was added has no row for it
        Click(Main, "deleteItemButton");
        Assert.Equal(5, Find<ListBox>(Main, "lister").Items.Count);
    }

    [Fact]
    public void DeletesTheShownEntry()
    {
        Menu("setOptionsToolStripMenuParameters");
        Until(() => Form1.F6 != null && Form1.F6.Visible);
        Form6 table = Form1.F6;
        Click(Main, "deleteItemButton");
        // Deleting amare, record 3, moves the last record, serial 5, into its slot in both files.
        Assert.Equal(new[] { "amicus", "aqua", "bonus", "puella" }, Find<ListBox>(Main, "lister").Items.Cast<string>());
        Assert.Equal(new[] { "1", "2", "3", "5" }, Records("master/database.db", 1024).Select(record => record[0]));
        Assert.Equal(new[] { "1", "2", "3", "5" }, Records("wheelock/profile.db", 32).Select(record => record[0]));
        Assert.False(table.panel1.Controls.Contains(table.labelX[4]) || table.panel1.Controls.Contains(table.buttonX[4]));

        // Deleted with no reload, then added
        Toolkit.saveTemp[0] = "1";
        Toolkit.saveTemp[1] = "amicus";
        Toolkit.DelEntry();
        new[] { "6", "rosa", "rose", "1", "", "", "00,00,00:00,00,00:0", "", "" }.CopyTo(Toolkit.saveTemp, 0);
        Toolkit.saveIndex = -1;
        Assert.Equal("success", Toolkit.SaveEntry());
        // Deleting slot 0 moves serial 5 there, and the added record takes the next slot, 3.
        Assert.Equal(new[] { "5", "2", "3", "6" }, Records("master/database.db", 1024).Select(record => record[0]));
    }

    [Fact]
    public void TheTestCountsAnswersAndPassesOverHibernatedEntries()
    {
        Label question = Find<Label>(Main, "lbTester");
        TextBox answer = Box("inpText");
        // Lines are amare, amicus, aqua, bonus and puella, and puella's counters end in 1. Right
        // answers raise the first counter of side 0 and wrong or empty ones that of side 1, and
        // the cycle skips puella to wrap round to amare.
        Click(Main, "nextCykle");
        Assert.Equal("amare", question.Text);
        answer.Text = "to love";
        Click(Main, "nextCykle");
        Assert.Equal("to love", Box("edCorrect").Text);
        Assert.Equal("amicus", question.Text);
        Assert.Equal("", answer.Text);
        answer.Text = "enemy";
        Click(Main, "nextCykle");
        // Clicking the question shows the hint of aqua, the entry then under test.
        Raise(question, "Click");
        Assert.Equal("f., 1st declension", Status);
        Click(Main, "nextCykle");
        Assert.Equal("bonus", question.Text);
        Click(Main, "nextCykle");
        Assert.Equal("amare", question.Text);
        Assert.Equal(new[] { "03,01,00:02,00,00:0", "00,00,00:01,00,00:0", "00,00,00:00,00,00:1", "01,00,00:00,00,00:0", "00,00,00:01,00,00:0" },
            Records("master/database.db", 1024).Select(record => record[6]));

        Find<ListBox>(Main, "lister").SetSelected(3, true);
        // Double-click puts the selected line's entry, bonus, under test.
        Raise(Find<ListBox>(Main, "lister"), "DoubleClick");
        Assert.Equal("bonus", question.Text);
    }

    [Fact]
    public void SwitchesTextbookAndLanguage()
    {
        Answer(dialog => Choose(dialog, "wheelock"));
        Menu("setPreferencesToolStripMenuParameters");
        Assert.Equal("wheelock", Box("edProfile").Text);
        Assert.Equal("3", Box("edLesson").Text);

        Copy(folder + "db/latin", folder + "db/lingua");
        File.Copy(folder + "db/latin.xml", folder + "db/lingua.xml");
        // Cutting the file to two 1024-byte records leaves only amicus and aqua for the new
        // language.
        using (FileStream database = File.OpenWrite(folder + "db/lingua/master/database.db"))
        {
            database.SetLength(2 * 1024);
        }
        Answer(dialog => Choose(dialog, "lingua"));
        Menu("languageToolStripMenuParameters");
        Assert.Equal("lingua", Form1.language);
        Assert.Equal(new[] { "amicus", "aqua" }, Find<ListBox>(Main, "lister").Items.Cast<string>());
    }

    [Fact]
    public void SetsColourFontAndConsoleDump()
    {
        // Setting DialogResult accepts each dialog as it opens.
        Answer(dialog => dialog.DialogResult = DialogResult.OK);
        Menu("setColorToolStripMenuParameters");
        Assert.NotEqual(Color.Wheat, Main.BackColor);

        Answer(dialog => dialog.DialogResult = DialogResult.OK);
        Menu("setFontToolStripMenuParameters");
        string chosen = PLS.PLS_font;
        PLS.PLS_font = "Times New Roman";
        // The test expects the dialog's choice to differ from Times New Roman and to reach the
        // test label.
        Assert.NotEqual("Times New Roman", chosen);
        Assert.Equal(chosen, Find<Label>(Main, "lbTester").Font.Name);

        Find<CheckBox>(Main, "checkDump").Checked = true;
        Assert.Equal(1, Form1.DEBUG);
        Find<CheckBox>(Main, "checkDump").Checked = false;
        Assert.Equal(0, Form1.DEBUG);
    }

    [Fact]
    public void OpensTheEditDatabaseWindowThenClosesTheProgram()
    {
        Menu("setOptionsToolStripMenuParameters");
        // The status text shows that ProgressBarStop ran; Form6 has one button per entry, in list
        // order.
        Until(() => Form1.F6 != null && Form1.F6.Visible && Status == "Edit Database window loaded");
        Assert.Equal(new[] { "amare", "amicus", "aqua", "bonus", "puella" }, Form1.F6.buttonX.Select(button => button.Text));

        Click(Main, "closeApp");
        // closeApp closes both windows, each on its own thread.
        Until(() => Form1.F6.IsDisposed && Main.IsDisposed);
    }
}

/*
 * Tests the patcher in a fresh temporary folder that holds a copy of Renmemex.exe and an empty
 * files subfolder, and that is also made the working directory. Apply writes a patch.xml with one
 * cp instruction for note.txt, along with a files/<compile>/note.txt whose text is the build
 * number. It then opens Patch.Form1 and reads its two labels. The expected label text shows
 * version 1 build 100 as installed. A note.txt therefore reaches the folder only for a matching
 * version, a higher build and an installed build above exclude.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class PatchTests : IDisposable
{
    readonly string folder = Path.Combine(Path.GetTempPath(), "patch-" + Guid.NewGuid().ToString("N"));
    readonly string directory = Environment.CurrentDirectory;

    public PatchTests()
    {
        Directory.CreateDirectory(folder + "/files");
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Renmemex.exe"), folder + "/Renmemex.exe");
        Patch.Form1.PATH = folder;
        // Reset before each test, because the too-old case leaves it set to true.
        Patch.XML.low_flag = false;
        // The relative paths that Apply writes to resolve inside folder; Dispose restores the old
        // directory.
        Environment.CurrentDirectory = folder;
    }

    // Applies a patch of build compile for version, excluding builds up to exclude; returns the outcome shown.
    string Apply(string version, string compile, string exclude)
    {
        File.WriteAllText("patch.xml", "<patches><patch id=\"1\" date=\"2026-12-11\"><version>" + version + "</version><compile>" + compile
            + "</compile><exclude>" + exclude + "</exclude><x cmd=\"cp\">note.txt</x></patch></patches>");
        Directory.CreateDirectory("files/" + compile);
        File.WriteAllText("files/" + compile + "/note.txt", compile);
        using (var window = new Patch.Form1())
        {
            window.Show();
            // Runs pending messages once so that the work queued when the window is shown is done
            // before the labels are read.
            Application.DoEvents();
            return window.Controls.Find("label1", false).Single().Text + " / " + window.Controls.Find("label2", false).Single().Text;
        }
    }

    [Fact]
    public void CopiesTheFilesOfANewerBuild()
    {
        // Build 101 is newer than the installed 100, and 100 is above exclude 50, so note.txt is
        // copied and holds "101".
        Assert.Equal("Installed: Renmemex 1 build 100 / patch.xml applied.", Apply("1", "101", "50"));
        Assert.Equal("101", File.ReadAllText(folder + "/note.txt"));
    }

    [Fact]
    public void LeavesTheSameBuildAndOtherVersionsAlone()
    {
        // Build 100 is not newer than the installed build, and version 2 does not match the
        // installed version 1, so neither call copies.
        Apply("1", "100", "50");
        Apply("2", "101", "50");
        Assert.False(File.Exists(folder + "/note.txt"));
    }

    [Fact]
    public void TellsThatABuildAtOrBelowExcludeIsTooOld()
    {
        // Exclude 100 covers the installed build 100, so even the newer build 101 is refused and
        // low_flag is raised.
        Assert.EndsWith("too old to be patched.", Apply("1", "101", "100"));
        Assert.True(Patch.XML.low_flag);
        Assert.False(File.Exists(folder + "/note.txt"));
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = directory;
    }
}

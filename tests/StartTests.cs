/*
 * Checks how PLS and Toolkit load the sample Latin language and hand-made language definitions.
 * The first test loads the default textbook and checks the font, the orientation, the 26-entry
 * transliteration table, the classes, the five meanings and the sorted word list. It then switches
 * to the wheelock textbook and loads again. Define writes a minimal definition into the copied db
 * folder and opens it, so that the second test can probe reading direction and group length.
 */
using System.IO;
using System.Linq;
using Renmemex;
using Xunit;

public class StartTests : Window
{
    [Fact]
    public void LoadsTheSampleLanguageAndLoadsItAgain()
    {
        Toolkit.DbLoadData(Form1.language);
        Assert.Equal("Times New Roman", PLS.PLS_font);
        Assert.Equal("western", PLS.PLS_orient);
        Assert.Equal("Q", PLS.tt["q"]);
        Assert.Equal("AMICVS", PLS.PLS_Transtable("amicvs"));
        Assert.Equal(new[] { "noun", "verb", "adjective" }, PLS.ClassList1);
        Assert.Equal(26, PLS.pxml_tag.Cast<string>().Count(tag => tag == ":main:transtable:tt"));
        Assert.Equal(0, PLS.PLS_graphic_flag);
        Assert.Equal(5, Toolkit.maxDictionary);
        Assert.Equal(new[] { "friend", "water", "girl", "to love", "good" }, Enumerable.Range(0, 5).Select(i => Toolkit.Eng[i]));
        Assert.Equal(new[] { "1", "1", "2", "2", "3" }, Enumerable.Range(0, 5).Select(i => Toolkit.Cls2[i]));
        // Each entry is transliterated form, plain form and a 1-based index into Eng, sorted by
        // the first part: AMARE:amare:4 points to Eng[3], "to love".
        Assert.Equal(new[] { "AMARE:amare:4", "AMICUS:amicus:1", "AQUA:aqua:2", "BONUS:bonus:5", "PUELLA:puella:3" }, Toolkit.wordList);

        Toolkit.tb = "wheelock";
        Toolkit.DbLoadData(Form1.language);
        // The database is closed once the load has finished.
        Assert.False(Toolkit.FLAG_DB_OPEN);
        Assert.Equal(5, Toolkit.maxDictionary);
        // The same five entries are kept, but their classes now come from the wheelock textbook.
        Assert.Equal(new[] { "2", "1", "1", "3", "4" }, Enumerable.Range(0, 5).Select(i => Toolkit.Cls2[i]));
    }

    void Define(string language, string head, string table)
    {
        File.WriteAllText(folder + "db/" + language + ".xml", "<main>" + head + "<transtable>" + table + "</transtable></main>");
        PLS.openLangDefinition(language);
    }

    [Fact]
    public void TransliteratesRightToLeftAndInGroupsOfCharacters()
    {
        Define("dextra", "<orient>eastern</orient><charset length=\"1\">x</charset>", "<tt set=\"é\">E</tt><tt set=\"b\">B</tt>");
        // With an eastern orient the input is read from right to left, so "bé" gives E first and
        // then B.
        Assert.Equal("EB", PLS.PLS_Transtable("bé"));

        // No orient: left to right; a last group shorter than the length is passed over
        Define("binae", "<charset length=\"2\">x</charset>", "<tt set=\"ae\">Æ</tt>");
        // With a length of 2, "ae" becomes Æ and the leftover single "b" yields nothing.
        Assert.Equal("Æ", PLS.PLS_Transtable("aeb"));

        // No charset: groups of one character
        Define("lingua", "", "<tt set=\"a\">A</tt>");
        Assert.Equal("AA", PLS.PLS_Transtable("aa"));
    }
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataGird.Tests {
    // Settings > Language Interface, set/settings.dat, Help > Auto-check new version
    public class JazykTests : Pomoc {

        private ToolStripMenuItem Jazyk(Form1 form, string nazev) {
            // Single throws unless exactly one item carries that text, so a missing or duplicated
            // language fails the test here.
            return Pole<ToolStripMenuItem>(form, "languageInterfaceToolStripMenuItem").DropDownItems.Cast<ToolStripMenuItem>().Single(i => i.Text == nazev);
        }

        private string VyberJazyk(Form1 form, string nazev) {
            return ZachytDialog(() => Volej(form, "languageToolStripMenuItem_Click", Jazyk(form, nazev), EventArgs.Empty));
        }

        [Fact]
        public void CzechIsAppliedWrittenToSettingsAndLoadedAgainAtTheNextStart() {
            Form1 form = NovyForm1(true);
            // Sorting makes the check independent of the order in which the menu items were added.
            Assert.Equal(new[] { "Czech", "English" }, Pole<ToolStripMenuItem>(form, "languageInterfaceToolStripMenuItem").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(s => s));

            Assert.Null(VyberJazyk(form, "Czech"));
            Assert.Equal("Soubor", Pole<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
            Assert.Equal("Obrátit", Pole<Button>(form, "btReverse").Text);
            Assert.StartsWith("GlobeTrans - testovací verze", form.Text);
            // The whole file is compared, so choosing Czech must also write checkNewVersion as
            // True; the base class deletes the settings file in Dispose, so no earlier test leaves
            // one behind.
            Assert.Equal(new[] { "[lang]", "czech.po", "[checkNewVersion]", "True" }, File.ReadAllLines(SettingsPath));

            Form1 znovu = null;
            // A second form must start in Czech from the settings file alone, because NovyForm1
            // resets Form1's static lists and nothing carries over in memory.
            Assert.Null(ZachytDialog(() => znovu = NovyForm1(true)));
            Assert.Equal("Uložit překlad", Pole<ToolStripMenuItem>(znovu, "saveTranslationToolStripMenuItem").Text);

            Assert.Null(VyberJazyk(znovu, "English"));
            Assert.Equal("Save translation", Pole<ToolStripMenuItem>(znovu, "saveTranslationToolStripMenuItem").Text);
            // Switching back must rewrite the language line to the English file.
            Assert.Equal("english.po", File.ReadAllLines(SettingsPath)[1]);
        }

        [Fact]
        public void InCzechSaveTranslationWritesTheLowerEditor() {
            Form1 form = NovyForm1(true);
            VyberJazyk(form, "Czech");
            string original = DocasnySoubor(".txt"), preklad = DocasnySoubor(".txt");
            // Setting the file name fields directly skips the save dialog, so the handler writes
            // straight to the temporary paths.
            NastavPole(form, "_fileOriginalName", original);
            NastavPole(form, "_fileTranslationName", preklad);
            Pole<RichTextBox>(form, "richUp").Text = "the dog";
            Pole<RichTextBox>(form, "richDown").Text = "ten pes";

            Assert.Null(ZachytDialog(() => Klik(form, "saveTranslationToolStripMenuItem_Click", "saveTranslationToolStripMenuItem")));

            Assert.Equal("ten pes", File.ReadAllText(preklad));
            // Only the translation may be written; the original's path must still not exist.
            Assert.False(File.Exists(original));
        }

        [Fact]
        public void AutoCheckItemTogglesAndWritesFalseThenTrue() {
            Form1 form = NovyForm1(true);
            ToolStripMenuItem polozka = Pole<ToolStripMenuItem>(form, "autoCheckNewVersionToolStripMenuItem");
            // Each click flips the item and rewrites the settings; the first click turns it off,
            // which shows that it starts checked.
            Klik(form, "autoCheckNewVersionToolStripMenuItem_Click", "autoCheckNewVersionToolStripMenuItem");
            Assert.False(polozka.Checked);
            Assert.Equal("False", File.ReadAllLines(SettingsPath)[3]);
            Klik(form, "autoCheckNewVersionToolStripMenuItem_Click", "autoCheckNewVersionToolStripMenuItem");
            Assert.True(polozka.Checked);
            Assert.Equal("True", File.ReadAllLines(SettingsPath)[3]);
        }
    }
}

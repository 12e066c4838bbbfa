/*
 * Covers the start-up listing of dictionaries, saving each editor to its file, and exit. The Data
 * menu must hold one item per file in the data folder, compared as sorted names. Saving skips the
 * file dialogs by setting the file name fields, and the tests expect plain text for .txt and other
 * extensions and RTF for .rtf.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataGird.Tests {
    // start, File > Save original / Save translation, File > Exit
    public class SouborTests : Pomoc {

        [Fact]
        public void StartListsDictionariesOfDataFolderInDataMenu() {
            // The form is not shown, so the Data menu is already filled by the time construction
            // ends.
            Form1 form = NovyForm1();
            ToolStripMenuItem data = Pole<ToolStripMenuItem>(form, "dataToolStripMenuItem");
            string[] ocekavane = Directory.GetFiles(Path.Combine(Application.StartupPath, "data")).Select(Path.GetFileName).ToArray();
            Assert.Contains("english-czech", ocekavane);
            Assert.Equal(ocekavane.OrderBy(s => s), data.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).OrderBy(s => s));
        }

        [Fact]
        public void SaveWritesEachEditorToItsKnownFileAsTextOrRtf() {
            Form1 form = NovyForm1();
            string txt = DocasnySoubor(".txt"), rtf = DocasnySoubor(".rtf");
            Pole<RichTextBox>(form, "richUp").Text = "the big dog";
            Pole<RichTextBox>(form, "richDown").Text = "ten velký pes";
            NastavPole(form, "_fileOriginalName", txt);
            NastavPole(form, "_fileTranslationName", rtf);

            // Both saves run in one capture, so a null result means neither of them opened a
            // dialog.
            string dialog = ZachytDialog(() => {
                Klik(form, "saveToolStripMenuItem_Click", "saveToolStripMenuItem");
                Klik(form, "saveTranslationToolStripMenuItem_Click", "saveTranslationToolStripMenuItem");
            });

            Assert.Null(dialog);
            Assert.Equal("the big dog", File.ReadAllText(txt));
            // Loading the file back into a RichTextBox checks the RTF content and not just its
            // header.
            RichTextBox cteni = new RichTextBox { Rtf = File.ReadAllText(rtf) };
            Assert.StartsWith(@"{\rtf", File.ReadAllText(rtf));
            // TrimEnd drops any trailing line break that the RTF round trip adds.
            Assert.Equal("ten velký pes", cteni.Text.TrimEnd());

            string md = DocasnySoubor(".md");
            NastavPole(form, "_fileOriginalName", md);
            // An extension other than .rtf is also written as plain text.
            Klik(form, "saveToolStripMenuItem_Click", "saveToolStripMenuItem");
            Assert.Equal("the big dog", File.ReadAllText(md));
        }

        [Fact]
        public void ExitClosesTheForm() {
            Form1 form = NovyForm1(true);
            Klik(form, "exitToolStripMenuItem_Click", "exitToolStripMenuItem");
            // IsDisposed shows that the form was closed, not merely hidden.
            Assert.True(form.IsDisposed);
        }
    }
}

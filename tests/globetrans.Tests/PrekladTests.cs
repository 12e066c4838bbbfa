/*
 * Exercises the translation flow with the english-czech dictionary: picking it from the Data menu,
 * pressing OK to select the next phrase of the upper editor and fill the grid with one column per
 * word and one candidate per row, clicking cells to reorder candidates, and reversing the
 * direction. The constructor gives each test a fresh shown form and keeps the two editors and the
 * grid; helpers choose the dictionary, press OK while capturing dialogs, and read cells. The
 * expected words come from the dictionary in the data folder, and one test builds its own file to
 * check lookup of every entry in both directions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DataGird.Tests {
    // Data > english-czech, OK, klik do tabulky, Reverse
    public class PrekladTests : Pomoc {

        private Form1 form;
        private RichTextBox richUp, richDown;
        private DataGridView grid;

        public PrekladTests() {
            form = NovyForm1(true);
            richUp = Pole<RichTextBox>(form, "richUp");
            richDown = Pole<RichTextBox>(form, "richDown");
            grid = Pole<DataGridView>(form, "dataGridView1");
        }

        private ToolStripMenuItem VyberSlovnik() {
            // The string indexer finds items by Name, so this depends on the dictionary item being
            // named after its file.
            ToolStripMenuItem polozka = (ToolStripMenuItem)Pole<ToolStripMenuItem>(form, "dataToolStripMenuItem").DropDownItems["english-czech"];
            // The public handler is called directly with the item as sender.
            form.dictionaryToolStripMenuItem_Click(polozka, EventArgs.Empty);
            return polozka;
        }

        private string OK() {
            return ZachytDialog(() => Klik(form, "btOK_Click", "btOK"));
        }

        private string Bunka(int radek, int sloupec) {
            return (string)grid.Rows[radek].Cells[sloupec].Value;
        }

        private List<string> Sloupec(int sloupec) {
            // Reads the first ten rows and drops empty cells, so only the filled candidates of one
            // column remain; the grid must have at least ten rows.
            return Enumerable.Range(0, 10).Select(r => Bunka(r, sloupec)).Where(s => !string.IsNullOrEmpty(s)).ToList();
        }

        [Fact]
        public void DataMenuLoadsTheDictionaryTicksItAndNamesTheDirection() {
            ToolStripMenuItem polozka = VyberSlovnik();
            Assert.True(polozka.Checked);
            Assert.Equal("From english to czech", form.Text);
            // A non-empty sorted word list shows that the file was actually read.
            Assert.NotEmpty(Pole<clPomocna>(form, "_clp").gs_ListSortStrangeWords);
        }

        [Fact]
        public void DataItemWhoseFileIsGoneKeepsTheDictionaryAndTitle() {
            VyberSlovnik();
            clPomocna clp = Pole<clPomocna>(form, "_clp");
            List<KeyValuePair<string, string>> slova = clp.gs_ListSortStrangeWords;
            // menuItemCreateFC builds an item for a dictionary file that does not exist; choosing
            // it must leave the loaded list, the lesson name and the title as they were.
            form.dictionaryToolStripMenuItem_Click(form.menuItemCreateFC("german-czech"), EventArgs.Empty);
            Assert.Equal("From english to czech", form.Text);
            Assert.Equal("english-czech", clp.gs_sNazevLekce);
            // Assert.Same requires the very same list object, so even reloading identical content
            // would fail.
            Assert.Same(slova, clp.gs_ListSortStrangeWords);
        }

        [Fact]
        public void OkSelectsThePhraseAndShowsAColumnAWordWithTranslationsOrNearestEntries() {
            VyberSlovnik();
            richUp.Text = "The big xylophone, a cat.";
            // With the caret at the start, the first phrase is the one OK selects.
            richUp.SelectionStart = 0;

            Assert.Null(OK());

            // The phrase ends before the comma, which is left for the next OK.
            Assert.Equal("The big xylophone", richUp.SelectedText);
            Assert.Equal(new[] { "The", "big", "xylophone" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("ten", Bunka(0, 0));
            Assert.Equal(new[] { "velký" }, Sloupec(1));
            Assert.Equal("xylophone", Bunka(0, 2));
            // A beige cell marks a word that has no entry; its column then lists nearby dictionary
            // entries such as 'okno' instead of translations.
            Assert.Equal(Color.Beige, grid.Rows[0].Cells[2].Style.BackColor);
            Assert.Contains("okno", Sloupec(2));
            // A word that was found keeps its ordinary background.
            Assert.NotEqual(Color.Beige, grid.Rows[0].Cells[1].Style.BackColor);
        }

        [Fact]
        public void ClickOnACellBelowRowZeroSwapsItIntoRowZero() {
            VyberSlovnik();
            richUp.Text = "light";
            OK();
            string prvni = Bunka(0, 0), druhy = Bunka(1, 0);
            // 'light' has two translations whose order the test does not fix, so they are sorted
            // for the check while prvni and druhy keep the actual order.
            Assert.Equal(new[] { "lehký", "světlo" }, new[] { prvni, druhy }.OrderBy(s => s));

            // A column index of -1, the row header, must not swap anything.
            Volej(form, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(-1, 1));
            Assert.Equal(prvni, Bunka(0, 0));
            // Clicking column 0 in row 1 moves that candidate to row 0 and puts the former row-0
            // word in its place.
            Volej(form, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(0, 1));

            Assert.Equal(druhy, Bunka(0, 0));
            Assert.Equal(prvni, Bunka(1, 0));
        }

        [Fact]
        public void OkAgainAppendsRowZeroToTheLowerEditorAndGoesOnWithTheNextPhrase() {
            VyberSlovnik();
            richUp.Text = "The big dog, a cat.";
            OK();
            // The second OK appends row 0 of every column, each followed by a space, and then
            // selects the next phrase, starting at the comma.
            OK();
            Assert.Equal("ten velký pes ", richDown.Text);
            Assert.Equal(", a cat", richUp.SelectedText);
            // The comma gets its own column and passes through unchanged.
            Assert.Equal(new[] { ",", "jeden", "kočka" }, new[] { Bunka(0, 0), Bunka(0, 1), Bunka(0, 2) });
        }

        [Fact]
        public void TwoWordEntryFillsTheFirstOfItsColumnsAndOkWritesItOnce() {
            VyberSlovnik();
            richUp.Text = "Thank you, a cat.";
            OK();
            // A two-word entry fills only the first of its columns and leaves the second null, so
            // OK writes the translation once.
            Assert.Equal(new[] { "děkuji", null }, new[] { Bunka(0, 0), Bunka(0, 1) });
            OK();
            Assert.Equal("děkuji ", richDown.Text);
        }

        [Fact]
        public void ReverseTranslatesFromTheSecondLanguageToTheFirst() {
            // A reverse made before any dictionary is loaded still counts, as the title shows once
            // the dictionary is chosen.
            Klik(form, "btReverse_Click", "btReverse");
            VyberSlovnik();
            Assert.Equal("From czech to english", form.Text);
            Klik(form, "btReverse_Click", "btReverse");
            Assert.Equal("From english to czech", form.Text);
            Klik(form, "btReverse_Click", "btReverse");
            Assert.Equal("From czech to english", form.Text);

            richUp.Text = "malý pes";
            OK();
            // Reverse lookup can give several English words for one Czech word.
            Assert.Equal(new[] { "little", "small" }, Sloupec(0).OrderBy(s => s));
            Assert.Equal("dog", Bunka(0, 1));
        }

        [Fact]
        public void EveryEntryOfA1000WordDictionaryIsFoundInBothDirections() {
            string pismena = "abcdefghij", cesta = DocasnySoubor("");
            // Writes 1000 lines, one per three-letter combination, each paired with its reversed
            // string, e.g. 'abc' with 'cba'; a palindrome such as 'aba' maps to itself.
            File.WriteAllLines(cesta, from a in pismena from b in pismena from c in pismena select $"{a}{b}{c}\t{c}{b}{a}");
            clPomocna clp = Pole<clPomocna>(form, "_clp");
            // fillingLists is called on the helper object directly, bypassing the menu.
            Assert.True(clp.fillingLists(cesta));
            foreach (bool obracene in new[] { false, true }) {
                // The direction flag and the list searched are switched together, so each pass
                // looks up the side that list is keyed by.
                clp.gs_bPrelozDoAnglictiny = obracene;
                List<KeyValuePair<string, string>> seznam = obracene ? clp.gs_ListSortYourWords : clp.gs_ListSortStrangeWords;
                foreach (KeyValuePair<string, string> kv in seznam) {
                    string hledane = obracene ? kv.Value : kv.Key, preklad = obracene ? kv.Key : kv.Value;
                    // Each entry must give exactly its own partner and nothing more, so a lookup
                    // may not also return neighbouring three-letter entries.
                    Assert.True(((List<string>)Volej(form, "findFC", seznam, hledane)).SequenceEqual(new[] { preklad }), hledane + " not found");
                }
            }
        }

        [Fact]
        public void OkWithAnEmptyUpperEditorAsksForTextAndChangesNothing() {
            VyberSlovnik();
            Assert.Contains("Vložte text do horního editoru", OK());
            // No columns means the grid was never filled.
            Assert.Equal(0, grid.Columns.Count);
            Assert.Equal("", richDown.Text);
        }

        [Fact]
        public void OkBeforeADictionaryIsChosenAsksForOneAndChangesNothing() {
            richUp.Text = "The big dog.";
            Assert.Contains("Vyberte slovnik z menu Data", OK());
            Assert.Equal(0, grid.Columns.Count);
            Assert.Equal("", richDown.Text);
        }
    }
}

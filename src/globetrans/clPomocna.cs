/*
 * Holds translation state and the loaded dictionary; fillingLists parses a tab-separated file and
 * swaps in three new lists, leaving the old ones in place if the file cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace DataGird {
    // pomocna trida - stav prekladu a nacteny slovnik
    public class clPomocna {

        public string gs_sNazevLekce = "";           // nazev souboru vybraneho slovniku
        public bool gs_bPrelozDoAnglictiny = false;  // false: z prvniho jazyka nazvu souboru do druheho
        public bool gs_bRichHorniSelChang = false;
        public int gs_nKolikataVetaZriche = 0;
        /// <summary>
        /// Matches each run of text between punctuation marks, so "Hi, you." yields "Hi" and " you"
        /// with the leading space kept.
        /// </summary>
        public Regex gs_regexVety = new Regex(@"[^.,?!]+");
        public MatchCollection gs_MatchVety = null;
        public string[] gs_sPoleSlov = new string[] { };

        // Key: slovo prvniho jazyka nazvu souboru, Value: jeho preklad
        public List<KeyValuePair<string, string>> gs_ListSortStrangeWords = new List<KeyValuePair<string, string>>();      // serazeno podle Key
        public List<KeyValuePair<string, string>> gs_ListSortYourWords = new List<KeyValuePair<string, string>>();         // serazeno podle Value
        public List<KeyValuePair<string, string>> gs_ListSortStrangeDoubleWords = new List<KeyValuePair<string, string>>(); // Key o dvou slovech

        // nacte slovnik: jeden zaznam na radek, "slovo<TAB>preklad", UTF-8
        public bool fillingLists(string sPath) {
            List<string> listRadku = Form1.ReadTextFileLineByLineToListSt(sPath, 8);
            // Null means the read failed; returning here keeps the previous dictionary intact.
            if (listRadku == null) return false;

            List<KeyValuePair<string, string>> listSlov = new List<KeyValuePair<string, string>>();
            List<KeyValuePair<string, string>> listDvojslov = new List<KeyValuePair<string, string>>();
            foreach (string sRadek in listRadku) {
                if (sRadek == null) continue;
                string[] mSt = sRadek.Split('\t');
                // Lines with no tab or a blank first column are skipped; columns after the second
                // are ignored.
                if (mSt.Length < 2 || mSt[0].Trim().Length == 0) continue;
                KeyValuePair<string, string> kv = new KeyValuePair<string, string>(mSt[0].Trim(), mSt[1].Trim());
                listSlov.Add(kv);
                // Splits on single spaces, so "good morning" counts as two words but a doubled
                // space would not.
                if (kv.Key.Split(' ').Length == 2) listDvojslov.Add(kv);
            }

            gs_ListSortStrangeWords = listSlov;
            // Case-insensitive by the current culture; duplicate keys stay, and their order after
            // the sort is not fixed.
            gs_ListSortStrangeWords.Sort((a, b) => String.Compare(a.Key, b.Key, StringComparison.CurrentCultureIgnoreCase));
            // A separate copy, so sorting by Value does not reorder the key-sorted list.
            gs_ListSortYourWords = new List<KeyValuePair<string, string>>(listSlov);
            gs_ListSortYourWords.Sort((a, b) => String.Compare(a.Value, b.Value, StringComparison.CurrentCultureIgnoreCase));
            // Left in file order, not sorted.
            gs_ListSortStrangeDoubleWords = listDvojslov;
            return true;
        }
    }
}

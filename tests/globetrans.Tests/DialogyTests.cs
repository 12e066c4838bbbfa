/*
 * Runs the main window in situations that make it open a modal dialog, and checks that dialog's
 * type and texts as captured by ZachytDialog from the base class. Each test builds Form1 through
 * NovyForm1 with the window shown, so dialogs opened during construction or from a handler are
 * caught while the action is still running. Shared state that a test changes on disk or in the
 * process, the lang folder and the default web proxy, is restored in a finally block so later
 * tests see the original setup.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace DataGird.Tests {
    // FormException, FormAbout, FormInternetVystup
    public class DialogyTests : Pomoc {

        [Fact]
        public void StartWithoutLangFolderShowsFormExceptionThenTheMainWindow() {
            string lang = Path.Combine(Application.StartupPath, "lang"), odlozeny = lang + ".odlozeny";
            // Renaming the folder rather than deleting it lets the finally block put it back
            // unchanged, even when constructing the form throws.
            Directory.Move(lang, odlozeny);
            Form1 form = null;
            string dialog;
            try {
                // Form1 is created inside the captured action because the exception dialog is
                // expected to open during construction; form is assigned only if the constructor
                // returns.
                dialog = ZachytDialog(() => form = NovyForm1(true));
            } finally {
                Directory.Move(odlozeny, lang);
            }
            // The captured string begins with the dialog's type name, so StartsWith checks which
            // dialog opened.
            Assert.StartsWith("FormException", dialog);
            Assert.Contains("GetDirectoryFileToList", dialog);
            Assert.Contains("DirectoryNotFoundException", dialog);
            // After the exception dialog is closed the window must still be shown, so the start
            // has to continue past the missing folder.
            Assert.True(form.Visible);
        }

        [Fact]
        public void EnterInTheUpperEditorShowsTheDatabaseErrorAndTheWindowStays() {
            Form1 form = NovyForm1(true);
            // The handler is invoked by reflection with the upper editor as sender, as a real key
            // press would pass it.
            string dialog = ZachytDialog(() => Volej(form, "richUp_KeyDown", Pole<RichTextBox>(form, "richUp"), new KeyEventArgs(Keys.Enter)));
            Assert.Contains("Database Error: ", dialog);
            Assert.True(form.Visible);
        }

        [Fact]
        public void AboutShowsNameAndAssemblyVersionAtTheMainWindow() {
            Form1 form = NovyForm1(true);
            string dialog = ZachytDialog(() => Klik(form, "aboutToolStripMenuItem_Click", "aboutToolStripMenuItem"));
            // ZachytDialog writes the type name and then the dialog's Location, so matching the
            // main window's Location checks that the about box opens at that point.
            Assert.StartsWith("FormAbout " + form.Location, dialog);
            Assert.Contains("GlobeTrans", dialog);
            Assert.Contains(typeof(Form1).Assembly.GetName().Version.ToString(), dialog);
            Assert.Contains("license Freeware - data GNU-FDL", dialog);
        }

        [Fact]
        public void NewerVersionOnTheSiteShowsItsChangesAtStart() {
            // The loop below climbs parent folders from the startup folder until one contains
            // stubs, so the stub site is found wherever the build output sits.
            string stubs = Application.StartupPath;
            while (!Directory.Exists(Path.Combine(stubs, "stubs"))) stubs = Path.GetDirectoryName(stubs);
            // Output is redirected so that the first line the server prints can be read for its
            // port.
            Process server = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(stubs, "stubs", "author-site", "server.py") + "\"") {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            try {
                // Takes the digits after the first colon in the server's first output line; for
                // example, a line ending in ':8765' gives the port 8765.
                string port = Regex.Match(server.StandardOutput.ReadLine(), @":(\d+)").Groups[1].Value;
                // Sending default web requests through the local server as a proxy makes the
                // version check at start reach the stub.
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
                // Four lines in the layout JazykTests reads by index, with the version check
                // switched on.
                File.WriteAllLines(SettingsPath, new[] { "[lang]", "", "[checkNewVersion]", "True" });

                string dialog = ZachytDialog(() => NovyForm1(true));

                Assert.StartsWith("FormInternetVystup", dialog);
                Assert.Contains("Version 1.1.0.0: Dictionaries with two-word entries. Czech interface texts corrected.", dialog);
                Assert.Contains("http://author-site.example/download/globetrans.php", dialog);
            } finally {
                // Restores the proxy and stops the server even when an assertion fails, since both
                // would otherwise outlive the test.
                WebRequest.DefaultWebProxy = proxy;
                server.Kill();
            }
        }
    }
}

/*
 * Shared base for all test classes: it creates Form1 as the program does, reaches its non-public
 * fields and handlers by reflection, captures modal dialogs, and tracks forms and temporary files
 * for cleanup. xUnit makes a new instance for each test and calls Dispose afterwards, which
 * disposes every form made through NovyForm1 and deletes the temporary files and the settings
 * file. Parallel runs are turned off for the assembly because the tests share the startup folder,
 * the settings file, Form1's static fields and the process-wide proxy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataGird.Tests {
    // spolecny zaklad testu: Form1 tak, jak jej vytvari Program, jeho soukrome cleny a modalni dialogy
    public abstract class Pomoc : IDisposable {
        /// <summary>
        /// The settings path under the startup folder that tests read back; Dispose deletes it
        /// after every test.
        /// </summary>
        protected static readonly string SettingsPath = Path.Combine(Application.StartupPath, "set", "settings.dat");
        /// <summary>
        /// Paths handed out by DocasnySoubor; File.Delete does nothing for a path that was never
        /// created.
        /// </summary>
        protected readonly List<string> soubory = new List<string>();
        private readonly List<Form> formy = new List<Form>();

        // novy proces zacina s prazdnymi statickymi seznamy Form1
        protected Form1 NovyForm1(bool zobrazit = false) {
            // Form1 keeps these lists in static fields, so without fresh lists a second form in
            // the same process would see entries from earlier forms.
            foreach (string nazev in new[] { "_listOfLangFile", "_listLangSettContent", "_listSettings" }) {
                typeof(Form1).GetField(nazev, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new List<string>());
            }
            Form1 form = new Form1();
            formy.Add(form);
            if (zobrazit) form.Show();
            return form;
        }

        protected static T Pole<T>(object o, string nazev) {
            // Finds instance fields only, public or not, on the runtime type; a wrong name makes
            // GetField return null and the call throw.
            return (T)o.GetType().GetField(nazev, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        protected static void NastavPole(object o, string nazev, object hodnota) {
            o.GetType().GetField(nazev, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, hodnota);
        }

        protected static object Volej(object o, string metoda, params object[] args) {
            // Invoke wraps any exception thrown by the called method in a
            // TargetInvocationException.
            return o.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        // handler volany s jeho skutecnym odesilatelem, polem Form1
        protected static void Klik(Form1 form, string handler, string poleOdesilatele) {
            Volej(form, handler, Pole<object>(form, poleOdesilatele), EventArgs.Empty);
        }

        // spusti akci; modalni okno, ktere otevre, precte (typ a texty) a zavre; bez okna vraci null
        protected static string ZachytDialog(Action akce) {
            string zachyceno = null;
            // A WinForms timer ticks through the UI thread's message loop, which keeps running
            // while a modal dialog is shown, so a tick can fire before akce returns.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                // The last open form is taken as the newest; a non-modal one, such as the shown
                // main window, is skipped and the timer keeps polling.
                Form dialog = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                if (dialog == null || !dialog.Modal) return;
                timer.Stop();
                // If the dialog's type has a field of this name its value is added; otherwise only
                // the control texts follow.
                FieldInfo msg = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Result shape: the type name, a space, the Location such as {X=10,Y=20}, a colon,
                // then ' | ' before each control's text.
                zachyceno = dialog.GetType().Name + " " + dialog.Location + ": " + (msg != null ? msg.GetValue(dialog) : "") + Texty(dialog);
                // Closing the dialog ends its modal loop, so akce can go on and return.
                dialog.Close();
            };
            timer.Start();
            try {
                akce();
            } finally {
                // Stopped in finally so that this timer cannot close a dialog opened later by
                // another test.
                timer.Stop();
                timer.Dispose();
            }
            return zachyceno;
        }

        /// <summary>
        /// Recurses depth first, so a control's text comes before the texts of its children.
        /// </summary>
        private static string Texty(Control c) {
            string s = " | " + c.Text;
            foreach (Control d in c.Controls) s += Texty(d);
            return s;
        }

        protected string DocasnySoubor(string pripona) {
            // A GUID name keeps paths from clashing; the file itself is not created here.
            string cesta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + pripona);
            soubory.Add(cesta);
            return cesta;
        }

        public virtual void Dispose() {
            foreach (Form f in formy) f.Dispose();
            foreach (string s in soubory) File.Delete(s);
            File.Delete(SettingsPath);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Reader5.Tests
{
    /// <summary>
    /// Shared helpers: a UI thread for controls, a closer for the modal dialogs a job opens, and a
    /// temporary folder per test.
    /// </summary>
    internal static class Support
    {
        internal static Lang English => new Lang(Zasoby.loadXML("Reader5.Lang.lang_en.xml"));

        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "reader5-test-" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Runs the action on a single-threaded-apartment thread and rethrows its failure.</summary>
        internal static void Ui(Action action)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                try { action(); }
                catch (Exception e) { error = e; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(TimeSpan.FromMinutes(3))) throw new TimeoutException("UI action did not finish");
            if (error != null) throw new Exception("UI action failed", error);
        }

        /// <summary>
        /// While the action runs, each modal dialog that opens is handed to answer (which may fill it
        /// in and must close it), and the texts it showed are collected.
        /// </summary>
        internal static List<string> WithDialogs(Action action, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            HashSet<Form> known = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (known.Contains(f) || !f.Visible || !f.Modal) continue;
                    known.Add(f);
                    // A message box paints its text, so its string fields are read as well.
                    IEnumerable<string> fields = f.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f));
                    seen.Add(f.Text + "|" + string.Join("|", AllTexts(f).Concat(fields)));
                    if (answer != null) answer(f); else f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        internal static IEnumerable<string> AllTexts(Control c)
        {
            foreach (Control child in c.Controls)
            {
                if (!string.IsNullOrEmpty(child.Text)) yield return child.Text;
                foreach (string s in AllTexts(child)) yield return s;
            }
        }

        internal static IEnumerable<T> All<T>(Control c) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T t) yield return t;
                foreach (T s in All<T>(child)) yield return s;
            }
        }

        /// <summary>Pumps messages until the condition holds or the time runs out.</summary>
        internal static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }
    }
}

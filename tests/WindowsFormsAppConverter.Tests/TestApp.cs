/*
 * Builds a real Form1 in its own temp folder and shows it, so tests can drive its private fields
 * and methods by reflection. The logger's static Path is redirected into that folder, and a
 * WinForms synchronization context is installed, so async work posts back to the test thread.
 * Because that path and context are process-wide, parallel test runs are turned off for the
 * assembly. Wait pumps messages until a condition holds, and WithDialogs uses a timer to answer or
 * close modal dialogs while work runs. The Make methods write input files with PdfPig, and Dispose
 * closes the form, restores the previous context and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsFormsAppConverter.Tests
{
    // A real Form1, shown, driven through its private members, with PDFs made in a folder of its own.
    internal sealed class TestApp : IDisposable
    {
        /// <summary>
        /// Covers static and instance, public and non-public, so private members of Form1 are
        /// found; a misspelt name makes GetField or GetMethod return null and the next call throw.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        public readonly Form1 Form;
        public readonly string Folder;
        /// <summary>
        /// Captured before the constructor replaces it, so Dispose can put it back.
        /// </summary>
        private readonly SynchronizationContext _testContext = SynchronizationContext.Current;

        public TestApp()
        {
            Folder = Path.Combine(Path.GetTempPath(), "talbebex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            // A static property, so every later TestApp overwrites it for the whole process.
            typeof(Form1).Assembly.GetType("WindowsFormsAppConverter.logger").GetProperty("Path").SetValue(null, Path.Combine(Folder, "Logs"));
            // As under Application.Run: continuations and progress come back to this thread, in order.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new Form1();
            Form.WindowState = FormWindowState.Normal;
            Form.Show();
            // Lets the messages queued by Show run before a test starts.
            Application.DoEvents();
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Members).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            // Exceptions thrown inside the method arrive wrapped in TargetInvocationException.
            return typeof(Form1).GetMethod(name, Members).Invoke(Form, args);
        }

        public string Status
        {
            get { return Get<Label>("lblStatus").Text; }
        }

        public DataGridView Grid
        {
            get { return Get<DataGridView>("dataGridFiles"); }
        }

        public List<PdfItem> Items
        {
            get { return Get<List<PdfItem>>("_items"); }
        }

        public static void Click(Control control)
        {
            // OnClick raises the Click handlers directly, with no mouse input.
            typeof(Control).GetMethod("OnClick", Members).Invoke(control, new object[] { EventArgs.Empty });
        }

        public void Wait(Func<bool> done)
        {
            DateTime limit = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                Assert.True(DateTime.Now < limit, "timed out; status: " + Status);
                // Continuations are posted to this thread, so without pumping here an awaited task
                // would never finish; after 30 seconds the assert fails and shows the status.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public void Await(object task)
        {
            var t = (Task)task;
            Wait(() => t.IsCompleted);
            // Rethrows the task's own exception rather than an AggregateException.
            t.GetAwaiter().GetResult();
        }

        public void Add(params string[] paths)
        {
            // The cast is needed: a bare string[] would be taken as the params object[] itself,
            // passing each path as a separate argument.
            Await(Call("AddFilesAsync", (IEnumerable<string>)paths));
        }

        // Runs work while each modal dialog it opens is handed to the next step that takes it, else closed;
        // returns "caption: text" of every dialog closed that way.
        public List<string> WithDialogs(Func<object> work, params Func<Form, bool>[] steps)
        {
            var shown = new List<string>();
            int next = 0;
            Form closing = null;
            DateTime limit = DateTime.Now.AddSeconds(30);
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // The last visible modal form is the topmost dialog; one already told to close
                    // is skipped while its Close is pending.
                    Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                    if (top == null || top == closing)
                    {
                        return;
                    }

                    // A step returning false leaves the dialog open to be offered again on the
                    // next tick; after the limit, dialogs are only closed.
                    if (next < steps.Length && DateTime.Now < limit)
                    {
                        if (steps[next](top))
                        {
                            next++;
                        }

                        return;
                    }

                    shown.Add(Describe(top));
                    closing = top;
                    // Posted, so Close runs after this tick handler returns.
                    top.BeginInvoke(new Action(top.Close));
                };
                timer.Start();
                // Ticks fire only while messages are pumped, inside a dialog's modal loop or Wait.
                object result = work();
                if (result is Task)
                {
                    Await(result);
                }

                // If fewer dialogs appear than there are steps, this times out and fails.
                Wait(() => next == steps.Length);
            }

            return shown;
        }

        public static string Describe(Form dialog)
        {
            // Dialogs without this field give null, which concatenates as empty, so the result is
            // just "caption: ".
            object text = dialog.GetType().GetField("msgbox_text", Members)?.GetValue(dialog);
            return dialog.Text + ": " + text;
        }

        // A PDF of the given pages, each a list of (text, x, y) lines; no lines gives a page with only a drawing.
        public string MakePdf(string name, params string[][] pages)
        {
            var builder = new PdfDocumentBuilder();
            var font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (string[] lines in pages)
            {
                var page = builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
                if (lines.Length == 0)
                {
                    page.DrawRectangle(new PdfPoint(100, 100), 300, 200, 3);
                }

                for (int i = 0; i < lines.Length; i++)
                {
                    double x = 50;
                    foreach (string cell in lines[i].Split('|'))
                    {
                        page.AddText(cell, 11, new PdfPoint(x, 780 - (i * 16)), font);
                        x += 200;
                    }
                }
            }

            string path = Path.Combine(Folder, name);
            File.WriteAllBytes(path, builder.Build());
            return path;
        }

        // A PDF whose trailer asks for a password that nobody has.
        public string MakeLockedPdf(string name)
        {
            string path = MakePdf(name, new[] { "secret" });
            // Latin-1 maps each byte to one char and back, so the binary content survives the
            // string edit.
            Encoding latin1 = Encoding.GetEncoding(28591);
            string raw = latin1.GetString(File.ReadAllBytes(path));
            // Inserts a Standard-filter /Encrypt dictionary with 32-byte filler O and U values in
            // front of the trailer's /Root entry.
            raw = raw.Replace("/Root ", "/Encrypt << /Filter /Standard /V 1 /R 2 /O <" + new string('A', 64) + "> /U <" + new string('B', 64) + "> /P -4 >> /Root ");
            File.WriteAllBytes(path, latin1.GetBytes(raw));
            return path;
        }

        public string MakeTextFile(string name)
        {
            string path = Path.Combine(Folder, name);
            File.WriteAllText(path, "plain words, not a PDF");
            return path;
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            // Processes the messages left by closing the form before the context is swapped back.
            Application.DoEvents();
            SynchronizationContext.SetSynchronizationContext(_testContext);
            // Any failure to delete is ignored and leaves the folder behind.
            try { Directory.Delete(Folder, true); } catch { }
        }
    }
}

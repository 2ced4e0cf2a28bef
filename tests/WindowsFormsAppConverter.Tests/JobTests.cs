/*
 * Drives the converter window end to end, one user task a test, through a TestApp that builds PDFs
 * in its Folder, adds paths, and reads Status, Grid and Items. TestApp also reaches private
 * controls, fields and handlers by name. Modal windows are met by WithDialogs, which runs an
 * action while the given handlers answer the dialogs it opens, and returns the texts of message
 * boxes shown, read as caption, colon, body. Several tests also read the log the form writes to
 * Logs/PdfToText.log in the output folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsAppConverter.Tests
{
    // One test a job of shared/JOBS.md, through Form1 as Program starts it.
    public class JobTests
    {
        /// <summary>
        /// Each string array given to MakePdf is one page and each string one line, so TwoLines
        /// three times gives the three-page report.pdf counted below, while an empty array gives
        /// one page with no text.
        /// </summary>
        private static readonly string[] TwoLines = { "First line of text", "Second line" };

        [Fact]
        public void Start_OpensTitledWindowWithDefaultSettings()
        {
            using (var app = new TestApp())
            {
                // These are the defaults that new rows copy until changed; PerFileSettings below
                // relies on Continuous Text being the starting mode.
                Assert.Equal("TalbeBex PDF to Text Converter Tool", app.Form.Text);
                Assert.Equal("Ready", app.Status);
                Assert.Equal("Continuous Text", app.Get<ComboBox>("_cmbOutputMode").Text);
                Assert.Equal("UTF-8", app.Get<ComboBox>("_cmbEncoding").Text);
                Assert.Equal("Page Separator", app.Get<ComboBox>("_cmbPageBreakMode").Text);
                Assert.Equal("Rename Duplicate", app.Get<ComboBox>("_cmbDuplicateMode").Text);
                Assert.Equal("_text", app.Get<TextBox>("_txtSuffix").Text);
            }
        }

        [Fact]
        public void AddPdfs_FillsRowsAndCountsWhatIsSkipped()
        {
            using (var app = new TestApp())
            {
                string report = app.MakePdf("report.pdf", TwoLines, TwoLines, TwoLines);
                // The textless page is added but flagged image-only, while the locked PDF and a
                // text file renamed to .pdf are refused and only counted in the status.
                app.MakePdf("drawing.pdf", new string[0]);
                app.MakeLockedPdf("locked.pdf");
                File.Move(app.MakeTextFile("notes.txt"), Path.Combine(app.Folder, "notes.pdf"));

                app.Add(Directory.GetFiles(app.Folder));

                Assert.Equal("Added 2 PDF(s). 1 look image-only. 1 protected skipped. 1 unreadable skipped.", app.Status);
                // Rows are numbered from 1 and listed as drawing.pdf then report.pdf; the page
                // column shows 3 for the three TwoLines pages.
                Assert.Equal(
                    new[] { "1|drawing.pdf|1|Image-only / no OCR", "2|report.pdf|3|Ready" },
                    app.Grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|",
                        r.Cells["colIndex"].Value, r.Cells["colFileName"].Value, r.Cells["colPages"].Value, r.Cells["colStatus"].Value)));
                Assert.Equal(report, app.Grid.Rows[1].Cells["colPath"].Value);
                // After the first add, the output path holds the folder the files came from.
                Assert.Equal(app.Folder, app.Get<TextBox>("txtOutputPath").Text);

                // Adding a path already in the queue counts as a duplicate, not an addition, so
                // the queue stays at two.
                app.Add(report);
                Assert.Equal("Added 0 PDF(s). 1 duplicate skipped.", app.Status);
                Assert.Equal(2, app.Items.Count);
            }
        }

        [Fact]
        public void DropZone_SearchesFoldersAndIgnoresOtherFiles()
        {
            using (var app = new TestApp())
            {
                app.MakePdf("top.pdf", TwoLines);
                Directory.CreateDirectory(Path.Combine(app.Folder, "sub"));
                app.MakePdf(Path.Combine("sub", "nested.pdf"), TwoLines);
                string notes = app.MakeTextFile("notes.txt");

                // The drop carries a folder and a .txt; DragEnter offers Copy for this mix but
                // None for the .txt alone.
                var data = new DataObject(DataFormats.FileDrop, new[] { app.Folder, notes });
                var enter = new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                app.Call("PanelDropZone_DragEnter", null, enter);
                Assert.Equal(DragDropEffects.Copy, enter.Effect);
                var refused = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { notes }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);
                app.Call("PanelDropZone_DragEnter", null, refused);
                Assert.Equal(DragDropEffects.None, refused.Effect);

                app.Call("PanelDropZone_DragDrop", app.Get<Panel>("panelDropZone"), new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                // The drop finishes in the background, so the test waits for the Added status. The
                // nested PDF is found by searching subfolders, and notes.txt is passed over with
                // no skip count in the status.
                app.Wait(() => app.Status.StartsWith("Added"));

                Assert.Equal("Added 2 PDF(s).", app.Status);
                Assert.Equal(new[] { "nested.pdf", "top.pdf" }, app.Items.Select(i => i.FileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void RemoveLink_RemovesRowAndRenumbers()
        {
            using (var app = new TestApp())
            {
                app.Add(app.MakePdf("a.pdf", TwoLines), app.MakePdf("b.pdf", TwoLines));
                int removeColumn = app.Grid.Columns["colDelete"].Index;

                // Clicking the Remove cell of row 0 drops a.pdf. b.pdf then moves to index 1, both
                // in Items and in the grid's index cell, which holds text, and its link cell still
                // reads Remove.
                app.Call("DataGridFiles_CellContentClick", app.Grid, new DataGridViewCellEventArgs(removeColumn, 0));

                Assert.Equal("File removed from list.", app.Status);
                Assert.Equal("b.pdf", app.Items.Single().FileName);
                Assert.Equal(1, app.Items[0].Index);
                Assert.Equal("1", app.Grid.Rows[0].Cells["colIndex"].Value);
                Assert.Equal("Remove", app.Grid.Rows[0].Cells["colDelete"].FormattedValue);
            }
        }

        [Fact]
        public void ClearQueue_EmptiesTheListFromButtonAndMenu()
        {
            using (var app = new TestApp())
            {
                string pdf = app.MakePdf("a.pdf", TwoLines);
                app.Add(pdf);
                // The bottom button and the lblClearList link both clear the queue; the file is
                // added again in between so the second path has something to clear.
                app.Get<Button>("btnClearListBottom").PerformClick();
                Assert.Empty(app.Items);
                Assert.Equal(0, app.Grid.Rows.Count);
                Assert.Equal("List cleared.", app.Status);

                app.Add(pdf);
                Assert.Single(app.Items);
                TestApp.Click(app.Get<Label>("lblClearList"));
                Assert.Empty(app.Items);
                Assert.Equal(0, app.Grid.Rows.Count);
            }
        }

        [Fact]
        public void BrowseOutput_SetsFolderAndMovesLog()
        {
            using (var app = new TestApp())
            {
                string output = Directory.CreateDirectory(Path.Combine(app.Folder, "out")).FullName;
                // The dialog is accepted unchanged, so the chosen folder is the one typed in; from
                // then on the log is written to Logs/PdfToText.log under it.
                app.Get<TextBox>("txtOutputPath").Text = output;

                app.WithDialogs(
                    () => { app.Get<Button>("btnBrowsePath").PerformClick(); return null; },
                    dialog => { dialog.AcceptButton.PerformClick(); return true; });

                Assert.Equal("Output folder set: " + output, app.Status);
                string log = Path.Combine(output, "Logs", "PdfToText.log");
                Assert.Contains("Output folder selected: " + output, File.ReadAllText(log));
            }
        }
    
        [Fact]
        public void PerFileSettings_StayWithTheirRowAndEmptyQueueSetsDefaults()
        {
            using (var app = new TestApp())
            {
                app.Add(app.MakePdf("a.pdf", TwoLines), app.MakePdf("b.pdf", TwoLines));
                var outputMode = app.Get<ComboBox>("_cmbOutputMode");

                // Making a row's cell current loads that row's settings into the controls. A
                // control change is then saved to that row only, with a status naming its file.
                app.Grid.CurrentCell = app.Grid.Rows[0].Cells["colFileName"];
                outputMode.SelectedIndex = 1;
                Assert.Equal("Settings updated for a.pdf.", app.Status);

                app.Grid.CurrentCell = app.Grid.Rows[1].Cells["colFileName"];
                Assert.Equal("Continuous Text", outputMode.Text);
                // The range typed while row 1 is current is stored on b.pdf alone, so row 0 shows
                // an empty range when reselected.
                app.Get<TextBox>("_txtPageRange").Text = "2-3";

                app.Grid.CurrentCell = app.Grid.Rows[0].Cells["colFileName"];
                Assert.Equal("Layout Text", outputMode.Text);
                Assert.Equal("", app.Get<TextBox>("_txtPageRange").Text);
                Assert.Equal(TextOutputMode.LayoutText, app.Items[0].Settings.OutputMode);
                Assert.Equal(TextOutputMode.ContinuousText, app.Items[1].Settings.OutputMode);
                Assert.Equal("2-3", app.Items[1].Settings.PageRangeText);

                // With the queue empty, control changes update the defaults, which the next added
                // file copies: encoding index 1 becomes Unicode and one file per page is on.
                app.Get<Button>("btnClearListBottom").PerformClick();
                app.Get<ComboBox>("_cmbEncoding").SelectedIndex = 1;
                app.Get<CheckBox>("chkPageWiseText").Checked = true;
                Assert.Equal("Default file settings updated.", app.Status);
                app.Add(app.MakePdf("c.pdf", TwoLines));
                Assert.Equal("Unicode", app.Items[0].Settings.EncodingName);
                Assert.True(app.Items[0].Settings.OneTextFilePerPage);
            }
        }

        [Fact]
        public void Convert_WritesFirstPageUnderDemoLimitsAndSummarises()
        {
            using (var app = new TestApp())
            {
                // The PDF has two pages, but the demo writes only the first selected page, under
                // the default separator header.
                app.Add(app.MakePdf("report.pdf", new[] { "Alpha page one" }, new[] { "Beta page two" }));

                // shown holds the demo notice first and the completion summary second, with no
                // other message.
                var shown = app.WithDialogs(() => app.Call("ConvertToTextAsync"));

                Assert.StartsWith("Demo Version: Demo version:", shown[0]);
                Assert.StartsWith("Done: Conversion completed.", shown[1]);
                Assert.Contains("- TXT outputs: 1", shown[1]);
                Assert.Equal(2, shown.Count);
                Assert.Equal("Completed: 1 TXT file(s) created.", app.Status);
                var progress = app.Get<ProgressBar>("progressConvert");
                Assert.Equal(progress.Maximum, progress.Value);
                // The output name is the PDF name plus the default _text suffix, in the PDF's
                // folder, and the text has no trailing line break.
                Assert.Equal("---- Page 1 ----" + Environment.NewLine + Environment.NewLine + "Alpha page one",
                    File.ReadAllText(Path.Combine(app.Folder, "report_text.txt")));
            }
        }

        [Fact]
        public void Cancel_StopsTheRunningConversion()
        {
            using (var app = new TestApp())
            {
                // Five PDFs added by folder give the run enough files to be stopped partway.
                for (int i = 1; i <= 5; i++)
                {
                    app.MakePdf("doc" + i + ".pdf", TwoLines);
                }

                app.Add(app.Folder);
                var convert = app.Get<Button>("btnConvert");
                string textWhileConverting = null;

                var shown = app.WithDialogs(() =>
                {
                    // While the run is going, the Convert button reads Cancel and a second click
                    // on it cancels; the pending run is handed back to WithDialogs, as in every
                    // convert call.
                    object run = app.Call("ConvertToTextAsync");
                    textWhileConverting = convert.Text;
                    convert.PerformClick();
                    return run;
                });

                Assert.Equal("Cancel", textWhileConverting);
                Assert.Equal("Cancelled: Conversion cancelled.", shown.Last());
                Assert.Equal("Conversion cancelled.", app.Status);
                Assert.Equal("Convert to TXT", convert.Text);
                // Fewer than five .txt files proves the run stopped before the end.
                Assert.True(Directory.GetFiles(app.Folder, "*.txt").Length < 5);

                // Cancelled while the last PDF is open: the worker waits at its log line until the cancel is in.
                app.Call("ClearFileList");
                app.Add(app.MakePdf("last.pdf", TwoLines));
                // The logger's private static _sync object is the lock its writes take; holding it
                // here stalls the worker at its next log line.
                object logLock = typeof(Form1).Assembly.GetType("WindowsFormsAppConverter.logger").GetField("_sync", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                shown = app.WithDialogs(() =>
                {
                    Monitor.Enter(logLock);
                    object run = app.Call("ConvertToTextAsync");
                    // Waiting 1.5 seconds on this thread lets the worker reach that line before
                    // the cancel click. The lock is released only after the click, so the worker
                    // resumes with the cancel already set.
                    DateTime opened = DateTime.Now.AddSeconds(1.5);
                    app.Wait(() => DateTime.Now > opened);
                    convert.PerformClick();
                    Monitor.Exit(logLock);
                    return run;
                });

                Assert.Equal("Cancelled: Conversion cancelled.", shown.Last());
                // A cancel that lands while the PDF is open must end as a cancellation, with no
                // conversion error in the log.
                Assert.DoesNotContain("Conversion error", File.ReadAllText(Path.Combine(app.Folder, "Logs", "PdfToText.log")));
            }
        }

        [Fact]
        public void BuyNowAndUserGuide_OpenVendorPagesOrSayWhy()
        {
            // Mono here has no shell handler for web addresses, so each link says why it could not open.
            using (var app = new TestApp())
            {
                // Each failed link shows one error message, so two clicks give exactly two.
                var shown = app.WithDialogs(() =>
                {
                    TestApp.Click(app.Get<Label>("lblBuyNow"));
                    TestApp.Click(app.Get<Label>("lblUserGuide"));
                    return null;
                });

                Assert.Equal(2, shown.Count);
                Assert.All(shown, text => Assert.StartsWith("Error: Unable to open link.\n\n", text));
            }
        }

        [Fact]
        public void Activate_RefusesEveryKeyAndStaysDemo()
        {
            using (var app = new TestApp())
            {
                // Handlers go in order. First an empty key is typed and Activate clicked, giving
                // the enter-a-key warning. Then a made-up key is refused. Last, the activation
                // window itself, whose description has an empty body, is closed. Because every
                // message is closed by a handler, shown is expected to be empty.
                var shown = app.WithDialogs(
                    () => { TestApp.Click(app.Get<Label>("lblActivate")); return null; },
                    dialog => Type(dialog, ""),
                    dialog => Close(dialog, "Activate: Please enter a license key."),
                    dialog => Type(dialog, "ABCD-EFGH-1234-5678"),
                    dialog => Close(dialog, "Activate: The license key was not accepted."),
                    dialog => Close(dialog, "Activate TalbeBex PDF to Text Converter Tool: "));

                Assert.Empty(shown);
                // Refused keys leave the private demo flag set.
                Assert.True(app.Get<bool>("_isDemoVersion"));
            }
        }

        [Fact]
        public void About_ShowsProductVersionAndDemoState()
        {
            using (var app = new TestApp())
            {
                string[] labels = null;
                app.WithDialogs(
                    () => { TestApp.Click(app.Get<Label>("lblAbout")); return null; },
                    dialog =>
                    {
                        // Labels are read in control order: product, Version plus the assembly's
                        // informational version, and the demo state.
                        labels = dialog.Controls.OfType<Label>().Select(l => l.Text).ToArray();
                        return Close(dialog, "About: ");
                    });

                Assert.Equal(new[] { "TalbeBex PDF to Text Converter Tool", "Version " + typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, "Demo version" }, labels);
            }
        }

        [Fact]
        public void Log_WritesATimestampedLineForEachStep()
        {
            using (var app = new TestApp())
            {
                // One readable PDF and a text file named broken.pdf give a skip line and a summary
                // line, then clearing adds a fourth line after the start line.
                app.Add(app.MakePdf("a.pdf", TwoLines), app.MakeTextFile("broken.pdf"));
                app.Get<Button>("btnClearListBottom").PerformClick();

                string[] lines = File.ReadAllLines(Path.Combine(app.Folder, "Logs", "PdfToText.log"));

                // yyyy-MM-dd HH:mm:ss is 19 characters, followed by two spaces, so each message
                // starts at index 21, which the Substring calls below rely on. The first line is
                // written when the window starts, before any file is added.
                Assert.All(lines, line => Assert.Matches(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}  \S", line));
                Assert.Equal("PDF to Text started.", lines[0].Substring(21));
                Assert.StartsWith("Skipped unreadable PDF during add: " + Path.Combine(app.Folder, "broken.pdf"), lines[1].Substring(21));
                Assert.Equal("Add files complete. Added=1, ImageOnlyLikely=0, SkippedDup=0, SkippedInvalid=1, SkippedProtected=0", lines[2].Substring(21));
                Assert.Equal("List cleared.", lines[3].Substring(21));
            }
        }

        /// <summary>
        /// Leaves any window other than Form5 alone and returns false. On Form5 it fills the one
        /// text box and queues the Activate click with BeginInvoke, so the click runs after this
        /// handler returns rather than inside it.
        /// </summary>
        private static bool Type(Form dialog, string key)
        {
            if (!(dialog is Form5))
            {
                return false;
            }

            dialog.Controls.OfType<TextBox>().Single().Text = key;
            dialog.BeginInvoke(new Action(dialog.Controls.OfType<Button>().First(b => b.Text == "Activate").PerformClick));
            return true;
        }

        /// <summary>
        /// Closes the window only when its description, caption then colon then body, matches
        /// exactly; otherwise it returns false and leaves it open. The close is queued like the
        /// click in Type.
        /// </summary>
        private static bool Close(Form dialog, string expected)
        {
            if (TestApp.Describe(dialog) != expected)
            {
                return false;
            }

            dialog.BeginInvoke(new Action(dialog.Close));
            return true;
        }
    }
}

/*
 * Main window of a batch PDF-to-text tool. It gathers PDF paths from a file dialog or from
 * drag-and-drop, and probes each file on a worker thread with Syncfusion's PdfLoadedDocument.
 * Accepted files go into both the _items list and the grid, and each grid row's Tag points at its
 * PdfItem. The _isConverting flag controls the flow: while it is set, new adds are ignored and the
 * Convert button cancels through _convertCts instead of starting another run. Licensing state is
 * read at startup and again after the activation dialog closes, and is kept in _isDemoVersion.
 * Every logger call is wrapped in a catch-all, so a logging failure is swallowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Syncfusion.Pdf.Parsing;

namespace WindowsFormsAppConverter
{
    public partial class Form1 : Form
    {
        private const string ProductUrl = "https://www.converter-vendor.example/pdf-to-text-converter-tool.html";
        private const string UserGuideUrl = "https://www.converter-vendor.example/pdf-to-text-converter-tool-working-guide.pdf";

        /// <summary>
        /// Demo caps: at most 5 files, 1 page per file and 5 pages per run, with 2000 characters
        /// per page.
        /// </summary>
        private const int DemoMaxFilesPerRun = 5;
        private const int DemoMaxPagesPerFile = 1;
        private const int DemoMaxPagesPerRun = 5;
        private const int DemoMaxCharactersPerPage = 2000;
        /// <summary>
        /// 500 × 1024 × 1024 = 524,288,000 bytes (500 MiB) for a 32-bit process; the 64-bit value
        /// below works out to 2048 MiB (2 GiB).
        /// </summary>
        private const long LargeJobThreshold32BitBytes = 500L * 1024L * 1024L;
        private const long LargeJobThreshold64BitBytes = 2048L * 1024L * 1024L;
        /// <summary>
        /// Page-count counterparts of the byte thresholds above: 5000 pages for 32-bit and 15000
        /// pages for 64-bit.
        /// </summary>
        private const int LargeJobThreshold32BitPages = 5000;
        private const int LargeJobThreshold64BitPages = 15000;
        private const bool ExtractWithLayout = true;
        private const bool SkipScannedImagePdfs = true;
        private const bool IncludeReportHeader = true;
        private const bool IncludePageSeparators = true;
        private const bool IncludeFooterSummary = true;
        private const bool ReflowParagraphsForReadability = true;
        private const int MaxBlankLinesInARow = 1;
        /// <summary>
        /// Number of pages HasSelectableTextBySampling is given when a file reports no used fonts
        /// during the add scan.
        /// </summary>
        private const int PrecheckSamplePages = 3;
        private const string NoTextPageMessage = "[No extractable text found on this page. This page may be scanned or image-based.]";
        private const string NoTextPlaceholder = "[[No selectable text found on this page (likely scanned/image-only).]]";
        private const string NoTextDocumentMessage = "No extractable text found. This PDF may be scanned or image-based. OCR is not included in this tool.";
        private const string DemoTruncationPlaceholder = "[[Demo output truncated on this page. Activate TalbeBex to export the full text.]]";
        private const bool IncludeSha256WhenReasonable = true;
        /// <summary>
        /// SHA-256 size limits: 200 MiB (209,715,200 bytes) for one file and 900 MiB for the whole
        /// run.
        /// </summary>
        private const long Sha256MaxFileBytes = 200L * 1024L * 1024L;
        private const long Sha256MaxTotalBytes = 900L * 1024L * 1024L;
        /// <summary>
        /// Progress bar scale value of 1000, paired with a 50,000-page threshold.
        /// </summary>
        private const int ProgressScaledMax = 1000;
        private const int ProgressScaleThresholdPages = 50000;
        private const int HeaderKeyPad = 15;
        private const bool CreateSubFolderPerPdf = false;

        /// <summary>
        /// True while a conversion is running; AddFilesAsync returns early and BtnConvert_Click
        /// switches to cancelling while it is set.
        /// </summary>
        private bool _isConverting;
        /// <summary>
        /// Source whose Cancel is requested when Convert is clicked during a run; the
        /// null-conditional call tolerates it being unset.
        /// </summary>
        private CancellationTokenSource _convertCts;
        private bool _isLoadingItemSettings;
        private ConversionSettings _defaultFileSettings;
        /// <summary>
        /// Item whose settings the editor currently shows; ClearFileList resets it to null before
        /// loading the defaults.
        /// </summary>
        private PdfItem _editorBoundItem;

        private IContainer components;
        private Panel panelTopNav;
        private TabControl tabControlNav;
        private TabPage tabFile;
        private Label lblClearList;
        private Panel panelSep1;
        private Label lblAddPdf;
        private TabPage tabBuy;
        private Label lblActivate;
        private Panel panelSep3;
        private Label lblBuyNow;
        private TabPage tabHelp;
        private Label lblAbout;
        private Panel panelSep4;
        private Label lblUserGuide;
        private Panel panelStatus;
        private Label lblStatus;
        private Panel panelBottom;
        private Panel panelBottomInner;
        private Button btnConvert;
        private Button btnClearListBottom;
        private Button btnBrowsePath;
        private Panel panelPathBorder;
        private Panel panelPathBackground;
        private TextBox txtOutputPath;
        private Label lblPath;
        private Panel panelRight;
        private ProgressBar progressConvert;
        private TableLayoutPanel _contentLayout;
        private Panel _settingsHost;
        private TableLayoutPanel settingsRootLayout;
        private Label lblImageOnlyNote;
        private GroupBox groupOutput;
        private TableLayoutPanel outputLayout;
        private CheckBox chkPageWiseText;
        private CheckBox _chkRemoveHeaders;
        private ComboBox _cmbDuplicateMode;
        private Label lblDuplicateMode;
        private TextBox _txtSuffix;
        private Label lblSuffix;
        private GroupBox groupPages;
        private TableLayoutPanel pagesLayout;
        private Label lblPageRangeNote;
        private TextBox _txtPageRange;
        private Label lblPageRange;
        private GroupBox groupExtraction;
        private TableLayoutPanel extractionLayout;
        private Label lblExtractionNote;
        private ComboBox _cmbPageBreakMode;
        private Label lblPageBreaks;
        private ComboBox _cmbEncoding;
        private Label lblEncoding;
        private ComboBox _cmbOutputMode;
        private Label lblOutputMode;
        private Label settingsIntro;
        private Label settingsTitle;
        private TableLayoutPanel tableLayoutRight;
        private Panel queueCard;
        private DataGridView dataGridFiles;
        private Panel queueTopPanel;
        private Label queueNote;
        private Label queueTitle;
        private Panel panelDropZone;
        private TableLayoutPanel dropRootLayout;
        private TableLayoutPanel dropCenterLayout;
        private Button btnAddFilesBig;
        private Label lblDropHint;
        private Label lblDropIcon;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colFileName;
        private DataGridViewTextBoxColumn colPages;
        private DataGridViewTextBoxColumn colStatus;
        private DataGridViewTextBoxColumn colSize;
        private DataGridViewTextBoxColumn colPath;
        private DataGridViewLinkColumn colDelete;

        /// <summary>
        /// Starts true, so the form stays in demo mode in the designer, where the constructor
        /// returns before reading the license.
        /// </summary>
        private bool _isDemoVersion = true;
        /// <summary>
        /// Parallel to the grid rows; each row's Tag holds the same PdfItem instance, which is how
        /// a deletion removes the matching entry.
        /// </summary>
        private readonly List<PdfItem> _items = new List<PdfItem>();

        public Form1()
        {
            this.InitializeComponent();
            this.InitializeEnhancedUi();
            Text = "TalbeBex PDF to Text Converter Tool";
            btnConvert.Text = "Convert to TXT";
            btnAddFilesBig.Text = "Browse PDFs";
            lblDropHint.Text = "Drop PDF files here to extract embedded text in batch.";
            lblStatus.Text = "Ready";

            // In the Visual Studio designer the constructor stops here, so licensing, logging and
            // event wiring run only in the real application.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            // Demo mode applies unless a license object exists and is not flagged as demo; a null
            // licensing interface also means demo.
            _isDemoVersion = TLLIntegration.LicensingInterface?.MyLicense == null || TLLIntegration.LicensingInterface.MyLicense.IsDemo;
            try { logger.WriteLog("PDF to Text started."); } catch { }

            btnAddFilesBig.Click += BtnAddFilesBig_Click;
            btnClearListBottom.Click += (s, e) => ClearFileList();
            btnBrowsePath.Click += BtnBrowsePath_Click;
            btnConvert.Click += BtnConvert_Click;
            lblAddPdf.Click += BtnAddFilesBig_Click;
            lblClearList.Click += (s, e) => ClearFileList();
            lblBuyNow.Click += (s, e) => OpenUrl(ProductUrl);
            lblActivate.Click += LblActivate_Click;
            lblUserGuide.Click += (s, e) => OpenUrl(UserGuideUrl);
            lblAbout.Click += (s, e) => ShowAbout();

            panelDropZone.DragEnter += PanelDropZone_DragEnter;
            panelDropZone.DragDrop += PanelDropZone_DragDrop;
            dataGridFiles.CellContentClick += DataGridFiles_CellContentClick;
            // Swallows grid data errors so a bad cell value does not raise the default
            // DataGridView error dialog.
            dataGridFiles.DataError += (s, e) => e.ThrowException = false;
            progressConvert.Value = 0;
        }

        private async void BtnAddFilesBig_Click(object sender, EventArgs e)
        {
            await AddFilesFromDialogAsync();
        }

        private void BtnBrowsePath_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.Description = "Select folder to save TXT files";

                // The current path is used as the dialog's starting folder only if it names an
                // existing directory; otherwise the dialog opens at its default.
                if (!string.IsNullOrWhiteSpace(txtOutputPath.Text) && Directory.Exists(txtOutputPath.Text))
                {
                    fbd.SelectedPath = txtOutputPath.Text;
                }

                if (fbd.ShowDialog(this) == DialogResult.OK)
                {
                    txtOutputPath.Text = fbd.SelectedPath;
                    lblStatus.Text = "Output folder set: " + txtOutputPath.Text;
                    try
                    {
                        // Moves logging to a location derived from the chosen output folder; any
                        // failure here is ignored and the folder choice still stands.
                        logger.Path = GetLogDirectory(fbd.SelectedPath);
                        logger.WriteLog("Output folder selected: " + fbd.SelectedPath + ", LogFile=" + logger.GetLogFilePath());
                    }
                    catch
                    {
                    }
                }
            }
        }

        private async void BtnConvert_Click(object sender, EventArgs e)
        {
            // A second click during a run acts as Cancel rather than starting a new conversion.
            if (_isConverting)
            {
                _convertCts?.Cancel();
                lblStatus.Text = "Cancelling after the current page finishes...";
                return;
            }

            await ConvertToTextAsync();
        }

        private void PanelDropZone_DragEnter(object sender, DragEventArgs e)
        {
            // The effect is left unset unless every check passes, so Windows refuses a drop that
            // CanAcceptDroppedPaths rejects.
            if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var droppedFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (CanAcceptDroppedPaths(droppedFiles))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private async void PanelDropZone_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data != null && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                await AddFilesAsync(files);
            }
        }

        private void OpenUrl(string url)
        {
            try
            {
                // UseShellExecute makes the shell open the link with the default handler instead
                // of treating it as an executable path.
                Process.Start(new ProcessStartInfo
                {
                    FileName = url,
                    UseShellExecute = true
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open link.\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LblActivate_Click(object sender, EventArgs e)
        {
            try
            {
                using (Form5 dlg = new Form5())
                {
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    dlg.ShowDialog(this);
                }

                // Re-reads the license after the dialog closes, so an activation made in it takes
                // effect without a restart.
                _isDemoVersion = TLLIntegration.LicensingInterface?.MyLicense == null || TLLIntegration.LicensingInterface.MyLicense.IsDemo;
                try { logger.WriteLog("Activation closed."); } catch { }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open activation window.\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ShowAbout()
        {
            try
            {
                using (Form4 dlg = new Form4())
                {
                    dlg.StartPosition = FormStartPosition.CenterParent;
                    dlg.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Unable to open About window.\n\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async Task AddFilesFromDialogAsync()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Select PDF files to convert to TEXT";
                dlg.Filter = "PDF Files (*.pdf)|*.pdf";
                dlg.Multiselect = true;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    await AddFilesAsync(dlg.FileNames);
                }
            }
        }

        private async Task AddFilesAsync(IEnumerable<string> paths)
        {
            // Adds are ignored while converting, so the list cannot change under a running job.
            if (_isConverting) return;

            // ExpandInputPaths turns the raw dialog or drop paths into the PDF list; if it comes
            // back empty, the UI is left untouched.
            var pathList = ExpandInputPaths(paths);
            if (pathList.Count == 0)
            {
                lblStatus.Text = "No PDF files found in the selected input.";
                return;
            }

            // Add and Convert are disabled for the scan; the finally block below enables both
            // again even if the scan throws.
            btnAddFilesBig.Enabled = false;
            btnConvert.Enabled = false;
            Cursor = Cursors.WaitCursor;
            lblStatus.Text = "Reading PDF files...";

            try
            {
                // The existing paths are copied on the UI thread before Task.Run, so the worker
                // loop never reads _items. The comparison ignores case, so "C:\A.pdf" and
                // "c:\a.pdf" count as one file.
                var existingPaths = new HashSet<string>(
                    _items.Select(i => i.FullPath).Where(p => !string.IsNullOrWhiteSpace(p)),
                    StringComparer.OrdinalIgnoreCase);

                // The Progress object is built on the UI thread and captures its context, so the
                // status-label lambda runs on the UI thread even though Report is called from the
                // worker.
                IProgress<AddProgressInfo> progress = new Progress<AddProgressInfo>(info =>
                {
                    lblStatus.Text = string.Format("Scanning {0}/{1}: {2}", info.Current, info.Total, info.FileName);
                });

                var result = await Task.Run(() =>
                {
                    var temp = new AddFilesResult();
                    // Catches duplicates within the same selection; a path is added to it only
                    // after its PDF opened successfully.
                    var batchPaths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

                    for (int i = 0; i < pathList.Count; i++)
                    {
                        string path = pathList[i];
                        string fileName = Path.GetFileName(path);

                        try
                        {
                            if (existingPaths.Contains(path) || batchPaths.Contains(path))
                            {
                                temp.SkippedDuplicates++;
                                continue;
                            }

                            var info = new FileInfo(path);
                            long sizeBytes = info.Length;

                            // FileShare.ReadWrite lets the probe open a PDF that another process
                            // still holds open for writing.
                            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            using (var pdfDoc = new PdfLoadedDocument(fs))
                            {
                                TryEnableMemoryOptimization(pdfDoc);
                                int pages = pdfDoc.Pages.Count;
                                int fonts = TryGetUsedFontsCount(pdfDoc);
                                // Short-circuits: page sampling runs only when the font count is
                                // 0. Any used font marks the file as having text without sampling.
                                bool hasSelectableText = fonts > 0 || HasSelectableTextBySampling(pdfDoc, PrecheckSamplePages);

                                // The continue inside the using blocks still disposes the stream
                                // and document, and the finally still reports progress.
                                if (pages <= 0)
                                {
                                    temp.SkippedInvalid++;
                                    continue;
                                }

                                bool imageOnlyLikely = !hasSelectableText;
                                if (imageOnlyLikely) temp.ImageOnlyLikely++;

                                temp.NewItems.Add(new PdfItem
                                {
                                    FileName = fileName,
                                    Pages = pages,
                                    SizeBytes = sizeBytes,
                                    FullPath = path,
                                    UsedFontsCount = fonts,
                                    HasSelectableTextLikely = hasSelectableText,
                                    IsImageOnlyLikely = imageOnlyLikely,
                                    StatusText = imageOnlyLikely ? "Image-only / no OCR" : "Ready",
                                    Settings = GetDefaultFileSettings()
                                });

                                batchPaths.Add(path);
                            }
                        }
                        catch (Exception ex) when (IsPasswordProtectedPdfException(ex))
                        {
                            temp.SkippedProtected++;
                            try { logger.WriteLog("Skipped protected PDF during add: " + path); } catch { }
                        }
                        catch (Exception ex)
                        {
                            temp.SkippedInvalid++;
                            try { logger.WriteLog("Skipped unreadable PDF during add: " + path + " => " + ex.Message); } catch { }
                        }
                        finally
                        {
                            // Runs for every path, including duplicates and failures, so the label
                            // always counts up to the total (e.g. 3 paths with 1 duplicate still
                            // reach 3/3).
                            progress.Report(new AddProgressInfo { Current = i + 1, Total = pathList.Count, FileName = fileName });
                        }
                    }

                    return temp;
                });

                // An add that ended while this one was scanning may already hold some of these files.
                result.SkippedDuplicates += result.NewItems.RemoveAll(n => _items.Any(x => string.Equals(x.FullPath, n.FullPath, StringComparison.OrdinalIgnoreCase)));
                // Recounted after the removal above, so the image-only figure in the status text
                // matches only the items actually added.
                result.ImageOnlyLikely = result.NewItems.Count(n => n.IsImageOnlyLikely);

                // Layout is suspended while rows are appended, then resumed once after the loop.
                dataGridFiles.SuspendLayout();
                foreach (var item in result.NewItems)
                {
                    // Indexes are 1-based and continue after the existing items: with 4 items
                    // already listed, the first new one gets 5.
                    item.Index = _items.Count + 1;
                    _items.Add(item);
                    AddRowToGrid(item);
                }
                dataGridFiles.ResumeLayout();

                EnsureGridSelection();

                // The output folder defaults to the directory of the first newly added file, but
                // only when the box is still empty.
                if (result.NewItems.Count > 0 && string.IsNullOrWhiteSpace(txtOutputPath.Text))
                {
                    txtOutputPath.Text = Path.GetDirectoryName(result.NewItems[0].FullPath) ?? string.Empty;
                }

                // Each skip category appears only when its count is non-zero, e.g. "Added 3
                // PDF(s). 1 protected skipped."
                lblStatus.Text =
                    string.Format("Added {0} PDF(s).", result.NewItems.Count) +
                    (result.ImageOnlyLikely > 0 ? string.Format(" {0} look image-only.", result.ImageOnlyLikely) : string.Empty) +
                    (result.SkippedProtected > 0 ? string.Format(" {0} protected skipped.", result.SkippedProtected) : string.Empty) +
                    (result.SkippedInvalid > 0 ? string.Format(" {0} unreadable skipped.", result.SkippedInvalid) : string.Empty) +
                    (result.SkippedDuplicates > 0 ? string.Format(" {0} duplicate skipped.", result.SkippedDuplicates) : string.Empty);

                try
                {
                    logger.WriteLog(
                        string.Format("Add files complete. Added={0}, ImageOnlyLikely={1}, ", result.NewItems.Count, result.ImageOnlyLikely) +
                        string.Format("SkippedDup={0}, SkippedInvalid={1}, SkippedProtected={2}",
                            result.SkippedDuplicates, result.SkippedInvalid, result.SkippedProtected));
                }
                catch
                {
                }
            }
            finally
            {
                Cursor = Cursors.Default;
                btnAddFilesBig.Enabled = true;
                btnConvert.Enabled = true;
            }
        }

        private void AddRowToGrid(PdfItem item)
        {
            // Rows are added and filled cell by cell; the Tag links the row back to its PdfItem
            // for deletion and renumbering.
            int rowIndex = dataGridFiles.Rows.Add();
            var row = dataGridFiles.Rows[rowIndex];
            row.Tag = item;

            row.Cells["colIndex"].Value = item.Index;
            row.Cells["colFileName"].Value = item.FileName;
            row.Cells["colPages"].Value = item.Pages;
            // The status cell is written only if that column exists; a null StatusText falls back
            // to a label based on HasSelectableTextLikely.
            if (dataGridFiles.Columns["colStatus"] != null)
            {
                row.Cells["colStatus"].Value = item.StatusText ?? (item.HasSelectableTextLikely ? "Ready" : "Image-only / no OCR");
            }
            row.Cells["colSize"].Value = FormatSize(item.SizeBytes);
            row.Cells["colPath"].Value = item.FullPath ?? string.Empty;
            row.Cells["colPath"].ToolTipText = item.FullPath ?? string.Empty;
            row.Cells["colDelete"].Value = colDelete.Text;
        }

        private void ClearFileList()
        {
            // Clears both the backing list and the grid, so the two stay in step, then resets
            // progress and shows the default settings in the editor.
            _items.Clear();
            dataGridFiles.Rows.Clear();
            progressConvert.Value = 0;
            _editorBoundItem = null;
            LoadSettingsIntoEditor(GetDefaultFileSettings());
            lblStatus.Text = "List cleared.";
            try { logger.WriteLog("List cleared."); } catch { }
        }

        private void DataGridFiles_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0) return;

            DataGridView grid = (DataGridView)sender;
            DataGridViewColumn column = grid.Columns[e.ColumnIndex];
            DataGridViewRow row = grid.Rows[e.RowIndex];

            if (column.Name == "colDelete")
            {
                // The row is removed even when its Tag is not a PdfItem, so the grid never keeps a
                // row for a file that was deleted.
                PdfItem item = row.Tag as PdfItem;
                if (item != null)
                {
                    _items.Remove(item);
                }

                grid.Rows.RemoveAt(e.RowIndex);
                // Remaining rows are renumbered from grid order after the removal; deleting row 2
                // of 4 turns the old 3 and 4 into 2 and 3.
                UpdateIndexes();
                EnsureGridSelection();
                lblStatus.Text = "File removed from list.";
            }
        }

        /// <summary>
        /// Grid position is the source of truth: each row's displayed number and its PdfItem.Index
        /// are set together to its 1-based position.
        /// </summary>
        private void UpdateIndexes()
        {
            for (int i = 0; i < dataGridFiles.Rows.Count; i++)
            {
                int newIndex = i + 1;
                dataGridFiles.Rows[i].Cells["colIndex"].Value = newIndex.ToString();

                PdfItem item = dataGridFiles.Rows[i].Tag as PdfItem;
                if (item != null)
                {
                    item.Index = newIndex;
                }
            }
        }
    }
}

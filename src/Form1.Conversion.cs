using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using TreeksLicensingLibrary2;

namespace WindowsFormsAppConverter
{
    public partial class Form1 : Form
    {
        private async Task ConvertToTextAsync()
        {
            _isDemoVersion =
                TLLIntegration.LicensingInterface == null ||
                TLLIntegration.LicensingInterface.MyLicense == null ||
                TLLIntegration.LicensingInterface.MyLicense.IsDemo;

            if (_items.Count == 0)
            {
                MessageBox.Show(
                    "Please add at least one PDF file.",
                    "No Files",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }

            var baseFolder = txtOutputPath.Text;
            if (string.IsNullOrWhiteSpace(baseFolder) || !Directory.Exists(baseFolder))
            {
                MessageBox.Show(
                    "Please select a valid output folder.",
                    "Output Folder",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                lblStatus.Text = "Please set a valid output folder.";
                return;
            }

            if (!CanWriteToFolder(baseFolder, out var validateErr))
            {
                MessageBox.Show(
                    "Cannot write to the selected output folder.\n\n" + validateErr,
                    "Output Folder",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                lblStatus.Text = "Output folder is not writable.";
                return;
            }

            // Ensure the currently displayed editor settings are committed to the selected row before conversion.
            CommitEditorSettingsToSelection(updateStatus: false);

            // Ensure log path points to this session output area.
            try
            {
                logger.Path = GetLogDirectory(baseFolder);
                logger.WriteLog("PDF->TEXT started. Output=" + baseFolder + ", PerFileSettings=True");
            }
            catch { }

            // Build a job per PDF
            var jobs = new List<ConvertJob>();
            int missingInputs = 0;
            int rangeSkipped = 0;

            foreach (var it in _items.OrderBy(x => x.Index))
            {
                if (it == null || string.IsNullOrWhiteSpace(it.FullPath))
                    continue;

                if (!File.Exists(it.FullPath))
                {
                    missingInputs++;
                    continue;
                }

                var settings = CloneSettings(it.Settings ?? GetDefaultFileSettings());

                if (!TryParsePageRangeSpec(settings.PageRangeText, out var spec, out var rangeError))
                {
                    SelectRowForItem(it);
                    MessageBox.Show(
                        "Invalid page range for '" + it.FileName + "'.\n\n" + rangeError,
                        "Page Range",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                    lblStatus.Text = "Invalid page range.";
                    return;
                }

                var selectedPages = ResolveSelectedPages(spec, it.Pages);
                if (selectedPages.Count == 0)
                {
                    rangeSkipped++;
                    continue;
                }

                string safeBase = SanitizeFileName(Path.GetFileNameWithoutExtension(it.FullPath));
                if (!string.IsNullOrWhiteSpace(settings.OutputSuffix))
                    safeBase = safeBase + settings.OutputSuffix;

                jobs.Add(new ConvertJob
                {
                    FilePath = it.FullPath,
                    SafeName = safeBase,
                    Pages = it.Pages,
                    SizeBytes = it.SizeBytes,
                    UsedFontsCount = it.UsedFontsCount,
                    HasSelectableTextLikely = it.HasSelectableTextLikely,
                    SelectedPages = selectedPages,
                    MaxPagesToProcess = selectedPages.Count,
                    Settings = settings
                });
            }

            if (jobs.Count == 0)
            {
                MessageBox.Show(
                    "No valid PDFs matched the current selection.",
                    "Info",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                lblStatus.Text = "Nothing to process.";
                return;
            }

            // Demo version limits (TalbeBex-equivalent):
            // first page only; truncate extracted page text to a fixed number of characters.
            var originalJobs = jobs;
            int remainingPagesBeforeRun = 0;
            int remainingFilesBeforeRun = 0;
            bool partialFile = false;

            if (_isDemoVersion)
            {
                jobs = ApplyDemoLimits(
                    originalJobs,
                    out remainingPagesBeforeRun,
                    out remainingFilesBeforeRun,
                    out partialFile);

                MessageBox.Show(
                    "Demo version:\n\n" +
                    $"- Max files per run: {DemoMaxFilesPerRun}\n" +
                    $"- Exported pages per PDF: {DemoMaxPagesPerFile} (first selected page only)\n" +
                    $"- Demo exports are limited to the first {DemoMaxCharactersPerPage} characters per extracted page\n" +
                    (partialFile ? "- Only the first selected page of each allowed PDF will be exported in demo mode\n" : "") +
                    "\nActivate the full version to remove demo limits and export the full text.",
                    "Demo Version",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }

            if (jobs.Count == 0)
            {
                MessageBox.Show(
                    "Nothing can be processed due to demo limits.\n\nActivate the full version to continue.",
                    "Demo Limits",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                lblStatus.Text = "Nothing to process (demo limits).";
                return;
            }

            long totalBytes = jobs.Sum(j => j.SizeBytes);
            int totalPages = jobs.Sum(j => j.SelectedPages?.Count ?? 0);

            if (ShouldWarnForLargeJob(totalBytes, totalPages))
            {
                var modeText = Environment.Is64BitProcess ? "64-bit" : "32-bit";
                var res = MessageBox.Show(
                    "Large job detected.\n\n" +
                    $"- Architecture: {modeText}\n" +
                    $"- Total size: {FormatSize(totalBytes)}\n" +
                    $"- Total pages: {totalPages}\n\n" +
                    "This may take time.\nContinue?",
                    "Large Job",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Warning);

                if (res == DialogResult.Cancel)
                {
                    lblStatus.Text = "Cancelled.";
                    return;
                }
            }

            bool scaledProgress = totalPages >= ProgressScaleThresholdPages;
            int progressMax = scaledProgress ? ProgressScaledMax : Math.Max(1, totalPages);

            try
            {
                _convertCts = new CancellationTokenSource();
                SetConversionUiState(converting: true);
                lblStatus.Text = "Converting PDF to TXT...";

                progressConvert.Minimum = 0;
                progressConvert.Maximum = progressMax;
                progressConvert.Value = 0;

                var progress = new Progress<WorkerProgressInfo>(info =>
                {
                    int displayValue = !scaledProgress || totalPages <= 0
                        ? info.TotalPagesDone
                        : (int)Math.Round((info.TotalPagesDone / (double)totalPages) * progressMax);

                    progressConvert.Value = Math.Min(progressConvert.Maximum, Math.Max(0, displayValue));
                    lblStatus.Text = $"Converting {info.FileName} page {info.FilePageNumber}/{info.FilePageCount} ({info.TotalPagesDone}/{info.TotalPages})";
                });

                logger.WriteLog($"Conversion run started. Jobs={jobs.Count}, Pages={totalPages}, Output={baseFolder}, Demo={_isDemoVersion}, PerFileSettings=True");

                var result = await Task.Run(() =>
                    ConvertWorker(jobs, baseFolder, GetDefaultFileSettings(), progress, totalBytes, _convertCts.Token),
                    _convertCts.Token);

                // A run that ended before the await still has its last progress report queued: let it go first.
                await Task.Yield();

                progressConvert.Value = progressConvert.Maximum;
                lblStatus.Text = $"Completed: {result.Outputs} TXT file(s) created.";

                if (result.Errors.Count > 0)
                {
                    MessageBox.Show(
                        "Some files failed:\n\n" + string.Join("\n", result.Errors.Take(10)),
                        "Errors",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }

                MessageBox.Show(
                    "Conversion completed.\n\n" +
                    $"- PDFs processed: {result.ProcessedFiles}\n" +
                    $"- TXT outputs: {result.Outputs}\n" +
                    $"- Pages exported: {result.ProcessedPages}\n" +
                    $"- Pages without extractable text: {result.NoTextPages}\n" +
                    $"- Image-only PDFs detected: {result.ImageOnlyFiles}\n" +
                    $"- Missing input files skipped: {result.MissingFiles + missingInputs}\n" +
                    $"- Password-protected files skipped: {result.ProtectedFiles}\n" +
                    $"- Unreadable/corrupt files skipped: {result.InvalidFiles}\n" +
                    $"- Existing outputs skipped: {result.ExistingOutputsSkipped}\n" +
                    $"- Files with no matching pages in range: {result.RangeSkippedFiles + rangeSkipped}\n" +
                    (result.DemoTruncatedPages > 0 ? $"- Demo-truncated pages: {result.DemoTruncatedPages}\n" : "") +
                    "\nOutput folder:\n" + baseFolder,
                    "Done",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);

                logger.WriteLog(
                    $"Conversion run finished. Outputs={result.Outputs}, FilesProcessed={result.ProcessedFiles}, " +
                    $"PagesProcessed={result.ProcessedPages}, NoTextPages={result.NoTextPages}, MissingFiles={result.MissingFiles}, " +
                    $"ProtectedFiles={result.ProtectedFiles}, InvalidFiles={result.InvalidFiles}, DemoTruncatedPages={result.DemoTruncatedPages}, Output={baseFolder}");
            }
            catch (OperationCanceledException)
            {
                lblStatus.Text = "Conversion cancelled.";
                MessageBox.Show(
                    "Conversion cancelled.",
                    "Cancelled",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            catch (OutOfMemoryException)
            {
                lblStatus.Text = "Out of memory.";
                try { logger.WriteLog("OutOfMemoryException during PDF->TEXT conversion."); } catch { }
                MessageBox.Show(
                    "Out of memory while extracting text.\n\nTry fewer PDFs at a time or use 64-bit build.",
                    "Out of Memory",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                lblStatus.Text = "Failed.";
                try { logger.WriteLog("Error converting to TEXT: " + ex); } catch { }
                MessageBox.Show(
                    "Failed to convert.\n\n" + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                _convertCts?.Dispose();
                _convertCts = null;
                SetConversionUiState(converting: false);
            }
        }

        private WorkerResult ConvertWorker(
            List<ConvertJob> jobs,
            string outputFolder,
            ConversionSettings settings,
            IProgress<WorkerProgressInfo> progress,
            long totalBytesThisRun,
            CancellationToken cancellationToken)
        {
            var res = new WorkerResult();
            int pagesDone = 0;
            int totalPagesToExport = jobs.Sum(j => j.SelectedPages?.Count ?? 0);

            foreach (var job in jobs)
            {
                cancellationToken.ThrowIfCancellationRequested();

                var jobSettings = NormalizeSettings(job.Settings ?? settings);
                bool perPdfExport = !jobSettings.OneTextFilePerPage;

                try
                {
                    if (!File.Exists(job.FilePath))
                    {
                        res.Skipped++;
                        res.MissingFiles++;
                        try { logger.WriteLog("Skipped missing input: " + job.FilePath); } catch { }
                        continue;
                    }

                    string currentOutputFolder = outputFolder;
                    if (CreateSubFolderPerPdf)
                    {
                        currentOutputFolder = Path.Combine(outputFolder, job.SafeName);
                        Directory.CreateDirectory(currentOutputFolder);
                    }
                    else
                    {
                        Directory.CreateDirectory(currentOutputFolder);
                    }

                    using (var input = new FileStream(job.FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (var loaded = new PdfLoadedDocument(input))
                    {
                        TryEnableMemoryOptimization(loaded);

                        int pageCount = loaded.Pages.Count;

                        var pagesToExport = (job.SelectedPages ?? new List<int>())
                            .Where(p => p >= 1 && p <= pageCount)
                            .Distinct()
                            .ToList();

                        if (job.MaxPagesToProcess > 0 && pagesToExport.Count > job.MaxPagesToProcess)
                            pagesToExport = pagesToExport.Take(job.MaxPagesToProcess).ToList();

                        if (pagesToExport.Count == 0)
                        {
                            res.Skipped++;
                            res.RangeSkippedFiles++;
                            try { logger.WriteLog("Skipped empty PDF: " + job.FilePath); } catch { }
                            continue;
                        }

                        bool wrote = false;
                        var collectedPages = new List<PageTextResult>(pagesToExport.Count);

                        try
                        {
                            logger.WriteLog($"Processing '{job.FilePath}' Pages={pagesToExport.Count}/{pageCount}, Mode={(perPdfExport ? "PerPdf" : "PerPage")}");
                        }
                        catch { }

                        for (int selIndex = 0; selIndex < pagesToExport.Count; selIndex++)
                        {
                            cancellationToken.ThrowIfCancellationRequested();

                            int pageNo = pagesToExport[selIndex];
                            string pageText = ExtractCleanedTextForMode(loaded.Pages[pageNo - 1], jobSettings.OutputMode);

                            bool truncated = false;
                            if (_isDemoVersion)
                            {
                                pageText = ApplyDemoTextLimit(pageText, out truncated);
                                if (truncated) res.DemoTruncatedPages++;
                            }

                            collectedPages.Add(new PageTextResult
                            {
                                PageNumber = pageNo,
                                Text = pageText,
                                HasExtractableText = !string.IsNullOrWhiteSpace(pageText)
                            });

                            pagesDone++;
                            res.ProcessedPages++;
                            if (progress != null)
                            {
                                progress.Report(new WorkerProgressInfo
                                {
                                    FileName = Path.GetFileName(job.FilePath),
                                    FilePageNumber = collectedPages.Count,
                                    FilePageCount = pagesToExport.Count,
                                    TotalPagesDone = pagesDone,
                                    TotalPages = totalPagesToExport
                                });
                            }

                            if (!Environment.Is64BitProcess && job.SizeBytes > 50L * 1024L * 1024L)
                            {
                                GC.Collect();
                                GC.WaitForPendingFinalizers();
                            }
                        }

                        if (jobSettings.RemoveRepeatedHeadersFooters)
                            RemoveRepeatedHeadersAndFooters(collectedPages);

                        FinalizePageTexts(collectedPages);

                        res.NoTextPages += collectedPages.Count(p => !p.HasExtractableText);

                        if (collectedPages.All(p => !p.HasExtractableText))
                            res.ImageOnlyFiles++;

                        if (perPdfExport)
                        {
                            bool skipped;
                            string outFile = ResolveOutputPath(currentOutputFolder, job.SafeName, ".txt", jobSettings.DuplicateMode, out skipped);
                            if (skipped)
                            {
                                res.ExistingOutputsSkipped++;
                                continue;
                            }

                            string content = BuildDocumentText(collectedPages, jobSettings);

                            using (FileStream fs = new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.Read))
                            using (StreamWriter sw = new StreamWriter(fs, jobSettings.TextEncoding, 64 * 1024))
                            {
                                sw.NewLine = "\r\n";
                                sw.Write(content);
                            }

                            res.Outputs++;
                            wrote = true;
                            try { logger.WriteLog("Saved TXT output: " + outFile); } catch { }
                        }
                        else
                        {
                            foreach (var page in collectedPages)
                            {
                                string safePageBase = string.Format("{0}_page_{1:0000}", job.SafeName, page.PageNumber);
                                bool skipped;
                                string outFile = ResolveOutputPath(currentOutputFolder, safePageBase, ".txt", jobSettings.DuplicateMode, out skipped);
                                if (skipped)
                                {
                                    res.ExistingOutputsSkipped++;
                                    continue;
                                }

                                using (FileStream fs = new FileStream(outFile, FileMode.Create, FileAccess.Write, FileShare.Read))
                                using (StreamWriter sw = new StreamWriter(fs, jobSettings.TextEncoding, 32 * 1024))
                                {
                                    sw.NewLine = "\r\n";
                                    sw.Write(page.Text.TrimEnd());
                                }

                                res.Outputs++;
                                wrote = true;
                                try { logger.WriteLog("Saved TXT output: " + outFile); } catch { }
                            }
                        }

                        if (wrote) res.ProcessedFiles++;
                    }
                }
                catch (Exception ex) when (IsPasswordProtectedPdfException(ex))
                {
                    res.Skipped++;
                    res.ProtectedFiles++;
                    try { logger.WriteLog("Skipped protected PDF during conversion: " + job.FilePath); } catch { }
                }
                catch (Exception ex) when (LooksLikeUnreadablePdfException(ex))
                {
                    res.Skipped++;
                    res.InvalidFiles++;
                    try { logger.WriteLog("Skipped unreadable PDF during conversion: " + job.FilePath + " => " + ex.Message); } catch { }
                }
                catch (Exception ex) when (!(ex is OperationCanceledException))
                {
                    res.Errors.Add(Path.GetFileName(job.FilePath) + ": " + ex.Message);
                    try { logger.WriteLog("Conversion error: " + Path.GetFileName(job.FilePath) + " => " + ex.Message); } catch { }
                }
            }

            return res;
        }

        #region Professional text report

        private static void WriteProfessionalReportHeader(
            StreamWriter writer,
            ConvertJob job,
            PdfLoadedDocument loaded,
            int pageCount,
            string sha256,
            bool isDemo,
            int? singlePageOverride = null,
            int? totalPagesOverride = null)
        {
            string extractedOn = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Attempt to read encrypted state by property name.
            bool? encrypted = TryGetBoolProperty(loaded, "IsEncrypted") ?? TryGetBoolProperty(loaded, "IsPasswordProtected");

            // Best-effort PDF metadata.
            string title = TryGetDocInfoString(loaded, "Title");
            string author = TryGetDocInfoString(loaded, "Author");
            string creator = TryGetDocInfoString(loaded, "Creator");
            string producer = TryGetDocInfoString(loaded, "Producer");
            string pdfMeta = BuildPdfMetadataLine(author, creator, producer, title);

            string textLayer = job.HasSelectableTextLikely ? "Yes (selectable text detected)" : "No (likely scanned/image-only)";
            string encryptedText = encrypted.HasValue ? (encrypted.Value ? "Yes" : "No") : "Unknown";

            writer.WriteLine("TalbeBex PDF to Text Converter Report");
            writer.WriteLine(new string('=', 80));
            WriteKV(writer, "Document", Path.GetFileName(job.FilePath));
            WriteKV(writer, "Full Path", job.FilePath);
            if (singlePageOverride.HasValue && totalPagesOverride.HasValue)
                WriteKV(writer, "Page", $"{singlePageOverride.Value} / {totalPagesOverride.Value}");
            else
                WriteKV(writer, "Pages", (job.Pages > 0 ? job.Pages : pageCount).ToString());
            WriteKV(writer, "File Size", FormatSizeStatic(job.SizeBytes));
            WriteKV(writer, "Extracted On", extractedOn);
            WriteKV(writer, "Mode", "Digital text extraction (no OCR)");
            WriteKV(writer, "Text Layer", textLayer);

            string fonts = job.UsedFontsCount >= 0 ? job.UsedFontsCount.ToString() : "Unknown";
            WriteKV(writer, "Fonts Detected", fonts);

            WriteKV(writer, "Encrypted", encryptedText);
            if (!string.IsNullOrWhiteSpace(sha256)) WriteKV(writer, "SHA-256", sha256);
            else WriteKV(writer, "SHA-256", "(skipped for performance on large file/run)");
            if (!string.IsNullOrWhiteSpace(pdfMeta)) WriteKV(writer, "PDF Metadata", pdfMeta);

            WriteKV(writer, "Note", "Scanned/image-only PDFs are not supported. OCR is not included in this tool.");
            WriteKV(writer, "Output Encoding", "UTF-8 with BOM");
            if (isDemo) WriteKV(writer, "License", $"Demo (first page only, footer added, page text limited to {DemoMaxCharactersPerPage} chars)");

            writer.WriteLine(new string('=', 80));
            writer.WriteLine();
        }

        private static void WriteKV(StreamWriter writer, string key, string value)
        {
            if (writer == null) return;
            value = value ?? "";
            writer.WriteLine(string.Format("{0,-15}: {1}", key, value));
        }

        private static string BuildPdfMetadataLine(string author, string creator, string producer, string title)
        {
            var parts = new List<string>();
            if (!string.IsNullOrWhiteSpace(author)) parts.Add("Author=\"" + author.Trim() + "\"");
            if (!string.IsNullOrWhiteSpace(creator)) parts.Add("Creator=\"" + creator.Trim() + "\"");
            if (!string.IsNullOrWhiteSpace(producer)) parts.Add("Producer=\"" + producer.Trim() + "\"");
            if (!string.IsNullOrWhiteSpace(title)) parts.Add("Title=\"" + title.Trim() + "\"");
            if (parts.Count == 0) return null;
            return string.Join(" | ", parts);
        }

        private static void WritePageSeparator(StreamWriter writer, int pageNo, int totalPages)
        {
            writer.WriteLine();
            writer.WriteLine(string.Format("----- Page {0} of {1} -----", pageNo, totalPages));
            writer.WriteLine();
        }

        #endregion Professional text report

        #region Demo enforcement

        private static string GetAppDataRoot()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TalbeBex PDF to Text Converter Tool");
        }

        private static string GetLogDirectory(string outputFolder)
        {
            string dir = string.IsNullOrWhiteSpace(outputFolder)
                ? Path.Combine(GetAppDataRoot(), "Logs")
                : Path.Combine(outputFolder, "Logs");

            Directory.CreateDirectory(dir);
            return dir;
        }

        private List<ConvertJob> ApplyDemoLimits(
            List<ConvertJob> jobs,
            out int remainingPagesBeforeRun,
            out int remainingFilesBeforeRun,
            out bool partialFile)
        {
            partialFile = false;
            remainingPagesBeforeRun = 5;
            remainingFilesBeforeRun = 5;

            var limited = new List<ConvertJob>();
            if (jobs == null || jobs.Count == 0) return limited;

            if (remainingPagesBeforeRun <= 0 || remainingFilesBeforeRun <= 0) return limited;

            // TalbeBex-style demo behavior: for each allowed PDF, allow only the first selected page.
            // "first 5 pages only" then naturally becomes: first page from up to 5 PDFs.
            int pagesLeft = 5;
            int filesLeft = 5;

            foreach (var job in jobs)
            {
                if (job == null) break;
                if (filesLeft <= 0) break;
                if (pagesLeft <= 0) break;

                int availableSelectedPages = Math.Max(1, GetJobPageLimit(job, job.Pages));
                int allowed = Math.Min(availableSelectedPages, Math.Min(1, pagesLeft));
                if (allowed <= 0) break;

                var clone = new ConvertJob
                {
                    FilePath = job.FilePath,
                    SafeName = job.SafeName,
                    Pages = job.Pages,
                    SizeBytes = job.SizeBytes,
                    UsedFontsCount = job.UsedFontsCount,
                    HasSelectableTextLikely = job.HasSelectableTextLikely,
                    MaxPagesToProcess = allowed,
                    SelectedPages = (job.SelectedPages ?? new List<int>()).Take(allowed).ToList(),
                    Settings = CloneSettings(job.Settings)
                };

                limited.Add(clone);

                filesLeft--;
                pagesLeft -= allowed;

                if (allowed < availableSelectedPages)
                    partialFile = true;
            }

            return limited;
        }

        private static bool IsPasswordProtectedPdfException(Exception ex)
        {
            if (ex == null) return false;

            if (ex is PdfInvalidPasswordException) return true;

            if (ex is PdfException)
            {
                string msg = ex.Message ?? string.Empty;
                return msg.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0
                    || msg.IndexOf("encrypted", StringComparison.OrdinalIgnoreCase) >= 0
                    || msg.IndexOf("protected", StringComparison.OrdinalIgnoreCase) >= 0;
            }

            for (var inner = ex.InnerException; inner != null; inner = inner.InnerException)
            {
                if (inner is PdfInvalidPasswordException) return true;
                if (inner is PdfException)
                {
                    string msg = inner.Message ?? string.Empty;
                    return msg.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0
                        || msg.IndexOf("encrypted", StringComparison.OrdinalIgnoreCase) >= 0
                        || msg.IndexOf("protected", StringComparison.OrdinalIgnoreCase) >= 0;
                }
            }

            return false;
        }

        private bool IsPageWiseExportEnabled()
        {
            return chkPageWiseText != null && chkPageWiseText.Checked;
        }

        private string GetExportModeName()
        {
            return IsPageWiseExportEnabled() ? "One TXT per page" : "One TXT per PDF";
        }

        private static int GetJobPageLimit(ConvertJob job, int fallbackPageCount = 0)
        {
            if (job == null)
                return Math.Max(0, fallbackPageCount);

            if (job.SelectedPages != null && job.SelectedPages.Count > 0)
                return job.MaxPagesToProcess > 0
                    ? Math.Min(job.SelectedPages.Count, job.MaxPagesToProcess)
                    : job.SelectedPages.Count;

            if (job.MaxPagesToProcess > 0)
                return job.MaxPagesToProcess;

            if (job.Pages > 0)
                return job.Pages;

            return Math.Max(0, fallbackPageCount);
        }

        private static string ApplyDemoTextLimit(string text, out bool truncated)
        {
            truncated = false;
            string safe = text ?? string.Empty;

            if (safe.Length <= DemoMaxCharactersPerPage) return safe;

            truncated = true;
            return safe.Substring(0, DemoMaxCharactersPerPage).TrimEnd() + "\r\n\r\n[[Demo output truncated on this page. Activate TalbeBex to export the full text.]]";
        }

        #endregion Demo enforcement
    }
}

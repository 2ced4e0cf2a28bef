/*
 * Keeps a per-file settings editor in step with the PDF selected in the grid, and supplies the
 * path, page-range and text-cleaning helpers used during conversion. LoadSettingsIntoEditor fills
 * the controls from a normalized ConversionSettings, and each control event reads them back
 * through ReadEditorSettings and stores the result on the item bound to the editor, or on the
 * defaults when no item is bound. These methods share the _isLoadingItemSettings flag so that
 * controls changed by code don't write back. They also share _editorBoundItem, which lets a
 * selection change save edits to the previous item before loading the new one. Input paths are
 * expanded into a sorted, de-duplicated list of PDF files, and page text is extracted as plain or
 * layout text, cleaned, and, in continuous mode, scored to pick the more structured of the two
 * candidates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using System.Text;
using System.Collections;

namespace WindowsFormsAppConverter
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Indicates whether the PDFs being converted should be considered a “large job”,
        /// based on the application’s bitness. 
        /// 
        /// 32‑bit process: We use stricter limits (more than 500 MB in total input size or more than 5000 pages).
        /// 64‑bit process: We allow much larger jobs (more than 2 GB total input size or more than 15000 pages).
        /// 
        /// If this returns true, the UI should warn the user that processing may take a long time.
        /// </summary>
        /// <param name="totalBytes">Total number of bytes across all selected PDF files.</param>
        /// <param name="totalPages">Total number of pages across all selected PDF files.</param>
        /// <returns>True if the upcoming job is classified as a large job; otherwise false.</returns>
        private bool ShouldWarnForLargeJob(long totalBytes, int totalPages)
        {
            // Running in a 32-bit process.
            if (!Environment.Is64BitProcess)
            {
                // Either criterion is enough on its own, and each also needs a positive total, so
                // a zero or negative byte or page total never counts toward the warning.
                return
                    // Total file-size criterion
                    (totalBytes > LargeJobThreshold32BitBytes && totalBytes > 0) ||

                    // If page count is available,
                    // estimate >5000 pages is a large job (32-bit).
                    (totalPages > LargeJobThreshold32BitPages && totalPages > 0);
            }

            // Running in a 64-bit process.
            return
                // Total file-size criterion
                (totalBytes > LargeJobThreshold64BitBytes && totalBytes > 0) ||

                // If page count is available,
                // estimate >15000 pages is a large job (64-bit).
                (totalPages > LargeJobThreshold64BitPages && totalPages > 0);
        }

        /// <summary>
        /// Generates a unique file path by appending an incremental counter 
        /// (e.g., "filename (1).ext") if the target file already exists.
        /// </summary>
        /// <param name="folder">The directory in which the file will be created.</param>
        /// <param name="baseName">The desired base name (without extension).</param>
        /// <param name="extension">The file extension (including the leading dot).</param>
        /// <returns>A full path that does not collide with an existing file.</returns>
        private string GetUniqueFilePath(string folder, string baseName, string extension)
        {
            // Start with the plain "basename.ext".
            string candidate = Path.Combine(folder, baseName + extension);

            // If it doesn't exist, we can use it as-is.
            if (!File.Exists(candidate)) return candidate;

            // The counter starts at 1 and only grows, so if "report.txt" and "report (1).txt" both
            // exist, the loop returns "report (2).txt".
            int counter = 1;
            while (true)
            {
                // Try next incremental name: "basename (1).ext", "basename (2).ext", ...
                string next = Path.Combine(folder, $"{baseName} ({counter}){extension}");
                if (!File.Exists(next))
                    return next;

                counter++;
            }
        }

        private bool IsPdf(string path)
        {
            // Path.GetExtension can throw on a malformed path, so a bad path yields false instead
            // of an exception.
            try
            {
                // Ensure it's an existing *.pdf
                return File.Exists(path) &&
                       Path.GetExtension(path).Equals(".pdf", StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Instance wrapper so callers on the form can format sizes without naming the static
        /// helper.
        /// </summary>
        private string FormatSize(long bytes)
        {
            return FormatSizeStatic(bytes);
        }

        /// <summary>
        /// Order matters: the combos get their items and initial selections before any handlers are
        /// attached, so those first selections don't commit anything. The defaults must exist
        /// before the editor loads them.
        /// </summary>
        private void InitializeEnhancedUi()
        {
            BindDesignerOptionData();
            _defaultFileSettings = CreateDefaultSettings();
            BindPerFileSettingsEvents();
            ApplySettingsHeaderText();
            LoadSettingsIntoEditor(_defaultFileSettings);
        }

        /// <summary>
        /// Both labels may be absent from the designer, so each is null-checked and skipped on its
        /// own.
        /// </summary>
        private void ApplySettingsHeaderText()
        {
            if (settingsTitle != null)
            {
                settingsTitle.Text = "Selected File Settings";
            }

            if (settingsIntro != null)
            {
                settingsIntro.Text = "These options apply to the selected PDF in the queue. Output folder stays global.";
            }
        }

        /// <summary>
        /// Every combo item is a ComboOption&lt;T&gt;, which is the shape that GetSelectedValue and
        /// SelectComboValue pattern-match on. A combo holding any other type would always fall back
        /// to defaults.
        /// </summary>
        private void BindDesignerOptionData()
        {
            if (_cmbOutputMode != null)
            {
                BindCombo(_cmbOutputMode,
                    new ComboOption<TextOutputMode>(TextOutputMode.PlainText, "Plain Text"),
                    new ComboOption<TextOutputMode>(TextOutputMode.LayoutText, "Layout Text"),
                    new ComboOption<TextOutputMode>(TextOutputMode.ContinuousText, "Continuous Text"));
                // Index 2 is "Continuous Text", which matches the OutputMode in
                // CreateDefaultSettings, so the designer state and the defaults agree before any
                // item is loaded.
                _cmbOutputMode.SelectedIndex = 2;
            }

            if (_cmbEncoding != null)
            {
                BindCombo(_cmbEncoding,
                    new ComboOption<Encoding>(new UTF8Encoding(encoderShouldEmitUTF8Identifier: true), "UTF-8"),
                    new ComboOption<Encoding>(Encoding.Unicode, "Unicode"),
                    new ComboOption<Encoding>(Encoding.Default, "ANSI"));
                _cmbEncoding.SelectedIndex = 0;
            }

            if (_cmbDuplicateMode != null)
            {
                BindCombo(_cmbDuplicateMode,
                    new ComboOption<DuplicateMode>(DuplicateMode.Rename, "Rename Duplicate"),
                    new ComboOption<DuplicateMode>(DuplicateMode.Overwrite, "Overwrite"),
                    new ComboOption<DuplicateMode>(DuplicateMode.Skip, "Skip Existing"));
                _cmbDuplicateMode.SelectedIndex = 0;
            }

            if (_cmbPageBreakMode != null)
            {
                BindCombo(_cmbPageBreakMode,
                    new ComboOption<PageBreakMode>(PageBreakMode.Separator, "Page Separator"),
                    new ComboOption<PageBreakMode>(PageBreakMode.FormFeed, "Form Feed"),
                    new ComboOption<PageBreakMode>(PageBreakMode.None, "None"));
                _cmbPageBreakMode.SelectedIndex = 0;
            }

            // The suffix is seeded only when the box is empty, so a value already set in the
            // designer is kept.
            if (_txtSuffix != null && string.IsNullOrWhiteSpace(_txtSuffix.Text))
            {
                _txtSuffix.Text = "_text";
            }
        }

        /// <summary>
        /// Every editor control routes its change event into the same commit path, so any edit is
        /// written to the bound item at once rather than on an explicit save.
        /// </summary>
        private void BindPerFileSettingsEvents()
        {
            if (dataGridFiles != null)
            {
                // Both grid events use one handler, so a single click can run it twice. The second
                // run sees the same bound item, skips the commit and only reloads the editor.
                dataGridFiles.SelectionChanged += DataGridFiles_SelectionChanged;
                dataGridFiles.CurrentCellChanged += DataGridFiles_SelectionChanged;
            }

            BindSettingsEditorEvent(_cmbOutputMode);
            BindSettingsEditorEvent(_cmbEncoding);
            BindSettingsEditorEvent(_cmbDuplicateMode);
            BindSettingsEditorEvent(_cmbPageBreakMode);

            if (_txtSuffix != null)
            {
                // Text boxes commit on every keystroke, which is why their handler passes
                // updateStatus false and leaves the status label alone while typing.
                _txtSuffix.TextChanged += SettingsEditor_TextChanged;
            }

            if (_txtPageRange != null)
            {
                _txtPageRange.TextChanged += SettingsEditor_TextChanged;
            }

            if (_chkRemoveHeaders != null)
            {
                _chkRemoveHeaders.CheckedChanged += SettingsEditor_CheckedChanged;
            }

            if (chkPageWiseText != null)
            {
                chkPageWiseText.CheckedChanged += SettingsEditor_CheckedChanged;
            }
        }

        private void BindSettingsEditorEvent(ComboBox combo)
        {
            if (combo != null)
            {
                combo.SelectedIndexChanged += SettingsEditor_SelectionChanged;
            }
        }

        /// <summary>
        /// Combo and checkbox changes are discrete choices, so they also report the change in the
        /// status label.
        /// </summary>
        private void SettingsEditor_SelectionChanged(object sender, EventArgs e)
        {
            CommitEditorSettingsToSelection(updateStatus: true);
        }

        private void SettingsEditor_CheckedChanged(object sender, EventArgs e)
        {
            CommitEditorSettingsToSelection(updateStatus: true);
        }

        private void SettingsEditor_TextChanged(object sender, EventArgs e)
        {
            CommitEditorSettingsToSelection(updateStatus: false);
        }

        /// <summary>
        /// While the editor is being filled by code, grid events are ignored so a half-loaded
        /// editor isn't saved or reloaded.
        /// </summary>
        private void DataGridFiles_SelectionChanged(object sender, EventArgs e)
        {
            if (_isLoadingItemSettings)
            {
                return;
            }

            PdfItem currentSelection = GetSelectedPdfItem();
            if (currentSelection == null)
            {
                return;
            }

            // Edits are first saved to the item the editor was showing. Without this step,
            // switching rows would lose the last edits or, after the reload, write the new item's
            // values onto the old one.
            if (!ReferenceEquals(_editorBoundItem, currentSelection))
            {
                CommitEditorSettingsToBoundItem(updateStatus: false);
            }

            LoadEditorFromSelection();
        }

        /// <summary>
        /// Loads the selected item's settings and records that item as the editor's binding target,
        /// which is what CommitEditorSettingsToBoundItem writes to later.
        /// </summary>
        private void LoadEditorFromSelection()
        {
            if (_isLoadingItemSettings)
            {
                return;
            }

            PdfItem selectedItem = GetSelectedPdfItem();
            if (selectedItem == null)
            {
                // With no selection but a non-empty list, the editor keeps its current values and
                // binding. Only an empty list resets it to the defaults.
                if (_items.Count == 0)
                {
                    _editorBoundItem = null;
                    LoadSettingsIntoEditor(GetDefaultFileSettings());
                }

                return;
            }

            // An item whose Settings is null shows a fresh copy of the defaults rather than blank
            // controls.
            LoadSettingsIntoEditor(selectedItem?.Settings ?? GetDefaultFileSettings());
            _editorBoundItem = selectedItem;
        }

        private void LoadSettingsIntoEditor(ConversionSettings settings)
        {
            ConversionSettings normalized = NormalizeSettings(settings);
            // Setting SelectedIndex, Text and Checked below raises the change events bound
            // earlier. The flag makes those handlers return without committing.
            _isLoadingItemSettings = true;

            try
            {
                SelectComboValue(_cmbOutputMode, normalized.OutputMode);
                SelectComboValue(_cmbEncoding, normalized.TextEncoding, EncodingComparer.Instance);
                SelectComboValue(_cmbDuplicateMode, normalized.DuplicateMode);
                SelectComboValue(_cmbPageBreakMode, normalized.PageBreakMode);

                if (_txtSuffix != null)
                {
                    _txtSuffix.Text = normalized.OutputSuffix ?? string.Empty;
                }

                if (_txtPageRange != null)
                {
                    _txtPageRange.Text = normalized.PageRangeText ?? string.Empty;
                }

                if (_chkRemoveHeaders != null)
                {
                    _chkRemoveHeaders.Checked = normalized.RemoveRepeatedHeadersFooters;
                }

                if (chkPageWiseText != null)
                {
                    chkPageWiseText.Checked = normalized.OneTextFilePerPage;
                }
            }
            finally
            {
                // Cleared in finally, so an exception while filling a control can't leave every
                // later edit silently ignored.
                _isLoadingItemSettings = false;
            }
        }

        /// <summary>
        /// Guard for event handlers. The bound-item method checks the flag again because the grid
        /// handler calls it directly.
        /// </summary>
        private void CommitEditorSettingsToSelection(bool updateStatus)
        {
            if (_isLoadingItemSettings)
            {
                return;
            }

            CommitEditorSettingsToBoundItem(updateStatus);
        }

        /// <summary>
        /// The target is the item the editor was loaded from, falling back to the current grid
        /// selection only when nothing is bound. This keeps edits with the item they were made on
        /// even while the grid selection is changing.
        /// </summary>
        private void CommitEditorSettingsToBoundItem(bool updateStatus)
        {
            if (_isLoadingItemSettings)
            {
                return;
            }

            ConversionSettings edited = ReadEditorSettings();
            // Each commit stores a new ConversionSettings built by ReadEditorSettings, so items
            // never share one settings instance through the editor.
            PdfItem selectedItem = _editorBoundItem ?? GetSelectedPdfItem();

            if (selectedItem != null)
            {
                selectedItem.Settings = edited;
                if (updateStatus)
                {
                    lblStatus.Text = $"Settings updated for {selectedItem.FileName}.";
                }
            }
            else
            {
                // With no item bound or selected, edits become the new defaults returned later by
                // GetDefaultFileSettings. The status message appears only when the list is empty.
                _defaultFileSettings = edited;
                if (updateStatus && _items.Count == 0)
                {
                    lblStatus.Text = "Default file settings updated.";
                }
            }
        }

        /// <summary>
        /// These values mirror the initial combo selections in BindDesignerOptionData: Continuous
        /// Text, UTF-8 with a byte order mark, Rename Duplicate, Page Separator and the "_text"
        /// suffix.
        /// </summary>
        private ConversionSettings CreateDefaultSettings()
        {
            return new ConversionSettings
            {
                OutputMode = TextOutputMode.ContinuousText,
                TextEncoding = new UTF8Encoding(encoderShouldEmitUTF8Identifier: true),
                EncodingName = "UTF-8",
                OutputSuffix = "_text",
                DuplicateMode = DuplicateMode.Rename,
                PageBreakMode = PageBreakMode.Separator,
                RemoveRepeatedHeadersFooters = false,
                OneTextFilePerPage = false,
                PageRangeText = string.Empty
            };
        }

        /// <summary>
        /// Returns a copy, so a caller that changes the result can't alter the stored defaults.
        /// </summary>
        private ConversionSettings GetDefaultFileSettings()
        {
            return CloneSettings(_defaultFileSettings ?? CreateDefaultSettings());
        }

        /// <summary>
        /// Each control falls back to the default value when it is missing or has nothing selected,
        /// and the result is normalized, so the suffix is sanitized and the page range trimmed.
        /// </summary>
        private ConversionSettings ReadEditorSettings()
        {
            return NormalizeSettings(new ConversionSettings
            {
                OutputMode = GetSelectedValue(_cmbOutputMode, TextOutputMode.ContinuousText),
                TextEncoding = GetSelectedValue<Encoding>(_cmbEncoding, new UTF8Encoding(encoderShouldEmitUTF8Identifier: true)),
                EncodingName = (_cmbEncoding?.SelectedItem as ComboOption<Encoding>)?.Label ?? "UTF-8",
                OutputSuffix = SanitizeSuffix(_txtSuffix?.Text),
                DuplicateMode = GetSelectedValue(_cmbDuplicateMode, DuplicateMode.Rename),
                PageBreakMode = GetSelectedValue(_cmbPageBreakMode, PageBreakMode.Separator),
                RemoveRepeatedHeadersFooters = _chkRemoveHeaders != null && _chkRemoveHeaders.Checked,
                OneTextFilePerPage = chkPageWiseText != null && chkPageWiseText.Checked,
                PageRangeText = _txtPageRange?.Text ?? string.Empty
            });
        }

        /// <summary>
        /// NormalizeSettings already returns a new object. The extra copy makes the cloning step
        /// explicit, though the Encoding reference is still shared, as the language assigns
        /// references.
        /// </summary>
        private static ConversionSettings CloneSettings(ConversionSettings settings)
        {
            ConversionSettings normalized = NormalizeSettings(settings);
            return new ConversionSettings
            {
                OutputMode = normalized.OutputMode,
                TextEncoding = normalized.TextEncoding,
                EncodingName = normalized.EncodingName,
                OutputSuffix = normalized.OutputSuffix,
                DuplicateMode = normalized.DuplicateMode,
                PageBreakMode = normalized.PageBreakMode,
                RemoveRepeatedHeadersFooters = normalized.RemoveRepeatedHeadersFooters,
                OneTextFilePerPage = normalized.OneTextFilePerPage,
                PageRangeText = normalized.PageRangeText
            };
        }

        /// <summary>
        /// Tolerates a null input and a null encoding, so the rest of the editor can assume every
        /// field is usable. The suffix is sanitized and the page range is trimmed, with null
        /// becoming empty.
        /// </summary>
        private static ConversionSettings NormalizeSettings(ConversionSettings settings)
        {
            ConversionSettings source = settings ?? new ConversionSettings();
            // UTF-8 with a byte order mark is the fallback here, matching the default in the
            // encoding combo.
            Encoding encoding = source.TextEncoding ?? new UTF8Encoding(encoderShouldEmitUTF8Identifier: true);

            return new ConversionSettings
            {
                OutputMode = source.OutputMode,
                TextEncoding = encoding,
                EncodingName = string.IsNullOrWhiteSpace(source.EncodingName) ? GetEncodingLabel(encoding) : source.EncodingName,
                OutputSuffix = SanitizeSuffix(source.OutputSuffix),
                DuplicateMode = source.DuplicateMode,
                PageBreakMode = source.PageBreakMode,
                RemoveRepeatedHeadersFooters = source.RemoveRepeatedHeadersFooters,
                OneTextFilePerPage = source.OneTextFilePerPage,
                PageRangeText = (source.PageRangeText ?? string.Empty).Trim()
            };
        }

        /// <summary>
        /// Unicode is checked before ANSI, and any other code page, including both UTF-8 variants,
        /// is labelled "UTF-8".
        /// </summary>
        private static string GetEncodingLabel(Encoding encoding)
        {
            if (EncodingEquals(encoding, Encoding.Unicode))
            {
                return "Unicode";
            }

            if (EncodingEquals(encoding, Encoding.Default))
            {
                return "ANSI";
            }

            return "UTF-8";
        }

        /// <summary>
        /// Compares by code page only, so UTF-8 with and without a byte order mark count as equal.
        /// Null on either side is never equal.
        /// </summary>
        private static bool EncodingEquals(Encoding left, Encoding right)
        {
            return left != null && right != null && left.CodePage == right.CodePage;
        }

        /// <summary>
        /// The grid's current row wins; the first selected row is used only when there is no
        /// current row. The PdfItem lives in the row's Tag, and a row with any other Tag yields
        /// null.
        /// </summary>
        private PdfItem GetSelectedPdfItem()
        {
            if (dataGridFiles == null)
            {
                return null;
            }

            DataGridViewRow row = dataGridFiles.CurrentRow;
            // Selection without a current cell can happen after code changes the selection, so
            // this fallback still finds an item.
            if (row == null && dataGridFiles.SelectedRows.Count > 0)
            {
                row = dataGridFiles.SelectedRows[0];
            }

            return row?.Tag as PdfItem;
        }

        /// <summary>
        /// Guarantees that a non-empty grid has a selected row. Setting CurrentCell raises the grid
        /// events that load that row's settings into the editor.
        /// </summary>
        private void EnsureGridSelection()
        {
            if (dataGridFiles == null || dataGridFiles.Rows.Count == 0)
            {
                _editorBoundItem = null;
                LoadSettingsIntoEditor(GetDefaultFileSettings());
                return;
            }

            // The first row's "colFileName" cell is made current so the grid has both a selected
            // row and a current row, which GetSelectedPdfItem reads first.
            if (dataGridFiles.CurrentCell == null || dataGridFiles.SelectedRows.Count == 0)
            {
                dataGridFiles.ClearSelection();
                DataGridViewRow firstRow = dataGridFiles.Rows[0];
                firstRow.Selected = true;
                dataGridFiles.CurrentCell = firstRow.Cells["colFileName"];
            }
        }

        /// <summary>
        /// Finds the row by reference to the PdfItem, not by file name, so two rows for
        /// equal-looking items can't be confused. Nothing happens when no row holds the item.
        /// </summary>
        private void SelectRowForItem(PdfItem item)
        {
            if (item == null || dataGridFiles == null)
            {
                return;
            }

            foreach (DataGridViewRow row in dataGridFiles.Rows)
            {
                if (ReferenceEquals(row.Tag, item))
                {
                    dataGridFiles.ClearSelection();
                    row.Selected = true;
                    dataGridFiles.CurrentCell = row.Cells["colFileName"];
                    return;
                }
            }
        }

        /// <summary>
        /// Locks every input and settings control during a conversion. btnConvert stays enabled
        /// because it turns into the Cancel button.
        /// </summary>
        private void SetConversionUiState(bool converting)
        {
            _isConverting = converting;
            Cursor = converting ? Cursors.WaitCursor : Cursors.Default;

            btnAddFilesBig.Enabled = !converting;
            btnBrowsePath.Enabled = !converting;
            btnClearListBottom.Enabled = !converting;
            lblAddPdf.Enabled = !converting;
            lblClearList.Enabled = !converting;
            dataGridFiles.Enabled = !converting;

            _cmbOutputMode.Enabled = !converting;
            _cmbEncoding.Enabled = !converting;
            _cmbDuplicateMode.Enabled = !converting;
            _cmbPageBreakMode.Enabled = !converting;
            _txtSuffix.Enabled = !converting;
            _txtPageRange.Enabled = !converting;
            _chkRemoveHeaders.Enabled = !converting;
            chkPageWiseText.Enabled = !converting;

            // The same button starts and cancels, so its caption is the only cue for which action
            // a click will take.
            btnConvert.Text = converting ? "Cancel" : "Convert to TXT";
        }

        /// <summary>
        /// The list is cleared first, so rebinding replaces the options instead of appending
        /// duplicates.
        /// </summary>
        private static void BindCombo<T>(ComboBox combo, params ComboOption<T>[] options)
        {
            combo.Items.Clear();
            combo.Items.AddRange(options.Cast<object>().ToArray());
        }

        /// <summary>
        /// Returns the fallback when the combo is null, nothing is selected, or the item is a
        /// ComboOption of another type.
        /// </summary>
        private static T GetSelectedValue<T>(ComboBox combo, T fallback)
        {
            if (combo?.SelectedItem is ComboOption<T> option)
            {
                return option.Value;
            }

            return fallback;
        }

        private static void SelectComboValue<T>(ComboBox combo, T desiredValue)
        {
            SelectComboValue(combo, desiredValue, EqualityComparer<T>.Default);
        }

        /// <summary>
        /// Selects the first item whose value matches under the comparer. Encodings use
        /// EncodingComparer.Instance because separately created Encoding objects aren't otherwise
        /// matched here.
        /// </summary>
        private static void SelectComboValue<T>(ComboBox combo, T desiredValue, IEqualityComparer<T> comparer)
        {
            if (combo == null)
            {
                return;
            }

            comparer = comparer ?? EqualityComparer<T>.Default;
            for (int index = 0; index < combo.Items.Count; index++)
            {
                if (combo.Items[index] is ComboOption<T> option && comparer.Equals(option.Value, desiredValue))
                {
                    combo.SelectedIndex = index;
                    return;
                }
            }

            // When nothing matches, an existing selection is kept as is, and only an unselected
            // combo moves to its first item. Loading an unknown value can therefore leave the
            // previous item's choice showing.
            if (combo.Items.Count > 0 && combo.SelectedIndex < 0)
            {
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns true at the first directory or existing .pdf file. A directory is accepted even
        /// if it holds no PDFs, because it isn't searched here.
        /// </summary>
        private static bool CanAcceptDroppedPaths(IEnumerable<string> paths)
        {
            foreach (string path in paths ?? Enumerable.Empty<string>())
            {
                if (string.IsNullOrWhiteSpace(path))
                {
                    continue;
                }

                if (Directory.Exists(path))
                {
                    return true;
                }

                if (File.Exists(path) && IsPdfPath(path))
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Accepts a mix of files and folders and returns full paths of PDF files only. Non-PDF
        /// files are dropped, folders are searched through all subfolders, and paths that throw are
        /// skipped one by one, so a single bad entry doesn't abort the batch.
        /// </summary>
        private static List<string> ExpandInputPaths(IEnumerable<string> rawPaths)
        {
            // Case-insensitive, so "C:\a\B.pdf" and "c:\A\b.PDF" end up as one entry.
            HashSet<string> uniquePaths = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

            foreach (string rawPath in rawPaths ?? Enumerable.Empty<string>())
            {
                if (string.IsNullOrWhiteSpace(rawPath))
                {
                    continue;
                }

                try
                {
                    if (File.Exists(rawPath))
                    {
                        if (IsPdfPath(rawPath))
                        {
                            // Converting to a full path first lets a relative path and an absolute
                            // path to the same file collapse into one entry.
                            uniquePaths.Add(Path.GetFullPath(rawPath));
                        }

                        continue;
                    }

                    if (Directory.Exists(rawPath))
                    {
                        foreach (string pdfPath in EnumeratePdfFilesSafe(rawPath))
                        {
                            uniquePaths.Add(pdfPath);
                        }
                    }
                }
                catch
                {
                    // Ignore malformed/unavailable paths.
                }
            }

            // The result is sorted case-insensitively, so the order doesn't depend on the input
            // order or the order of folder enumeration.
            return uniquePaths.OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>
        /// Walks the folder tree with an explicit stack instead of recursion, so deep trees don't
        /// need nested iterators. Results are produced lazily as the caller enumerates.
        /// </summary>
        private static IEnumerable<string> EnumeratePdfFilesSafe(string folder)
        {
            // Each popped folder has its own files yielded before its subfolders are pushed.
            // Folders are processed last-pushed-first, so the output isn't sorted;
            // ExpandInputPaths sorts it.
            Stack<string> pending = new Stack<string>();
            pending.Push(folder);

            while (pending.Count > 0)
            {
                string current = pending.Pop();
                IEnumerable<string> files = Enumerable.Empty<string>();

                try
                {
                    files = Directory.EnumerateFiles(current, "*.pdf", SearchOption.TopDirectoryOnly);
                }
                catch
                {
                    // Ignore folders without access.
                }

                foreach (string file in files)
                {
                    string fullPath = null;
                    // A yield return can't sit inside a try block that has a catch, so the path is
                    // resolved in the try and yielded after it.
                    try
                    {
                        fullPath = Path.GetFullPath(file);
                    }
                    catch
                    {
                        // Ignore invalid path entries.
                    }

                    if (!string.IsNullOrWhiteSpace(fullPath))
                    {
                        yield return fullPath;
                    }
                }

                IEnumerable<string> subFolders = Enumerable.Empty<string>();
                try
                {
                    subFolders = Directory.EnumerateDirectories(current);
                }
                catch
                {
                    // Ignore folders without access.
                }

                // Subfolders that can't be listed leave an empty sequence, so that branch is
                // skipped and the walk goes on with the rest of the stack.
                foreach (string subFolder in subFolders)
                {
                    pending.Push(subFolder);
                }
            }
        }

        /// <summary>
        /// Checks only the name's extension, case-insensitively; callers test for existence
        /// separately.
        /// </summary>
        private static bool IsPdfPath(string path)
        {
            return !string.IsNullOrWhiteSpace(path)
                && string.Equals(Path.GetExtension(path), ".pdf", StringComparison.OrdinalIgnoreCase);
        }



        /// <summary>
        /// Whitespace-only input becomes empty, and each character that is invalid in a file name
        /// is replaced by '_'. For example, " my/part " becomes "my_part".
        /// </summary>
        private static string SanitizeSuffix(string suffix)
        {
            if (string.IsNullOrWhiteSpace(suffix))
            {
                return string.Empty;
            }

            string safe = suffix.Trim();
            foreach (char invalidChar in Path.GetInvalidFileNameChars())
            {
                safe = safe.Replace(invalidChar, '_');
            }

            return safe;
        }

        /// <summary>
        /// Accepts comma-separated single pages and ranges. Empty input or "all" means every page.
        /// Any bad token fails the whole parse with one shared error message, and reversed ranges
        /// are swapped.
        /// </summary>
        private static bool TryParsePageRangeSpec(string input, out PageRangeSpec spec, out string error)
        {
            spec = new PageRangeSpec();
            error = null;

            if (string.IsNullOrWhiteSpace(input) || string.Equals(input.Trim(), "all", StringComparison.OrdinalIgnoreCase))
            {
                spec.AllPages = true;
                return true;
            }

            // Empty entries are dropped, so ",,5," parses the same as "5" and ",," means all
            // pages.
            string[] parts = input.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                spec.AllPages = true;
                return true;
            }

            foreach (string partRaw in parts)
            {
                string part = partRaw.Trim();
                if (part.Length == 0)
                {
                    continue;
                }

                // A token without '-' must be a positive integer, so "0", "abc" and "2.5" fail.
                if (part.IndexOf('-') < 0)
                {
                    int single;
                    if (!int.TryParse(part, out single) || single <= 0)
                    {
                        error = "Invalid page range. Use values like 1-5, 8, 10-12.";
                        return false;
                    }

                    spec.Entries.Add(new PageRangeEntry { Start = single, End = single });
                    continue;
                }

                // Empty pieces are removed, so "-5" and "5-" leave one bound and fail, and "1-2-3"
                // leaves three and fails. Both bounds must be positive.
                string[] bounds = part.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                int start;
                int end;
                if (bounds.Length != 2
                    || !int.TryParse(bounds[0].Trim(), out start)
                    || !int.TryParse(bounds[1].Trim(), out end)
                    || start <= 0
                    || end <= 0)
                {
                    error = "Invalid page range. Use values like 1-5, 8, 10-12.";
                    return false;
                }

                // Reversed bounds are swapped, so "9-3" becomes the range 3 to 9 rather than an
                // error.
                if (end < start)
                {
                    int tmp = start;
                    start = end;
                    end = tmp;
                }

                spec.Entries.Add(new PageRangeEntry { Start = start, End = end });
            }

            // Every token was blank after trimming, so the spec falls back to all pages instead of
            // selecting none.
            if (spec.Entries.Count == 0)
            {
                spec.AllPages = true;
            }

            return true;
        }

        /// <summary>
        /// Turns a parsed spec into 1-based page numbers within the document. A zero or negative
        /// page count gives an empty list, and a spec for all pages, or one with no entries, gives
        /// pages 1 to pageCount.
        /// </summary>
        private static List<int> ResolveSelectedPages(PageRangeSpec spec, int pageCount)
        {
            if (pageCount <= 0)
            {
                return new List<int>();
            }

            if (spec == null || spec.AllPages || spec.Entries.Count == 0)
            {
                return Enumerable.Range(1, pageCount).ToList();
            }

            // Pages keep the order of the entries and are never repeated. With spec "3-1, 2, 8-20"
            // and pageCount 10, the entries (1,3), (2,2) and (8,20) yield 1, 2, 3, 8, 9, 10.
            HashSet<int> seen = new HashSet<int>();
            List<int> result = new List<int>();
            foreach (PageRangeEntry entry in spec.Entries)
            {
                // Bounds are clamped to the document, so an entry lying wholly past the last page
                // adds nothing, and the result can be empty even though parsing succeeded.
                int start = Math.Max(1, entry.Start);
                int end = Math.Min(pageCount, entry.End);
                for (int page = start; page <= end; page++)
                {
                    if (seen.Add(page))
                    {
                        result.Add(page);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the path to write to, or null with skippedExisting set when the file exists and
        /// the mode is Skip. Callers must check for null before writing.
        /// </summary>
        private string ResolveOutputPath(
            string folder,
            string baseName,
            string extension,
            DuplicateMode duplicateMode,
            out bool skippedExisting)
        {
            skippedExisting = false;
            string candidate = Path.Combine(folder, baseName + extension);

            if (!File.Exists(candidate))
            {
                return candidate;
            }

            // Only an existing target reaches this switch. Rename, and any mode not listed, falls
            // to the default branch and picks a numbered name through GetUniqueFilePath.
            switch (duplicateMode)
            {
                case DuplicateMode.Overwrite:
                    return candidate;
                case DuplicateMode.Skip:
                    skippedExisting = true;
                    return null;
                default:
                    return GetUniqueFilePath(folder, baseName, extension);
            }
        }


        private static string NormalizeSimpleLine(string value)
        {
            string normalized = (value ?? string.Empty).Replace('\u00A0', ' ').Trim();
            return Regex.Replace(normalized, @"\s+", " ");
        }

        /// <summary>
        /// Blank or whitespace-only lines in a row beyond maxBlankLines are dropped, and each kept
        /// blank line is emptied. With maxBlankLines 1, the lines "a", "", " ", "b" become "a", "",
        /// "b".
        /// </summary>
        private static string CollapseBlankLines(string value, int maxBlankLines)
        {
            string normalized = NormalizeLineEndings(value);
            string[] lines = normalized.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            List<string> output = new List<string>(lines.Length);
            int blankCount = 0;

            foreach (string line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    blankCount++;
                    if (blankCount <= maxBlankLines)
                    {
                        output.Add(string.Empty);
                    }

                    continue;
                }

                blankCount = 0;
                output.Add(line);
            }

            // The final Trim removes leading and trailing blank lines as well as edge spaces.
            return string.Join(Environment.NewLine, output).Trim();
        }

        /// <summary>
        /// Walks the exception and all of its inner exceptions. A PdfException at any level, or a
        /// message containing one of the listed phrases (case-insensitive), classes the failure as
        /// an unreadable PDF.
        /// </summary>
        private static bool LooksLikeUnreadablePdfException(Exception ex)
        {
            for (Exception current = ex; current != null; current = current.InnerException)
            {
                string message = current.Message ?? string.Empty;

                if (current is PdfException)
                {
                    return true;
                }

                if (message.IndexOf("invalid pdf", StringComparison.OrdinalIgnoreCase) >= 0
                    || message.IndexOf("corrupt", StringComparison.OrdinalIgnoreCase) >= 0
                    || message.IndexOf("damaged", StringComparison.OrdinalIgnoreCase) >= 0
                    || message.IndexOf("cross reference", StringComparison.OrdinalIgnoreCase) >= 0
                    || message.IndexOf("unexpected end", StringComparison.OrdinalIgnoreCase) >= 0
                    || message.IndexOf("object reference", StringComparison.OrdinalIgnoreCase) >= 0
                    || message.IndexOf("header", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns raw text with no cleaning. Continuous mode, and any mode not listed, prefers
        /// plain extraction and uses layout extraction only when plain text is blank.
        /// </summary>
        private static string ExtractTextForMode(PdfPageBase page, TextOutputMode mode)
        {
            switch (mode)
            {
                case TextOutputMode.PlainText:
                    return ExtractTextFromPageSafe(page, withLayout: false) ?? string.Empty;
                case TextOutputMode.LayoutText:
                    return ExtractTextFromPageSafe(page, withLayout: true) ?? string.Empty;
                default:
                    string standard = ExtractTextFromPageSafe(page, withLayout: false);
                    if (!string.IsNullOrWhiteSpace(standard))
                    {
                        return standard;
                    }

                    return ExtractTextFromPageSafe(page, withLayout: true) ?? string.Empty;
            }
        }

        /// <summary>
        /// Continuous mode and any unlisted mode clean as plain text, then pass the result through
        /// ReflowText.
        /// </summary>
        private static string CleanExtractedText(string raw, TextOutputMode mode)
        {
            switch (mode)
            {
                case TextOutputMode.PlainText:
                    return CleanPlainText(raw);
                case TextOutputMode.LayoutText:
                    return CleanLayoutText(raw);
                default:
                    return ReflowText(CleanPlainText(raw));
            }
        }

        /// <summary>
        /// Combines extraction and cleaning in one pass. Unlike ExtractTextForMode, continuous mode
        /// extracts both candidates here and chooses between them.
        /// </summary>
        private static string ExtractCleanedTextForMode(PdfPageBase page, TextOutputMode mode)
        {
            switch (mode)
            {
                case TextOutputMode.PlainText:
                    return CleanPlainText(ExtractTextFromPageSafe(page, withLayout: false));
                case TextOutputMode.LayoutText:
                    return CleanLayoutText(ExtractTextFromPageSafe(page, withLayout: true));
                default:
                    return ExtractSmartContinuousText(page);
            }
        }

        /// <summary>
        /// Both candidates are extracted, cleaned with their own mode's rules and reflowed before
        /// being compared. A blank candidate loses at once, so the scoring only runs when both hold
        /// text.
        /// </summary>
        private static string ExtractSmartContinuousText(PdfPageBase page)
        {
            string rawPlain = ExtractTextFromPageSafe(page, withLayout: false);
            string rawLayout = ExtractTextFromPageSafe(page, withLayout: true);

            string plain = ReflowText(CleanPlainText(rawPlain));
            string layout = ReflowText(CleanLayoutText(rawLayout));

            if (string.IsNullOrWhiteSpace(plain))
            {
                return layout ?? string.Empty;
            }

            if (string.IsNullOrWhiteSpace(layout))
            {
                return plain ?? string.Empty;
            }

            // Plain text is the default; layout text wins only when ShouldPreferLayoutCandidate
            // finds it clearly more structured.
            return ShouldPreferLayoutCandidate(plain, layout) ? layout : plain;
        }

        /// <summary>
        /// Three tests are tried in order, each favouring layout only by a margin so that plain
        /// text wins ties. Layout wins with at least 2 table-like lines and more than plain; or
        /// with at least 2 more list, table or key-value lines; or with a readability score at
        /// least 4 higher.
        /// </summary>
        private static bool ShouldPreferLayoutCandidate(string plain, string layout)
        {
            List<string> plainLines = GetNonEmptyLines(plain);
            List<string> layoutLines = GetNonEmptyLines(layout);

            if (layoutLines.Count == 0)
            {
                return false;
            }

            if (plainLines.Count == 0)
            {
                return true;
            }

            // A line counts as table-like if IsTableLikeLine says so; these counts feed only the
            // first test.
            int plainTableLines = plainLines.Count(IsTableLikeLine);
            int layoutTableLines = layoutLines.Count(IsTableLikeLine);
            if (layoutTableLines >= 2 && layoutTableLines > plainTableLines)
            {
                return true;
            }

            int plainStructuredLines = CountStructuredLines(plainLines);
            int layoutStructuredLines = CountStructuredLines(layoutLines);
            // For example, 5 structured lines in plain text need at least 7 in layout text to pass
            // this test.
            if (layoutStructuredLines >= plainStructuredLines + 2)
            {
                return true;
            }

            int plainScore = ScoreReadableTextCandidate(plainLines);
            int layoutScore = ScoreReadableTextCandidate(layoutLines);
            // For example, plain scoring 6 needs layout to score 10 or more to win.
            return layoutScore >= plainScore + 4;
        }

        private static int CountStructuredLines(List<string> lines)
        {
            if (lines == null || lines.Count == 0)
            {
                return 0;
            }

            return lines.Count(line => IsListLine(line) || IsTableLikeLine(line) || IsKeyValueLine(line));
        }

        /// <summary>
        /// Weights structure and penalizes fragments: 4 per table-like line, 3 per list line, 2 per
        /// key-value line, minus 1 per broken fragment. A line can count in several categories.
        /// Three table lines, one list line and two fragments score 12 + 3 - 2 = 13.
        /// </summary>
        private static int ScoreReadableTextCandidate(List<string> lines)
        {
            if (lines == null || lines.Count == 0)
            {
                // An empty candidate gets the lowest possible score, so it can never win a
                // comparison.
                return int.MinValue;
            }

            int score = 0;
            int tableLikeLines = 0;
            int listLines = 0;
            int keyValueLines = 0;
            int brokenFragments = 0;

            foreach (string line in lines)
            {
                string text = (line ?? string.Empty).Trim();
                if (text.Length == 0)
                {
                    continue;
                }

                if (IsTableLikeLine(text))
                {
                    tableLikeLines++;
                }

                if (IsListLine(text))
                {
                    listLines++;
                }

                if (IsKeyValueLine(text))
                {
                    keyValueLines++;
                }

                if (IsLikelyBrokenTextFragment(text))
                {
                    brokenFragments++;
                }
            }

            score += tableLikeLines * 4;
            score += listLines * 3;
            score += keyValueLines * 2;
            score -= brokenFragments;

            // A single line over 1200 characters suggests text that was never split into lines, so
            // it loses 3 points.
            if (lines.Count == 1 && lines[0].Length > 1200)
            {
                score -= 3;
            }

            return score;
        }

        /// <summary>
        /// Flags a short line that looks cut off mid-sentence. Structured lines and headings are
        /// excluded, as are lines of 55 or more characters and lines ending in . ! ? : ; or ). Of
        /// the rest, only those ending in a lowercase ASCII letter count, such as "the quick
        /// brown".
        /// </summary>
        private static bool IsLikelyBrokenTextFragment(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                return false;
            }

            if (IsListLine(line) || IsHeadingLine(line) || IsTableLikeLine(line) || IsKeyValueLine(line))
            {
                return false;
            }

            string trimmed = line.Trim();
            // The earlier whitespace check guarantees a non-empty trimmed string, so reading its
            // last character can't go out of range.
            if (trimmed.Length >= 55)
            {
                return false;
            }

            char tail = trimmed[trimmed.Length - 1];
            if (tail == '.' || tail == '!' || tail == '?' || tail == ':' || tail == ';' || tail == ')')
            {
                return false;
            }

            // Lines ending in a digit, an uppercase letter or a non-ASCII letter aren't counted as
            // fragments.
            return Regex.IsMatch(trimmed, @"[a-z]$");
        }

        /// <summary>
        /// Flattens each line: NUL characters are removed, no-break spaces and tabs become spaces,
        /// runs of two or more spaces shrink to one, and the line is trimmed. Hyphenation and
        /// wrapped URLs are then fixed across lines, and blank runs are capped.
        /// </summary>
        private static string CleanPlainText(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
            {
                return string.Empty;
            }

            // Line endings are normalized before the split on Environment.NewLine, so the text can
            // then be cut into lines with that one separator.
            string normalized = NormalizeLineEndings(raw)
                .Replace("\0", string.Empty)
                .Replace('\u00A0', ' ');

            string[] lines = normalized.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            List<string> output = new List<string>(lines.Length);

            foreach (string lineRaw in lines)
            {
                string line = (lineRaw ?? string.Empty).Replace('\t', ' ');
                line = Regex.Replace(line, @" {2,}", " ").Trim();
                output.Add(line);
            }

            // Runs on the list of trimmed lines, before they are joined, so it can look at
            // neighbouring lines.
            output = FixHyphenationAndWrappedUrls(output);
            string merged = string.Join(Environment.NewLine, output);
            return CollapseBlankLines(merged, MaxBlankLinesInARow);
        }

        /// <summary>
        /// Unlike CleanPlainText, this keeps leading and inner spacing, because column alignment in
        /// layout text carries the table structure. Only trailing whitespace is removed.
        /// </summary>
        private static string CleanLayoutText(string raw)
        {
            if (string.IsNullOrWhiteSpace(raw))
            {
                return string.Empty;
            }

            string normalized = NormalizeLineEndings(raw)
                .Replace("\0", string.Empty)
                .Replace('\u00A0', ' ');

            string[] lines = normalized.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            List<string> output = new List<string>(lines.Length);
            foreach (string lineRaw in lines)
            {
                // Tabs become a single space and lines are not trimmed at the start, so
                // indentation and column gaps survive for the table-line checks used in scoring.
                string line = (lineRaw ?? string.Empty).Replace('\t', ' ').TrimEnd();
                output.Add(line);
            }

            string merged = string.Join(Environment.NewLine, output);
            return CollapseBlankLines(merged, MaxBlankLinesInARow);
        }

    }
}

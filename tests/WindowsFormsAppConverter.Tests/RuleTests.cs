/*
 * Checks the converter's rules one at a time by calling private methods of the form by name
 * through TestApp.Call. Out arguments go in as nulls in object arrays and are read back after the
 * call. Some tests build PDFs and run a full conversion to see the written files; others pass
 * PageTextResult lists or raw text straight to the text-shaping steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsAppConverter.Tests
{
    // The rules, branches and error paths that the jobs rest on.
    public class RuleTests
    {
        private static readonly string NL = Environment.NewLine;

        [Fact]
        public void PageRange_ParsesAndResolvesRangesAndRefusesBadInput()
        {
            using (var app = new TestApp())
            {
                // TryParsePageRangeSpec fills args[1] with the parsed spec and args[2] with an
                // error text. The spec then goes to ResolveSelectedPages with the PDF's page count
                // to give the page list.
                Func<string, int, List<int>> resolve = (text, pageCount) =>
                {
                    var args = new object[] { text, null, null };
                    Assert.True((bool)app.Call("TryParsePageRangeSpec", args), text);
                    return (List<int>)app.Call("ResolveSelectedPages", args[1], pageCount);
                };

                // Worked cases on 10 pages: duplicates collapse (1-3, 5, 5 gives 1, 2, 3, 5), a
                // reversed range is turned round (4-2 gives 2, 3, 4), and a range past the end is
                // cut at 10. A start past the end gives nothing, and blank or All selects every
                // page.
                Assert.Equal(new[] { 1, 2, 3, 5 }, resolve("1-3, 5, 5", 10));
                Assert.Equal(new[] { 2, 3, 4 }, resolve("4-2", 10));
                Assert.Equal(new[] { 8, 9, 10 }, resolve("8-20", 10));
                Assert.Empty(resolve("12", 10));
                Assert.Equal(new[] { 1, 2, 3 }, resolve("", 3));
                Assert.Equal(new[] { 1, 2, 3 }, resolve("All", 3));

                // Letters, page 0, a bad end and a range missing either bound all fail with the
                // same message.
                foreach (string bad in new[] { "abc", "0", "1-x", "3-", "-2" })
                {
                    var args = new object[] { bad, null, null };
                    Assert.False((bool)app.Call("TryParsePageRangeSpec", args), bad);
                    Assert.Equal("Invalid page range. Use values like 1-5, 8, 10-12.", args[2]);
                }
            }
        }

        [Fact]
        public void Convert_ChecksFilesFolderAndRangeBeforeWorking()
        {
            using (var app = new TestApp())
            {
                // Conversion checks, in this order, that files are queued, that the output folder
                // exists and that each file's range parses; each failure shows one message and
                // stops the run. A range that parses but fits no page (5-9 on a one-page PDF) ends
                // with an info message and writes nothing.
                Func<List<string>> convert = () => app.WithDialogs(() => app.Call("ConvertToTextAsync"));

                Assert.Equal(new[] { "No Files: Please add at least one PDF file." }, convert());

                app.Add(app.MakePdf("a.pdf", new[] { "one page" }));
                var output = app.Get<TextBox>("txtOutputPath");
                output.Text = Path.Combine(app.Folder, "missing");
                Assert.Equal(new[] { "Output Folder: Please select a valid output folder." }, convert());

                output.Text = app.Folder;
                app.Get<TextBox>("_txtPageRange").Text = "x";
                Assert.Equal(new[] { "Page Range: Invalid page range for 'a.pdf'.\n\nInvalid page range. Use values like 1-5, 8, 10-12." }, convert());

                app.Get<TextBox>("_txtPageRange").Text = "5-9";
                Assert.Equal(new[] { "Info: No valid PDFs matched the current selection." }, convert());
                Assert.Empty(Directory.GetFiles(app.Folder, "*.txt"));

                // The large-job warning triggers on size alone (3 GiB, one page) or on page count
                // alone (15001 pages), but not on 1024 with 10 pages.
                Assert.True((bool)app.Call("ShouldWarnForLargeJob", 3L * 1024 * 1024 * 1024, 1));
                Assert.True((bool)app.Call("ShouldWarnForLargeJob", 1024L, 15001));
                Assert.False((bool)app.Call("ShouldWarnForLargeJob", 1024L, 10));
            }
        }

        [Fact]
        public void DuplicateModes_RenameOverwriteOrSkipAnExistingTxt()
        {
            using (var app = new TestApp())
            {
                string existing = Path.Combine(app.Folder, "name.txt");
                // ResolveOutputPath takes folder, base name, extension and mode, and sets args[4]
                // to whether the file is to be skipped.
                Func<DuplicateMode, object[]> resolve = mode =>
                {
                    var args = new object[] { app.Folder, "name", ".txt", mode, null };
                    return new[] { app.Call("ResolveOutputPath", args), args[4] };
                };

                // With no name.txt present, Skip gets the plain path and no skip flag.
                Assert.Equal(new object[] { existing, false }, resolve(DuplicateMode.Skip));
                File.WriteAllText(existing, "old");
                // Rename counts up past existing copies: with name.txt taken it gives name
                // (1).txt, and with that taken too it gives name (2).txt.
                Assert.Equal(new object[] { Path.Combine(app.Folder, "name (1).txt"), false }, resolve(DuplicateMode.Rename));
                File.WriteAllText(Path.Combine(app.Folder, "name (1).txt"), "old");
                Assert.Equal(new object[] { Path.Combine(app.Folder, "name (2).txt"), false }, resolve(DuplicateMode.Rename));
                Assert.Equal(new object[] { existing, false }, resolve(DuplicateMode.Overwrite));
                // Only Skip with an existing file returns a null path and the skip flag.
                Assert.Equal(new object[] { null, true }, resolve(DuplicateMode.Skip));
            }
        }

        [Fact]
        public void Demo_ConvertsFiveFilesTheirFirstSelectedPageAndTwoThousandCharacters()
        {
            using (var app = new TestApp())
            {
                // The phrase is 27 characters, so each line is 3 × 27 + 2 = 83, and forty lines
                // give 3320 characters on page 1, well over the 2000-character demo limit.
                string longLine = string.Join(" ", Enumerable.Repeat("lorem ipsum dolor sit amet.", 3));
                app.MakePdf("doc1.pdf", Enumerable.Repeat(longLine, 40).ToArray(), new[] { "second page" });
                // Six files run against a five-file demo limit, so doc6 is left out. Rows follow
                // file names, so row 1 is doc2, whose range 2 makes page 2 its first selected
                // page.
                for (int i = 2; i <= 6; i++)
                {
                    app.MakePdf("doc" + i + ".pdf", new[] { "first page of " + i }, new[] { "second page" });
                }

                app.Add(app.Folder);
                app.Grid.CurrentCell = app.Grid.Rows[1].Cells["colFileName"];
                app.Get<TextBox>("_txtPageRange").Text = "2";

                var shown = app.WithDialogs(() => app.Call("ConvertToTextAsync"));

                Assert.Contains("- Max files per run: 5", shown[0]);
                Assert.Contains("- TXT outputs: 5", shown[1]);
                Assert.Contains("- Demo-truncated pages: 1", shown[1]);
                Func<string, string> read = name => File.ReadAllText(Path.Combine(app.Folder, name));
                Assert.Equal(new[] { "doc1_text.txt", "doc2_text.txt", "doc3_text.txt", "doc4_text.txt", "doc5_text.txt" },
                    Directory.GetFiles(app.Folder, "*.txt").Select(Path.GetFileName).OrderBy(n => n));
                string truncated = read("doc1_text.txt");
                Assert.EndsWith("[[Demo output truncated on this page. Activate TalbeBex to export the full text.]]", truncated);
                // The truncated page keeps about 2000 characters plus the marker, so the length
                // stays between 2000 and 2110.
                Assert.InRange(truncated.Length, 2000, 2000 + 110);
                Assert.EndsWith(NL + "second page", read("doc2_text.txt"));
                // Without a range only page 1 is written, so doc3 lacks its second page.
                Assert.EndsWith(NL + "first page of 3", read("doc3_text.txt"));
                Assert.DoesNotContain("second page", read("doc3_text.txt"));
            }
        }

        [Fact]
        public void OneTxtPerPage_WritesANumberedFilePerPage()
        {
            using (var app = new TestApp())
            {
                app.Add(app.MakePdf("doc.pdf", new[] { "page one" }, new[] { "page two" }));
                app.Get<TextBox>("_txtPageRange").Text = "2";
                app.Get<CheckBox>("chkPageWiseText").Checked = true;

                app.WithDialogs(() => app.Call("ConvertToTextAsync"));

                // Each page file adds _page_ and the page number padded to four digits, and only
                // page 2 is in range; the text carries no page header.
                Assert.Equal(new[] { "doc_text_page_0002.txt" }, Directory.GetFiles(app.Folder, "*.txt").Select(Path.GetFileName));
                Assert.Equal("page two", File.ReadAllText(Path.Combine(app.Folder, "doc_text_page_0002.txt")));
            }
        }

        [Fact]
        public void Settings_ShapeEachFilesText()
        {
            using (var app = new TestApp())
            {
                // Rows sort by name, so row 0 is layout.pdf, row 1 plain.pdf and row 2 smooth.pdf.
                // layout gets output mode 1 and encoding 1, plain gets output mode 0, and smooth
                // gets page break mode 2.
                string[] page = { "Item|Price", "Widget|9.99", "A sentence that breaks a hyphen-", "ated word in two." };
                app.Add(app.MakePdf("plain.pdf", page), app.MakePdf("layout.pdf", page), app.MakePdf("smooth.pdf", page));
                SetRow(app, 0, "_cmbOutputMode", 1);
                SetRow(app, 0, "_cmbEncoding", 1);
                SetRow(app, 1, "_cmbOutputMode", 0);
                SetRow(app, 2, "_cmbPageBreakMode", 2);
                // The suffix is changed while row 2 is still current, so only smooth.pdf gets _x;
                // the others keep _text.
                app.Get<TextBox>("_txtSuffix").Text = "_x";

                app.WithDialogs(() => app.Call("ConvertToTextAsync"));

                byte[] layout = File.ReadAllBytes(Path.Combine(app.Folder, "layout_text.txt"));
                // Encoding index 1 writes UTF-16 little endian with its FF FE byte order mark, and
                // layout mode pads Item with thirty spaces to put Price at its column.
                Assert.Equal(new byte[] { 0xFF, 0xFE }, layout.Take(2));
                Assert.Contains("Item" + new string(' ', 30), Encoding.Unicode.GetString(layout));
                // Mode 0 keeps one line per text line but joins the hyphen-split word. The default
                // mode on smooth.pdf joins all lines with spaces, and page break mode 2 adds no
                // page header there.
                Assert.Contains("Item Price\r\nWidget 9.99\r\nA sentence that breaks a hyphenated word in two.",
                    File.ReadAllText(Path.Combine(app.Folder, "plain_text.txt")));
                Assert.Equal("Item Price Widget 9.99 A sentence that breaks a hyphenated word in two.",
                    File.ReadAllText(Path.Combine(app.Folder, "smooth_x.txt")));
            }
        }

        [Fact]
        public void Convert_CountsProtectedUnreadableAndTextlessFilesApart()
        {
            using (var app = new TestApp())
            {
                // Both files are valid when added and are spoiled afterwards, one replaced by a
                // locked PDF and one by plain text. They therefore fail at conversion and are
                // counted there rather than at add.
                string locked = app.MakePdf("locked.pdf", new[] { "text" });
                string broken = app.MakePdf("broken.pdf", new[] { "text" });
                app.MakePdf("drawing.pdf", new string[0]);
                app.Add(app.Folder);
                File.Copy(app.MakeLockedPdf("source.pdf"), locked, true);
                File.Delete(Path.Combine(app.Folder, "source.pdf"));
                File.WriteAllText(broken, "no longer a PDF");

                var shown = app.WithDialogs(() => app.Call("ConvertToTextAsync"));

                Assert.Contains("- TXT outputs: 1", shown[1]);
                Assert.Contains("- Pages without extractable text: 1", shown[1]);
                Assert.Contains("- Image-only PDFs detected: 1", shown[1]);
                Assert.Contains("- Password-protected files skipped: 1", shown[1]);
                Assert.Contains("- Unreadable/corrupt files skipped: 1", shown[1]);
                // A PDF with no text still gets a file: a notice for the whole file, then the page
                // header and a notice for the page.
                Assert.Equal(
                    "No extractable text found. This PDF may be scanned or image-based. OCR is not included in this tool." + NL + NL + NL +
                    "---- Page 1 ----" + NL + NL +
                    "[No extractable text found on this page. This page may be scanned or image-based.]",
                    File.ReadAllText(Path.Combine(app.Folder, "drawing_text.txt")));
            }
        }

        [Fact]
        public void PageBreaks_SeparatorFormFeedOrBlankLine()
        {
            using (var app = new TestApp())
            {
                // Headers use each result's PageNumber, 3 and 4, not its place in the list.
                Func<PageBreakMode, string> build = mode => (string)app.Call("BuildDocumentText",
                    new List<PageTextResult>
                    {
                        new PageTextResult { PageNumber = 3, Text = "Alpha", HasExtractableText = true },
                        new PageTextResult { PageNumber = 4, Text = "Beta", HasExtractableText = true }
                    },
                    new ConversionSettings { PageBreakMode = mode });

                // Separator puts a header and a blank line before each page, FormFeed joins pages
                // with a form feed character alone, and None leaves one blank line between them.
                Assert.Equal("---- Page 3 ----" + NL + NL + "Alpha" + NL + "---- Page 4 ----" + NL + NL + "Beta", build(PageBreakMode.Separator));
                Assert.Equal("Alpha\fBeta", build(PageBreakMode.FormFeed));
                Assert.Equal("Alpha" + NL + NL + "Beta", build(PageBreakMode.None));
            }
        }

        [Fact]
        public void RepeatedHeadersAndFooters_AreRemovedFromThreePagesOrMore()
        {
            using (var app = new TestApp())
            {
                // Each page has the same first line, a body that differs (n = 1 gives Body B) and
                // a last line differing only in its page number.
                Func<int, List<PageTextResult>> pages = count => Enumerable.Range(1, count)
                    .Select(n => new PageTextResult { PageNumber = n, Text = "ACME Report\r\nBody " + (char)('A' + n) + "\r\nPage " + n + " of 9" })
                    .ToList();

                var three = pages(3);
                app.Call("RemoveRepeatedHeadersAndFooters", three);
                // With three pages both the header and the numbered footer are dropped, so lines
                // that differ only in their numbers still count as repeats.
                Assert.Equal(new[] { "Body B", "Body C", "Body D" }, three.Select(p => p.Text));

                var two = pages(2);
                app.Call("RemoveRepeatedHeadersAndFooters", two);
                // With two pages nothing is removed.
                Assert.Equal("ACME Report\r\nBody B\r\nPage 1 of 9", two[0].Text);
            }
        }

        [Fact]
        public void Reflow_JoinsWrappedLinesHyphensAndUrlsButKeepsHeadingsAndLists()
        {
            using (var app = new TestApp())
            {
                // Input uses LF breaks, yet kept breaks come out as CR LF. The all-caps heading
                // and the dash items keep their own lines. jum- and ped join without the hyphen,
                // the address broken after a slash joins without a space, and the short line then
                // is joined like the rest.
                string text = (string)app.Call("ReflowText",
                    "INTRODUCTION\nThe quick brown fox jum-\nped over the lazy dog and\nkept running. See https://www.example.com/docs/\n" +
                    "guide.html for more and\nthen\nread on.\n- first item\n- second item");

                Assert.Equal(
                    "INTRODUCTION\r\nThe quick brown fox jumped over the lazy dog and kept running. " +
                    "See https://www.example.com/docs/guide.html for more and then read on.\r\n- first item\r\n- second item", text);
            }
        }

        /// <summary>
        /// Selects the row first so the combo change is saved to that row's settings and not
        /// another's.
        /// </summary>
        private static void SetRow(TestApp app, int row, string combo, int index)
        {
            app.Grid.CurrentCell = app.Grid.Rows[row].Cells["colFileName"];
            app.Get<ComboBox>(combo).SelectedIndex = index;
        }
    }
}

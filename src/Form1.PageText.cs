/*
 * Cleans up text that has been pulled from each page and joins it into one document string. Header
 * and footer removal counts the first two and last two non-empty lines of every page after
 * normalizing them. Any line found on enough pages is stripped from the top or bottom of each
 * page. Finalizing collapses blank runs and flags empty pages. BuildDocumentText reads that flag,
 * so it depends on FinalizePageTexts having run first.
 */
using Syncfusion.Pdf.Parsing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WindowsFormsAppConverter
{
    public partial class Form1 : Form
    {
        private static void RemoveRepeatedHeadersAndFooters(List<PageTextResult> pages)
        {
            // With fewer than three pages, nothing is counted or removed.
            if (pages == null || pages.Count < 3)
                return;

            // At least 60% of pages, and never fewer than 2. For example, 10 pages gives 6, 4
            // pages gives ceil(2.4) = 3, and 3 pages gives ceil(1.8) = 2.
            int threshold = Math.Max(2, (int)Math.Ceiling(pages.Count * 0.60));

            var topCounts = new Dictionary<string, int>(StringComparer.Ordinal);
            var bottomCounts = new Dictionary<string, int>(StringComparer.Ordinal);

            foreach (var page in pages)
            {
                var lines = GetNonEmptyLines(page.Text);

                // Distinct keeps a page from counting the same candidate twice, such as two top
                // lines that both normalize to "Page #". A page with a single non-empty line feeds
                // that line to both the top and the bottom counts.
                foreach (var candidate in lines.Take(2).Select(NormalizeCandidateForRepeatMatch).Distinct())
                {
                    // An empty candidate is how NormalizeCandidateForRepeatMatch rejects over-long
                    // lines.
                    if (string.IsNullOrWhiteSpace(candidate))
                        continue;

                    if (topCounts.TryGetValue(candidate, out int existing))
                        topCounts[candidate] = existing + 1;
                    else
                        topCounts[candidate] = 1;
                }

                // AsEnumerable makes this the LINQ Reverse, which yields a reversed sequence.
                // Otherwise List.Reverse would reorder the list in place.
                foreach (var candidate in lines.AsEnumerable().Reverse().Take(2).Select(NormalizeCandidateForRepeatMatch).Distinct())
                {
                    if (string.IsNullOrWhiteSpace(candidate))
                        continue;

                    if (bottomCounts.TryGetValue(candidate, out int existing))
                        bottomCounts[candidate] = existing + 1;
                    else
                        bottomCounts[candidate] = 1;
                }
            }

            var repeatedTop = new HashSet<string>(
                topCounts.Where(x => x.Value >= threshold).Select(x => x.Key),
                StringComparer.Ordinal);

            var repeatedBottom = new HashSet<string>(
                bottomCounts.Where(x => x.Value >= threshold).Select(x => x.Key),
                StringComparer.Ordinal);

            foreach (var page in pages)
            {
                // Stripping runs on every page, so a page that missed the threshold count still
                // loses a matching edge line.
                page.Text = StripRepeatedTopAndBottomLines(page.Text, repeatedTop, repeatedBottom);
            }
        }

        private static void FinalizePageTexts(List<PageTextResult> pages)
        {
            foreach (var page in pages)
            {
                page.Text = CollapseBlankLines(page.Text, maxBlankLines: MaxBlankLinesInARow);
                // The flag is tested after collapsing, so a page holding only blank lines counts
                // as having no text.
                page.HasExtractableText = !string.IsNullOrWhiteSpace(page.Text);

                if (!page.HasExtractableText)
                {
                    // The placeholder replaces the text, but HasExtractableText stays false.
                    page.Text = NoTextPageMessage;
                }
            }
        }

        private static string BuildDocumentText(List<PageTextResult> pages, ConversionSettings settings)
        {
            var sb = new StringBuilder();

            if (!pages.Any(p => p.HasExtractableText))
            {
                sb.AppendLine(NoTextDocumentMessage);
                sb.AppendLine();
            }

            for (int i = 0; i < pages.Count; i++)
            {
                var page = pages[i];

                if (settings.PageBreakMode == PageBreakMode.FormFeed)
                {
                    // The form feed goes between pages only, never before the first.
                    if (i > 0)
                        sb.Append('\f');
                }
                else if (settings.PageBreakMode == PageBreakMode.Separator)
                {
                    // The blank line is skipped at the very start. It still appears after the
                    // no-text document message, because that message already fills the builder.
                    if (sb.Length > 0)
                        sb.AppendLine();

                    sb.AppendLine($"---- Page {page.PageNumber} ----");
                    sb.AppendLine();
                }
                else
                {
                    // Two line breaks put one blank line between pages.
                    if (sb.Length > 0)
                    {
                        sb.AppendLine();
                        sb.AppendLine();
                    }
                }

                // Trailing whitespace is trimmed so that only the chosen break mode controls
                // spacing. A null Text appends nothing.
                sb.Append(page.Text?.TrimEnd());
            }

            return sb.ToString().TrimEnd();
        }

        private static List<string> GetNonEmptyLines(string text)
        {
            // Whitespace-only lines are dropped, so "first two" and "last two" ignore blank
            // padding.
            return NormalizeLineEndings(text)
                .Split(new[] { "\r\n" }, StringSplitOptions.None)
                .Select(x => x ?? string.Empty)
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .ToList();
        }

        private static string NormalizeCandidateForRepeatMatch(string line)
        {
            string normalized = NormalizeSimpleLine(line);

            // Digit runs become "#", so "Page 3 of 10" and "Page 4 of 10" both match as "Page # of
            // #".
            normalized = Regex.Replace(normalized, @"\d+", "#");

            // Lines longer than 140 characters after normalizing are never treated as headers or
            // footers.
            if (normalized.Length > 140)
                return string.Empty;

            return normalized;
        }

        private static string StripRepeatedTopAndBottomLines(string text, HashSet<string> topRemovals, HashSet<string> bottomRemovals)
        {
            var lines = NormalizeLineEndings(text).Split(new[] { "\r\n" }, StringSplitOptions.None).ToList();

            // Each call removes at most one line, so calling it twice per end matches the two
            // lines counted per end.
            RemoveMatchingLine(lines, topRemovals, fromStart: true);
            RemoveMatchingLine(lines, topRemovals, fromStart: true);

            RemoveMatchingLine(lines, bottomRemovals, fromStart: false);
            RemoveMatchingLine(lines, bottomRemovals, fromStart: false);

            return string.Join("\r\n", lines);
        }

        private static void RemoveMatchingLine(List<string> lines, HashSet<string> removalSet, bool fromStart)
        {
            if (lines == null || lines.Count == 0 || removalSet == null || removalSet.Count == 0)
                return;

            if (fromStart)
            {
                for (int i = 0; i < lines.Count; i++)
                {
                    // Blank lines are passed over. The first non-blank line alone decides, and the
                    // loop stops whether or not that line was removed.
                    if (string.IsNullOrWhiteSpace(lines[i]))
                        continue;

                    string normalized = NormalizeCandidateForRepeatMatch(lines[i]);
                    if (removalSet.Contains(normalized))
                    {
                        lines.RemoveAt(i);
                    }

                    break;
                }
            }
            else
            {
                for (int i = lines.Count - 1; i >= 0; i--)
                {
                    if (string.IsNullOrWhiteSpace(lines[i]))
                        continue;

                    string normalized = NormalizeCandidateForRepeatMatch(lines[i]);
                    if (removalSet.Contains(normalized))
                    {
                        lines.RemoveAt(i);
                    }

                    break;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Cleans and reflows plain text pulled out of PDFs, and adds small helpers that inspect a
 * Syncfusion PdfLoadedDocument and the file system. CleanTextForProfessionalTxt tidies lines
 * (tabs, bullets, wide gaps, blank runs) and then rejoins hyphen breaks and wrapped URLs through
 * FixHyphenationAndWrappedUrls. ReflowText trims every line and drops blank lines judged to be
 * soft wraps. It then splits the text into blocks at the remaining blank lines and merges each
 * block's lines into paragraphs, unless list, heading, key-value, table or page-separator
 * predicates say a line must stay alone. The PDF helpers find properties and ExtractText by name
 * through reflection, and they return -1, null, false or an empty string instead of throwing.
 */
using Syncfusion.Pdf;
using Syncfusion.Pdf.Parsing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
namespace WindowsFormsAppConverter
{
    public partial class Form1 : Form
    {
        // ---------------------------
        // TXT <-> PDF (text-only structure)
        // ---------------------------

        private static string CleanTextForProfessionalTxt(string text)
        {
            // Null or whitespace-only input yields an empty string, not null.
            if (string.IsNullOrWhiteSpace(text)) return "";

            // Turning lone CR into a line break first means the split below also separates lines
            // that used old CR-only endings.
            text = NormalizeLineEndings(text);

            // Remove trailing spaces per line + normalize bullets
            var lines = text.Replace("\r\n", "\n").Split('\n');
            var list = new List<string>(lines.Length);

            int blankRun = 0;
            foreach (var raw in lines)
            {
                // Split never yields null, but the guard keeps the chain from throwing; tabs
                // become spaces so the gap rule below also sees them.
                var l = (raw ?? "").Replace('\t', ' ').TrimEnd();

                // Normalize bullets
                var t = l.TrimStart();
                // Bullets are rebuilt from the left-trimmed text, so "   -    item" and "• item"
                // both become "- item" with one space.
                if (t.StartsWith("- ")) l = "- " + t.Substring(2).TrimStart();
                else if (t.StartsWith("• ")) l = "- " + t.Substring(2).TrimStart();

                // Avoid big gaps
                l = Regex.Replace(l, @" {3,}", " ");

                // Only the first blank line of a run is kept, so "a", "", "", "", "b" becomes "a",
                // "", "b".
                if (string.IsNullOrWhiteSpace(l))
                {
                    blankRun++;
                    if (blankRun <= 1) list.Add(""); // keep only 1 blank
                }
                else
                {
                    blankRun = 0;
                    // Leading indentation is dropped from every non-blank line; the final Trim
                    // then removes blank lines at both ends.
                    list.Add(l.TrimStart());
                }
            }

            // Join split URLs that were hyphenated or wrapped across lines
            list = FixHyphenationAndWrappedUrls(list);

            // Reassemble
            return string.Join("\r\n", list).Trim();
        }

        /// <summary>
        /// Makes a single pass and merges at most two lines at a time; a merged line is not checked
        /// again against the line after it. For example "con-", "tin-", "uing" becomes "contin-",
        /// "uing".
        /// </summary>
        private static List<string> FixHyphenationAndWrappedUrls(List<string> lines)
        {
            var result = new List<string>(lines.Count);

            for (int i = 0; i < lines.Count; i++)
            {
                var cur = lines[i] ?? "";

                if (i < lines.Count - 1)
                {
                    var next = lines[i + 1] ?? "";

                    // Case A: line ends with "-" -> join immediately
                    if (cur.EndsWith("-") && !string.IsNullOrWhiteSpace(next))
                    {
                        var curTrim = cur.TrimEnd();
                        var nextTrim = next.TrimStart();

                        bool urlPiece = LooksLikeUrlPiece(curTrim, nextTrim);
                        bool wordBreak = LooksLikeWordHyphenBreak(curTrim, nextTrim);

                        // URL continuation: join without space, keep hyphen
                        if (urlPiece)
                        {
                            result.Add(curTrim + nextTrim);
                            i++; // skip next
                            continue;
                        }

                        // Word continuation: remove hyphen + newline
                        if (wordBreak)
                        {
                            // Drops the trailing hyphen before gluing, so "infor-" + "mation"
                            // gives "information".
                            result.Add(curTrim.Substring(0, curTrim.Length - 1) + nextTrim);
                            i++; // skip next
                            continue;
                        }
                    }
                }

                // Lines that match neither case, and the last line, are copied unchanged.
                result.Add(cur);
            }

            return result;
        }

        /// <summary>
        /// Only the last token of the current line is tested, but the whole next line is searched,
        /// so a next line holding any "/" or ".com" anywhere also returns true.
        /// </summary>
        private static bool LooksLikeUrlPiece(string cur, string next)
        {
            var c = GetLastToken(cur).ToLowerInvariant();
            var n = (next ?? "").ToLowerInvariant();

            // typical cues
            if (c.Contains("http://") || c.Contains("https://") || c.Contains("www.")) return true;
            if (c.Contains("://") || c.Contains(".com") || c.Contains(".in") || c.Contains(".org") || c.Contains(".net")) return true;

            // If next looks like rest of url/domain
            if (n.Contains(".com") || n.Contains(".in") || n.Contains(".org") || n.Contains(".net") || n.Contains(".html") || n.Contains("/")) return true;

            return false;
        }

        private static bool LooksLikeWordHyphenBreak(string cur, string next)
        {
            // Callers only pass a current line that ends in "-", which is why the character two
            // places from the end is read as the one before the hyphen.
            if (string.IsNullOrEmpty(cur) || string.IsNullOrEmpty(next)) return false;
            if (cur.Length < 3) return false;

            char endChar = cur[cur.Length - 2]; // char before hyphen
            char nextChar = next.Length > 0 ? next[0] : '\0';

            bool endsWithLetter = char.IsLetter(endChar);
            bool nextStartsWithLetterOrDigit = char.IsLetter(nextChar) || char.IsLetterOrDigit(nextChar);

            // Joining needs a lowercase start on the next line, so "pre-" + "Processing" stays
            // split while "pre-" + "processing" joins.
            bool prefersJoin = char.IsLower(nextChar);

            // A URL-looking pair is never treated as a word break, so its hyphen survives.
            if (LooksLikeUrlPiece(cur, next))
                return false;

            return endsWithLetter && nextStartsWithLetterOrDigit && prefersJoin;
        }
        private static string ReflowText(string input)
        {
            // Null becomes an empty string; whitespace-only input is returned unchanged rather
            // than trimmed.
            if (string.IsNullOrWhiteSpace(input)) return input ?? "";

            // Every line is trimmed at both ends, so blank lines become exactly "" and the Length
            // == 0 tests below find them.
            var inputLines = input.Replace("\r\n", "\n").Split('\n')
                .Select(NormalizeReflowLine)
                .ToList();

            // Soft-wrap blanks are removed before blocks are formed; otherwise a wrapped sentence
            // would be cut into separate blocks and never rejoined.
            var lines = RemoveSoftWrapBlankLines(inputLines);

            var flow = new List<string>(lines.Count);
            for (int i = 0; i < lines.Count; i++)
            {
                // Blank lines that survived act as paragraph separators and pass through as "".
                if (lines[i].Length == 0)
                {
                    flow.Add("");
                    continue;
                }

                // Gathers consecutive non-empty lines into one block. On reaching a blank, i is
                // moved back so the outer loop's increment lands on that blank and emits it.
                var block = new List<string>();
                for (; i < lines.Count; i++)
                {
                    var line = lines[i];
                    if (line.Length == 0)
                    {
                        i--;
                        break;
                    }
                    block.Add(line);
                }

                AppendReflowedBlock(block, flow);
            }

            // Blank runs are capped at MaxBlankLinesInARow, lines are joined with CRLF, and blank
            // lines at both ends are trimmed off.
            flow = CollapseBlankRuns(flow, MaxBlankLinesInARow);
            return string.Join("\r\n", flow).Trim();
        }

        private static string NormalizeReflowLine(string line)
        {
            return (line ?? string.Empty).Replace('\t', ' ').Trim();
        }

        /// <summary>
        /// Lists with fewer than three lines are returned as the same instance, because a blank
        /// needs a neighbour on each side to be judged.
        /// </summary>
        private static List<string> RemoveSoftWrapBlankLines(List<string> lines)
        {
            if (lines == null || lines.Count < 3)
                return lines ?? new List<string>();

            var cleaned = new List<string>(lines.Count);

            for (int i = 0; i < lines.Count; i++)
            {
                var current = lines[i] ?? string.Empty;

                if (current.Length == 0)
                {
                    // Each blank is judged against the nearest non-empty lines on either side,
                    // skipping other blanks, so all blanks in one run are kept or dropped
                    // together.
                    var previous = FindPreviousNonEmptyLine(lines, i - 1);
                    var next = FindNextNonEmptyLine(lines, i + 1);

                    if (ShouldDropSoftWrapBlank(previous, next))
                        continue;
                }

                cleaned.Add(current);
            }

            return cleaned;
        }

        private static string FindPreviousNonEmptyLine(List<string> lines, int start)
        {
            for (int i = start; i >= 0; i--)
            {
                var line = lines[i] ?? string.Empty;
                if (line.Length > 0)
                    return line;
            }

            // Returns "" when none exists, which makes ShouldDropSoftWrapBlank keep blanks at the
            // start and end of the text.
            return string.Empty;
        }

        private static string FindNextNonEmptyLine(List<string> lines, int start)
        {
            for (int i = start; i < lines.Count; i++)
            {
                var line = lines[i] ?? string.Empty;
                if (line.Length > 0)
                    return line;
            }

            return string.Empty;
        }

        /// <summary>
        /// Rules are checked in order and the first one that applies decides. "The quick brown",
        /// blank, "fox jumps" reaches the last line and the blank is dropped. "Done.", blank, "Next
        /// part" is kept, because the previous line ends a sentence.
        /// </summary>
        private static bool ShouldDropSoftWrapBlank(string previous, string next)
        {
            if (string.IsNullOrWhiteSpace(previous) || string.IsNullOrWhiteSpace(next))
                return false;

            if (IsPageSeparatorLine(previous) || IsPageSeparatorLine(next))
                return false;

            if (IsTableLikeLine(previous) || IsTableLikeLine(next))
                return false;

            if (IsKeyValueLine(previous) || IsKeyValueLine(next))
                return false;

            // A lone marker such as "1." loses the blank after it, so the marker can join its item
            // text during reflow.
            if (IsListMarkerOnly(previous))
                return true;

            // A heading-style colon keeps its blank before a URL, list item or heading. Otherwise
            // the colon counts as a sentence end in the later rules.
            if (previous.EndsWith(":"))
            {
                if (IsLikelyUrlLine(next) || IsListLine(next) || IsHeadingLine(next))
                    return false;
            }

            if (EndsSentence(previous) && StartsNewThought(next))
                return false;

            // A list item followed by ordinary text is treated as a wrapped item, so the blank
            // between them is removed.
            if (IsListLine(previous) && !IsListLine(next))
                return true;

            if (CurrentEndsWithUrlToken(GetLastToken(previous)) || ShouldJoinWithoutSpace(previous, next))
                return true;

            return !EndsSentence(previous) && !StartsNewThought(next);
        }

        /// <summary>
        /// Trims, collapses runs of two or more spaces to one, then repairs split words.
        /// AppendLineContinuation calls it again on the whole paragraph each time a line is added.
        /// </summary>
        private static string NormalizeInlineSpacing(string text)
        {
            var result = Regex.Replace((text ?? string.Empty).Trim(), @" {2,}", " ");
            return FixBrokenWordSpacing(result);
        }

        private static string FixBrokenWordSpacing(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return text ?? string.Empty;

            // Joins a 1–2 letter fragment to the lowercase word after it. A single letter joins
            // only if it is uppercase and not "I" or "A" ("T he" becomes "The"). Two letters join
            // only if they are in the prefix list ("Th ere" becomes "There").
            text = Regex.Replace(
                text,
                @"\b([A-Za-z]{1,2}) ([a-z]{2,})\b",
                match =>
                {
                    var prefix = match.Groups[1].Value;
                    var suffix = match.Groups[2].Value;

                    if (prefix.Length == 1)
                    {
                        if (!char.IsUpper(prefix[0]) || prefix == "I" || prefix == "A")
                            return match.Value;

                        return prefix + suffix;
                    }

                    if (IsCommonSplitWordPrefix(prefix))
                        return prefix + suffix;

                    return match.Value;
                });

            // Second pass glues a common suffix onto a word of four or more letters ("walk ed"
            // becomes "walked"), but leaves all-uppercase roots such as acronyms apart.
            return Regex.Replace(
                text,
                @"\b([A-Za-z]{4,}) (ed|ing|er|ers|es)\b",
                match =>
                {
                    var root = match.Groups[1].Value;
                    if (root.All(char.IsUpper))
                        return match.Value;

                    return root + match.Groups[2].Value;
                });
        }

        private static bool IsCommonSplitWordPrefix(string prefix)
        {
            // Compared in lower case, so "TH", "Th" and "th" all match.
            switch ((prefix ?? string.Empty).ToLowerInvariant())
            {
                case "br":
                case "ch":
                case "cl":
                case "cr":
                case "dr":
                case "fl":
                case "fr":
                case "gr":
                case "pl":
                case "pr":
                case "sc":
                case "sh":
                case "sl":
                case "sm":
                case "sp":
                case "st":
                case "sw":
                case "ta":
                case "th":
                case "tr":
                case "wh":
                case "wr":
                    return true;
                default:
                    return false;
            }
        }

        private static void AppendReflowedBlock(List<string> block, List<string> output)
        {
            if (block == null || block.Count == 0)
                return;

            // Blocks that are mostly table rows or key-value pairs keep their line breaks. Space
            // runs are not collapsed there, so column gaps survive, but word-split repair still
            // runs.
            if (ShouldPreserveBlockLines(block))
            {
                output.AddRange(block.Select(line => FixBrokenWordSpacing((line ?? string.Empty).TrimEnd())));
                return;
            }

            for (int lineIndex = 0; lineIndex < block.Count; lineIndex++)
            {
                var line = block[lineIndex];

                // Headings and page separators are emitted alone and never start or join a
                // paragraph.
                if (IsStandaloneLine(line))
                {
                    output.Add(NormalizeInlineSpacing(line));
                    continue;
                }

                // When a paragraph begins with a list marker, later lines that merely look like
                // headings are absorbed into it instead of breaking it (see
                // ShouldKeepSeparateLine).
                var listParagraph = IsListLine(line);
                var paragraph = new StringBuilder(NormalizeInlineSpacing(line));

                // The inner loop advances the shared lineIndex, so lines merged into this
                // paragraph are not visited again by the outer loop.
                for (; lineIndex + 1 < block.Count; lineIndex++)
                {
                    var nextLine = block[lineIndex + 1];

                    if (ShouldKeepSeparateLine(paragraph.ToString(), nextLine, listParagraph))
                        break;

                    AppendLineContinuation(paragraph, nextLine);
                }

                output.Add(paragraph.ToString());
            }
        }

        /// <summary>
        /// Any whitespace-only line counts as blank; up to maxBlank are kept per run, and a
        /// maxBlank of zero removes them all.
        /// </summary>
        private static List<string> CollapseBlankRuns(List<string> lines, int maxBlank)
        {
            var cleaned = new List<string>(lines.Count);
            int blankRun = 0;

            foreach (var line in lines)
            {
                if (string.IsNullOrWhiteSpace(line))
                {
                    blankRun++;
                    if (blankRun <= maxBlank)
                        cleaned.Add("");
                    continue;
                }

                blankRun = 0;
                // Non-blank lines lose trailing spaces here, so only kept blank lines can be
                // empty.
                cleaned.Add(line.TrimEnd());
            }

            return cleaned;
        }
        private static bool IsListLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;
            // Recognises bullets (-, *, •, ·, en dash, em dash), letter items such as "a)" or
            // "(a)", roman items such as "iv)", and numbered items such as "3.", "3)", "1.2" or
            // "1.2." — each must be followed by whitespace.
            if (Regex.IsMatch(line, @"^(\-|\*|•|·|–|—)\s+")) return true;
            if (Regex.IsMatch(line, @"^\(?[A-Za-z]\)\s+")) return true;
            if (Regex.IsMatch(line, @"^\(?[ivxlcdmIVXLCDM]+\)\s+")) return true;
            if (Regex.IsMatch(line, @"^\d+([\.\)]|\.\d+[\.\)]?)\s+")) return true;
            return false;
        }

        private static bool IsListMarkerOnly(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;
            // True only when the trimmed line is nothing but a marker such as "1.", "2)", "b)" or
            // "iv)"; bullets and "(a)" forms are not included.
            return Regex.IsMatch(line.Trim(), @"^(\d+[\.\)]|[A-Za-z]\)|[ivxlcdmIVXLCDM]+\))$");
        }

        private static bool IsHeadingLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;
            if (IsPageSeparatorLine(line)) return true;
            // A colon line counts as a heading when it starts with an uppercase letter or digit
            // and is 3 to 60 characters long, for example "Payment Details:".
            if (line.EndsWith(":") && Regex.IsMatch(line, @"^[A-Z0-9][A-Za-z0-9 /&().,#'\-]{1,58}:$")) return true;
            // Short lines made only of uppercase letters, digits, spaces, "-" and "&" also count,
            // for example "SECTION 2 - TERMS"; a line of digits alone qualifies too.
            if (line.Length <= 40 && Regex.IsMatch(line, @"^[A-Z0-9 \-\&]+$")) return true;
            return false;
        }

        private static bool StartsNewThought(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;

            var t = line.TrimStart();

            if (IsListLine(t) || IsListMarkerOnly(t) || IsHeadingLine(t) || IsLikelyUrlLine(t))
                return true;

            // The lead words match as whole words in any case, so a line starting "to the store"
            // also counts as a new thought.
            if (Regex.IsMatch(t, @"^(Step|Note|On|From|To|Date|Subject|Attachments)\b", RegexOptions.IgnoreCase))
                return true;

            return false;
        }

        private static bool StartsContinuationLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;

            var t = line.TrimStart();
            var first = t[0];

            if (char.IsLower(first)) return true;
            if (first == ',' || first == ';' || first == ')' || first == ']' || first == '}') return true;

            return false;
        }

        private static bool IsLikelyUrlLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;
            // Only the start of the trimmed line is tested, ignoring case.
            return Regex.IsMatch(line.Trim(), @"^(https?://|www\.)", RegexOptions.IgnoreCase);
        }

        private static bool ShouldPreserveBlockLines(List<string> block)
        {
            // A single-line block never needs preserving; it is emitted through the normal path.
            if (block.Count <= 1)
                return false;

            var tableLike = block.Count(IsTableLikeLine);
            var keyValueLike = block.Count(IsKeyValueLine);

            // Table rows must number at least two and at least half the block, using integer
            // division: a 5-line block needs 2 rows, a 7-line block needs 3.
            if (tableLike >= 2 && tableLike >= Math.Max(2, block.Count / 2))
                return true;

            // Key-value lines must fill the block or all but one line, with at least two; for
            // example 2 of 3 lines.
            if (keyValueLike >= 2 && keyValueLike >= block.Count - 1)
                return true;

            return false;
        }

        private static bool IsStandaloneLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
                return true;

            if (IsPageSeparatorLine(line))
                return true;

            // A heading pattern that is also a list item, such as "- ITEM", is not standalone, so
            // it can still start a paragraph.
            if (IsHeadingLine(line) && !IsListLine(line))
                return true;

            return false;
        }

        /// <summary>
        /// The order matters. A list item on the next line always breaks, even after a lone marker.
        /// Otherwise a lone marker always absorbs the next line, so "1." + "Install the tool"
        /// becomes "1. Install the tool".
        /// </summary>
        private static bool ShouldKeepSeparateLine(string current, string next, bool listParagraph)
        {
            if (string.IsNullOrWhiteSpace(next))
                return true;

            if (IsPageSeparatorLine(next))
                return true;

            if (IsListLine(next))
                return true;

            if (IsListMarkerOnly(current))
                return false;

            // Heading-like next lines break ordinary paragraphs but not list paragraphs.
            if (!listParagraph && IsStandaloneLine(next))
                return true;

            if (IsKeyValueLine(next))
                return true;

            // Two table-like lines in a row stay on separate lines even when the block as a whole
            // was not preserved.
            if (IsTableLikeLine(current) && IsTableLikeLine(next))
                return true;

            return false;
        }

        private static void AppendLineContinuation(StringBuilder paragraph, string next)
        {
            // Works on the re-normalized paragraph text, and each branch below rebuilds the
            // builder from it, so earlier spacing fixes replace the raw text.
            var currentText = NormalizeInlineSpacing(paragraph.ToString());
            var cleanNext = (next ?? string.Empty).TrimStart();

            // An empty paragraph simply takes the next line, with no separator.
            if (currentText.Length == 0)
            {
                paragraph.Append(NormalizeInlineSpacing(cleanNext));
                return;
            }

            // Wrapped URL tails are tried before the hyphen rules, so a URL ending in "-" is
            // handled by token matching first.
            if (TryAppendWrappedUrlContinuation(paragraph, currentText, cleanNext))
                return;

            // Hyphen at end + URL-ish next => join without space
            if (currentText.EndsWith("-") && LooksLikeUrlPiece(currentText, cleanNext))
            {
                paragraph.Clear();
                paragraph.Append(currentText);
                paragraph.Append(cleanNext);
                return;
            }

            // Hyphenation for normal words only (not URLs)
            if (currentText.EndsWith("-") && LooksLikeWordHyphenBreak(currentText, cleanNext))
            {
                paragraph.Clear();
                paragraph.Append(currentText.Substring(0, currentText.Length - 1));
                paragraph.Append(cleanNext);
                return;
            }

            // URL/path segments (avoid adding spaces inside URLs)
            // e.g. "https://" + "www.syncfusion-" etc (even without trailing hyphen)
            paragraph.Clear();
            paragraph.Append(currentText);

            if (ShouldJoinWithoutSpace(currentText, cleanNext))
            {
                paragraph.Append(cleanNext);
                return;
            }

            // Normal reflow
            paragraph.Append(" ").Append(NormalizeInlineSpacing(cleanNext));
        }

        private static bool TryAppendWrappedUrlContinuation(StringBuilder paragraph, string current, string next)
        {
            if (paragraph == null || string.IsNullOrWhiteSpace(current) || string.IsNullOrWhiteSpace(next))
                return false;

            if (!CurrentEndsWithUrlToken(GetLastToken(current)))
                return false;

            var nextToken = GetFirstToken(next);
            if (!LooksLikeUrlContinuationToken(nextToken))
                return false;

            // next is already left-trimmed by the caller, so the token sits at index 0 and its
            // length is the right cut point.
            var remainder = next.Substring(nextToken.Length).TrimStart();
            paragraph.Clear();
            paragraph.Append(current);
            paragraph.Append(nextToken);

            if (!string.IsNullOrWhiteSpace(remainder))
                paragraph.Append(" ").Append(NormalizeInlineSpacing(remainder));

            return true;
        }

        private static string GetFirstToken(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return string.Empty;

            var trimmed = text.TrimStart();
            // First run of non-whitespace characters, or "" for blank input; GetLastToken mirrors
            // this at the end.
            var match = Regex.Match(trimmed, @"^\S+");
            return match.Success ? match.Value : string.Empty;
        }

        private static string GetLastToken(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
                return string.Empty;

            var trimmed = text.TrimEnd();
            var match = Regex.Match(trimmed, @"\S+$");
            return match.Success ? match.Value : string.Empty;
        }

        private static bool CurrentEndsWithUrlToken(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return false;

            // Trim strips opening brackets from both ends, and trailing commas or semicolons are
            // removed too, so "(example.org," is tested as "example.org".
            var t = token.Trim('(', '[', '<').TrimEnd(',', ';').ToLowerInvariant();
            if (t.Contains("http://") || t.Contains("https://") || t.Contains("www.") || t.Contains("://"))
                return true;

            return Regex.IsMatch(t, @"[a-z0-9][a-z0-9\-._]*\.(com|in|org|net|co|io|gov|edu|info|biz)(/|\?|#|$)");
        }

        private static bool LooksLikeUrlContinuationToken(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return false;

            // Trailing sentence punctuation is ignored for the test, but the caller still appends
            // the token with it.
            var t = token.TrimEnd(',', ';', '.', ')', ']', '>');
            if (t.Length == 0)
                return false;

            if (!Regex.IsMatch(t, @"^[A-Za-z0-9][A-Za-z0-9_\-./?#=&%+:~]*$"))
                return false;

            // Plain words fail because a URL separator character is required: "guide.html" passes,
            // "guide" does not.
            return Regex.IsMatch(t, @"[/_\-.\?#=&%+:~]");
        }

        private static bool ShouldJoinWithoutSpace(string current, string next)
        {
            if (string.IsNullOrEmpty(current) || string.IsNullOrEmpty(next))
                return false;

            // Prefix ends with separators that typically join continuation
            var e = current[current.Length - 1];
            var s = next[0];

            // Path, email and query separators at the seam join directly, for example "C:\Users\"
            // + "docs".
            if (e == '/' || e == '\\' || e == '@' || e == '&' || s == '/' || s == '\\')
                return true;

            // URL-ish: current ends in a scheme/www token and next looks like a domain piece
            var lastToken = GetLastToken(current);
            if (lastToken.Contains("http://") || lastToken.Contains("https://") || lastToken.Contains("www."))
            {
                if (Regex.IsMatch(next, @"^[A-Za-z0-9_\-./?#=&%]+$"))
                    return true;
            }

            return false;
        }

        private static bool IsPageSeparatorLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;
            var t = line.Trim();
            // Accepts "-- Page 3 of 10 --" or plain "Page 3" / "Page 3 of 10" as the whole trimmed
            // line, ignoring case.
            if (Regex.IsMatch(t, @"^-{2,}\s*Page\s+\d+(\s+of\s+\d+)?\s*-{2,}$", RegexOptions.IgnoreCase)) return true;
            if (Regex.IsMatch(t, @"^Page\s+\d+(\s+of\s+\d+)?$", RegexOptions.IgnoreCase)) return true;

            return false;
        }

        private static bool IsKeyValueLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;

            // Key: Value
            return Regex.IsMatch(line.Trim(), @"^[A-Za-z][A-Za-z0-9 /&().,#\-]{1,45}:\s+\S");
        }

        private static bool IsTableLikeLine(string line)
        {
            if (string.IsNullOrWhiteSpace(line)) return false;
            var t = line.Trim();

            // explicit separators
            if (t.Contains("|") || t.Contains("\t")) return true;

            // 2+ spaces often indicates columns
            if (Regex.Matches(t, @" {2,}").Count >= 2) return true;

            // If it contains multiple numeric tokens -> likely table row
            var tokens = Regex.Matches(t, @"\S+").Cast<Match>().Select(m => m.Value).ToList();
            if (tokens.Count < 3) return false;

            // Counts amounts such as "12", "$1,200.50", "(45)", "-3" or "12%", and dates such as
            // "01/02/2024". With at least three tokens, two of these make the line a row; for
            // example "Total 12 15".
            int numericLike = tokens.Count(tok =>
                Regex.IsMatch(tok, @"^[\(\-]?\$?\d[\d,]*(\.\d+)?%?\)?$") ||
                Regex.IsMatch(tok, @"^\d{1,2}[/-]\d{1,2}[/-]\d{2,4}$")
            );

            if (numericLike >= 2) return true;

            return false;
        }

        private static bool EndsSentence(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return false;
            // Only the last character is checked, so callers must pass text without trailing
            // spaces; the reflow path trims every line.
            var ch = s[s.Length - 1];
            return ch == '.' || ch == '!' || ch == '?' || ch == ':' || ch == ';';
        }

        private static int TryGetUsedFontsCount(Syncfusion.Pdf.Parsing.PdfLoadedDocument doc)
        {
            if (doc == null) return -1;
            try
            {
                // The property is looked up by name at run time, so its absence, a non-array value
                // or a getter exception all give -1 instead of an error.
                var prop = doc.GetType().GetProperty("UsedFonts", BindingFlags.Instance | BindingFlags.Public);
                if (prop != null)
                {
                    var val = prop.GetValue(doc, null) as System.Array;
                    if (val != null) return val.Length;
                }
            }
            catch { }
            return -1;
        }

        private static bool HasSelectableTextBySampling(Syncfusion.Pdf.Parsing.PdfLoadedDocument doc, int samplePages)
        {
            if (doc == null) return false;

            int total;
            try { total = doc.Pages.Count; } catch { return false; }
            if (total <= 0) return false;

            // Sample first, middle, last pages (no page limits—only sampling)
            var pagesToCheck = new List<int> { 0 };
            if (total > 2) pagesToCheck.Add(total / 2);
            if (total > 1) pagesToCheck.Add(total - 1);

            // samplePages caps how many are checked, in that order; a value of zero or less still
            // checks the first page.
            pagesToCheck = pagesToCheck.Distinct().Take(Math.Max(1, samplePages)).ToList();

            foreach (var idx in pagesToCheck)
            {
                try
                {
                    var p = doc.Pages[idx];
                    if (p == null) continue;

                    // Layout-aware extraction is tried first and plain extraction second; any
                    // non-whitespace text from either means the PDF has selectable text.
                    if (!string.IsNullOrWhiteSpace(ExtractTextFromPageSafe(p, true))) return true;
                    if (!string.IsNullOrWhiteSpace(ExtractTextFromPageSafe(p, false))) return true;
                }
                catch { }
            }

            return false;
        }

        private static void TryEnableMemoryOptimization(Syncfusion.Pdf.Parsing.PdfLoadedDocument doc)
        {
            if (doc == null) return;

            try
            {
                var prop = doc.GetType().GetProperty("EnableMemoryOptimization", BindingFlags.Instance | BindingFlags.Public);
                // Sets the flag only when a writable public bool property with that name exists;
                // any failure is silently ignored.
                if (prop != null && prop.PropertyType == typeof(bool) && prop.CanWrite)
                    prop.SetValue(doc, true, null);
            }
            catch { }
        }

        private static string ExtractTextFromPageSafe(PdfPageBase page, bool withLayout)
        {
            if (page == null) return "";

            try
            {
                var t = page.GetType();

                // Prefers an ExtractText(bool) overload on the runtime page type and falls back to
                // a parameterless one, which ignores withLayout; errors give "".
                var m1 = t.GetMethod("ExtractText", new[] { typeof(bool) });
                if (m1 != null) return Convert.ToString(m1.Invoke(page, new object[] { withLayout })) ?? "";

                var m0 = t.GetMethod("ExtractText", Type.EmptyTypes);
                if (m0 != null) return Convert.ToString(m0.Invoke(page, null)) ?? "";
            }
            catch { }

            return "";
        }

        private static string NormalizeLineEndings(string s)
        {
            if (string.IsNullOrEmpty(s)) return s ?? "";
            // Converting CRLF and lone CR to LF first keeps CRLF from doubling: "a\r\nb\rc"
            // becomes "a\r\nb\r\nc".
            s = s.Replace("\r\n", "\n").Replace("\r", "\n");
            return s.Replace("\n", "\r\n");
        }

        private static string SanitizeFileName(string name)
        {
            // Blank names fall back to "PDF"; each invalid file-name character becomes "_" before
            // trimming.
            if (string.IsNullOrWhiteSpace(name)) return "PDF";
            foreach (var ch in Path.GetInvalidFileNameChars())
                name = name.Replace(ch, '_');
            return name.Trim();
        }

        private static bool CanWriteToFolder(string folder, out string error)
        {
            error = null;
            try
            {
                // A uniquely named temp file is written and deleted as a real test. Any exception,
                // including a failed delete, returns false with its message in error.
                var test = Path.Combine(folder, "~write_test_" + Guid.NewGuid().ToString("N") + ".tmp");
                File.WriteAllText(test, "test");
                File.Delete(test);
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }

        private static string TryComputeSha256(string filePath)
        {
            try
            {
                // FileShare.ReadWrite lets the hash be computed while another process has the file
                // open for writing; any failure returns null.
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var sha = SHA256.Create())
                {
                    var hash = sha.ComputeHash(fs);
                    // Produces 64 lowercase hex characters with the separators removed.
                    return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
                }
            }
            catch { return null; }
        }

        private static bool? TryGetBoolProperty(object obj, string propName)
        {
            if (obj == null) return null;
            try
            {
                var prop = obj.GetType().GetProperty(propName, BindingFlags.Instance | BindingFlags.Public);
                // Only properties typed exactly bool qualify, so a bool? property also yields
                // null.
                if (prop != null && prop.PropertyType == typeof(bool))
                    return (bool)prop.GetValue(obj, null);
            }
            catch { }
            return null;
        }

        private static string TryGetDocInfoString(Syncfusion.Pdf.Parsing.PdfLoadedDocument loaded, string propName)
        {
            try
            {
                // Walks DocumentInformation and then the named property; a missing step or any
                // exception, including a null document, gives null. A present property whose value
                // is null gives "", because Convert.ToString returns an empty string for null.
                var di = loaded.GetType().GetProperty("DocumentInformation", BindingFlags.Instance | BindingFlags.Public);
                if (di == null) return null;

                var docInfo = di.GetValue(loaded, null);
                if (docInfo == null) return null;

                var p = docInfo.GetType().GetProperty(propName, BindingFlags.Instance | BindingFlags.Public);
                if (p == null) return null;

                return Convert.ToString(p.GetValue(docInfo, null));
            }
            catch { return null; }
        }

        private static string FormatSizeStatic(long bytes)
        {
            // Uses 1024-based units with two decimals, so 1536 gives "1.50 KB" and 1023 gives
            // "1023 B".
            if (bytes >= 1024L * 1024L * 1024L) return $"{(bytes / (1024.0 * 1024.0 * 1024.0)):0.00} GB";
            if (bytes >= 1024L * 1024L) return $"{(bytes / (1024.0 * 1024.0)):0.00} MB";
            if (bytes >= 1024L) return $"{(bytes / 1024.0):0.00} KB";
            return $"{bytes} B";
        }
    }
}

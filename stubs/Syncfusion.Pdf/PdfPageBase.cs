// Replacement for Syncfusion's PDF library: one page of a loaded PDF, its text read through PdfPig.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace Syncfusion.Pdf
{
    /// <summary>
    /// A concrete class holding the PdfPig document and a one-based page number, unlike Syncfusion,
    /// where PdfPageBase is abstract and loaded pages are PdfLoadedPage objects.
    /// </summary>
    public class PdfPageBase
    {
        private readonly PdfDocument _document;
        private readonly int _pageNumber;

        internal PdfPageBase(PdfDocument document, int pageNumber)
        {
            _document = document;
            _pageNumber = pageNumber;
        }

        public string ExtractText(bool layout)
        {
            List<Word> words = _document.GetPage(_pageNumber).GetWords().ToList();
            if (words.Count == 0)
            {
                return string.Empty;
            }

            // One line per baseline, top to bottom; words left to right.
            var lines = new List<List<Word>>();
            foreach (Word word in words.OrderByDescending(w => w.Letters[0].StartBaseLine.Y))
            {
                List<Word> line = lines.LastOrDefault();
                double baseline = word.Letters[0].StartBaseLine.Y;
                if (line != null && Math.Abs(line[0].Letters[0].StartBaseLine.Y - baseline) <= word.BoundingBox.Height / 2)
                {
                    line.Add(word);
                }
                else
                {
                    lines.Add(new List<Word> { word });
                }
            }

            // Layout: a word starts at the column its left edge falls in, one column per average letter width.
            double columnWidth = words.Sum(w => w.BoundingBox.Width) / Math.Max(1, words.Sum(w => w.Text.Length));
            double pageLeft = words.Min(w => w.BoundingBox.Left);

            var text = new StringBuilder();
            foreach (List<Word> line in lines)
            {
                var lineText = new StringBuilder();
                foreach (Word word in line.OrderBy(w => w.BoundingBox.Left))
                {
                    int gap = lineText.Length > 0 ? 1 : 0;
                    if (layout && columnWidth > 0)
                    {
                        int column = (int)Math.Round((word.BoundingBox.Left - pageLeft) / columnWidth);
                        gap = Math.Max(gap, column - lineText.Length);
                    }

                    lineText.Append(' ', gap).Append(word.Text);
                }

                text.AppendLine(lineText.ToString());
            }

            return text.ToString().TrimEnd();
        }
    }
}

/*
 * Collects the outcome of adding files: the new list items plus counts of skipped duplicates,
 * invalid, protected and likely image-only files.
 */
using System.Collections.Generic;

namespace WindowsFormsAppConverter
{
    public class AddFilesResult
    {
        public List<PdfItem> NewItems { get; } = new List<PdfItem>();
        public int SkippedDuplicates { get; set; }
        public int SkippedInvalid { get; set; }
        public int SkippedProtected { get; set; }
        public int ImageOnlyLikely { get; set; }
    }
}

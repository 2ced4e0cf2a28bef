/*
 * Describes one file queued for conversion: its path, safe name, page count, size and text hints,
 * the chosen pages, a page cap and its settings.
 */
using System.Collections.Generic;

namespace WindowsFormsAppConverter
{
    public class ConvertJob
    {
        public string FilePath { get; set; }
        public string SafeName { get; set; }
        public int Pages { get; set; }
        public long SizeBytes { get; set; }
        public int UsedFontsCount { get; set; }
        public bool HasSelectableTextLikely { get; set; }
        public List<int> SelectedPages { get; set; }
        public int MaxPagesToProcess { get; set; }
        public ConversionSettings Settings { get; set; }
    }
}

/*
 * One entry in the file list: index, name, path, pages, size, font count, text and image-only
 * hints, a status text and its own conversion settings.
 */
namespace WindowsFormsAppConverter
{
    public class PdfItem
    {
        public int Index { get; set; }
        public string FileName { get; set; }
        public int Pages { get; set; }
        public long SizeBytes { get; set; }
        public string FullPath { get; set; }
        public int UsedFontsCount { get; set; }
        public bool HasSelectableTextLikely { get; set; }
        public bool IsImageOnlyLikely { get; set; }
        public string StatusText { get; set; }
        public ConversionSettings Settings { get; set; }
    }
}

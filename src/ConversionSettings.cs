/*
 * Holds the options for one conversion: text mode, encoding, output suffix, duplicate handling,
 * page break style, header/footer removal, one file per page and a page range string.
 */
using System.Text;

namespace WindowsFormsAppConverter
{
    public class ConversionSettings
    {
        public TextOutputMode OutputMode { get; set; }
        public Encoding TextEncoding { get; set; }
        public string EncodingName { get; set; }
        public string OutputSuffix { get; set; }
        public DuplicateMode DuplicateMode { get; set; }
        public PageBreakMode PageBreakMode { get; set; }
        public bool RemoveRepeatedHeadersFooters { get; set; }
        public bool OneTextFilePerPage { get; set; }
        public string PageRangeText { get; set; }
    }
}

/*
 * A page selection: either all pages, or a list of start-end spans.
 */
using System.Collections.Generic;

namespace WindowsFormsAppConverter
{
    public class PageRangeSpec
    {
        public bool AllPages { get; set; }
        public List<PageRangeEntry> Entries { get; } = new List<PageRangeEntry>();
    }
}

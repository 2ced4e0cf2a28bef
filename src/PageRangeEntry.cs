/*
 * One page span given by a start and an end page.
 */
namespace WindowsFormsAppConverter
{
    public class PageRangeEntry
    {
        public int Start { get; set; }
        public int End { get; set; }
    }
}

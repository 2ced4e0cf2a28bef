/*
 * Text taken from one page, with its number and whether text was found.
 */
namespace WindowsFormsAppConverter
{
    public class PageTextResult
    {
        public int PageNumber { get; set; }
        public string Text { get; set; }
        public bool HasExtractableText { get; set; }
    }
}

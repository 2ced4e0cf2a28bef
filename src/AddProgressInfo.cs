/*
 * Carries progress while files are added: position, total and current file name.
 */
namespace WindowsFormsAppConverter
{
    public class AddProgressInfo
    {
        public int Current { get; set; }
        public int Total { get; set; }
        public string FileName { get; set; }
    }
}

/*
 * Reports conversion progress: the current file, its page position and count, and pages done out
 * of all.
 */
namespace WindowsFormsAppConverter
{
    public class WorkerProgressInfo
    {
        public string FileName { get; set; }
        public int FilePageNumber { get; set; }
        public int FilePageCount { get; set; }
        public int TotalPagesDone { get; set; }
        public int TotalPages { get; set; }
    }
}

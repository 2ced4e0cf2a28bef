/*
 * Tallies a conversion run: outputs, files and pages processed, and counts for each reason a file
 * or page was skipped, plus error messages.
 */
using System.Collections.Generic;

namespace WindowsFormsAppConverter
{
    public class WorkerResult
    {
        public int Outputs { get; set; }
        public int ProcessedFiles { get; set; }
        public int ProcessedPages { get; set; }
        public int NoTextPages { get; set; }
        public int ImageOnlyFiles { get; set; }
        public int MissingFiles { get; set; }
        public int ProtectedFiles { get; set; }
        public int InvalidFiles { get; set; }
        public int ExistingOutputsSkipped { get; set; }
        public int RangeSkippedFiles { get; set; }
        public int DemoTruncatedPages { get; set; }
        public int Skipped { get; set; }
        /// <summary>
        /// Get-only; callers add messages to this list instead of replacing it.
        /// </summary>
        public List<string> Errors { get; } = new List<string>();
    }
}

// Replacement for Syncfusion's PDF library: the exception for a PDF that cannot be read.
using System;

namespace Syncfusion.Pdf
{
    public class PdfException : Exception
    {
        public PdfException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

// Replacement for Syncfusion's PDF library: the exception for a PDF that cannot be opened without its password.
using System;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfInvalidPasswordException : PdfException
    {
        public PdfInvalidPasswordException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}

// Replacement for Syncfusion's PDF library: a PDF opened from a stream, read through PdfPig.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Exceptions;

namespace Syncfusion.Pdf.Parsing
{
    public class PdfLoadedDocument : IDisposable
    {
        private readonly PdfDocument _document;

        public PdfLoadedDocument(Stream file)
        {
            try
            {
                _document = PdfDocument.Open(file);
            }
            catch (PdfDocumentEncryptedException ex)
            {
                throw new PdfInvalidPasswordException(ex.Message, ex);
            }
            catch (Exception ex)
            {
                throw new PdfException(ex.Message, ex);
            }

            Pages = Enumerable.Range(1, _document.NumberOfPages)
                .Select(pageNumber => new PdfPageBase(_document, pageNumber))
                .ToList();
        }

        /// <summary>
        /// Pages is a plain list built at open, unlike Syncfusion's PdfLoadedPageCollection.
        /// </summary>
        public IReadOnlyList<PdfPageBase> Pages { get; }

        public void Dispose()
        {
            _document.Dispose();
        }
    }
}

// Stands in for Aspose.Words, a paid product that no registry here serves; it renders nothing.
// A document keeps the bytes it was read from as its one page; Save writes the pages that it holds.
using System.Collections.Generic;
using System.IO;
using Aspose.Words.Saving;

namespace Aspose.Words
{
    public class License : LicenseStandIn
    {
    }

    public class Document
    {
        private readonly List<byte[]> pages;

        public Document(Stream stream)
        {
            pages = StandInFile.Read(stream);
        }

        private Document(List<byte[]> pages)
        {
            this.pages = pages;
        }

        public int PageCount
        {
            get { return pages.Count; }
        }

        public Document ExtractPages(int index, int count)
        {
            return new Document(pages.GetRange(index, count));
        }

        /// <summary>
        /// Ignores saveOptions, unlike Aspose.Words, which saves in their SaveFormat.
        /// </summary>
        public void Save(string fileName, HtmlSaveOptions saveOptions)
        {
            StandInFile.Write(fileName, pages);
        }
    }

    public enum SaveFormat
    {
        Html
    }
}

namespace Aspose.Words.Saving
{
    public class HtmlSaveOptions
    {
        public SaveFormat SaveFormat { get; set; }
        public bool ExportImagesAsBase64 { get; set; }
        public bool ExportTextInputFormFieldAsText { get; set; }
        public ExportHeadersFootersMode ExportHeadersFootersMode { get; set; }
    }

    public enum ExportHeadersFootersMode
    {
        None
    }
}

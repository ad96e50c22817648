// Stands in for Aspose.Pdf, a paid product that no registry here serves; it renders nothing.
// A document keeps the bytes it was read from as its one page; pages are numbered from 1, and Save writes the pages that stay.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Aspose.Pdf
{
    public class License : LicenseStandIn
    {
    }

    public class Document : IDisposable
    {
        /// <summary>
        /// Any stream gives a one-page document here, since nothing is parsed, whereas Aspose.Pdf
        /// fails to open input that is not a PDF.
        /// </summary>
        public Document(Stream stream)
        {
            Pages = new PageCollection(StandInFile.Read(stream));
        }

        public PageCollection Pages { get; }

        /// <summary>
        /// The options are ignored here, while Aspose.Pdf follows them when it writes HTML.
        /// </summary>
        public void Save(string fileName, HtmlSaveOptions saveOptions)
        {
            StandInFile.Write(fileName, Pages.Held);
        }

        public void Dispose()
        {
        }
    }

    public class PageCollection
    {
        internal PageCollection(List<byte[]> pages)
        {
            Held = pages;
        }

        internal List<byte[]> Held { get; }

        public int Count
        {
            get { return Held.Count; }
        }

        public void Delete(int[] pageIndexes)
        {
            foreach (int pageIndex in pageIndexes.OrderByDescending(pageIndex => pageIndex))
            {
                Held.RemoveAt(pageIndex - 1);
            }
        }
    }

    public class HtmlSaveOptions
    {
        public bool FixedLayout { get; set; }
        public bool SaveShadowedTextsAsTransparentTexts { get; set; }
        public bool SaveTransparentTexts { get; set; }
        public bool SplitIntoPages { get; set; }
        public PartsEmbeddingModes PartsEmbeddingMode { get; set; }
        public LettersPositioningMethods LettersPositioningMethod { get; set; }
        public RasterImagesSavingModes RasterImagesSavingMode { get; set; }
        public FontSavingModes FontSavingMode { get; set; }

        public enum PartsEmbeddingModes
        {
            EmbedAllIntoHtml
        }

        public enum LettersPositioningMethods
        {
            UseEmUnitsAndCompensationOfRoundingErrorsInCss
        }

        public enum RasterImagesSavingModes
        {
            AsEmbeddedPartsOfPngPageBackground
        }

        public enum FontSavingModes
        {
            SaveInAllFormats
        }
    }
}

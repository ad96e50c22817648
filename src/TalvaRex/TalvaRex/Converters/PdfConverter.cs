/*
 * Converts a PDF stream into one self-contained HTML file, optionally keeping only the first
 * pages. The two-argument overload passes -1, which disables trimming. The three-argument overload
 * loads the document, deletes the trailing pages, then saves with fixed layout and all parts
 * embedded. Errors are rewrapped as plain Exceptions that keep only the inner message.
 */
using System;
using System.IO;
using Aspose.Pdf;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters
{
    public class PdfConverter
    {
        static PdfConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        #region Public method
        public void ConvertToHtml(Stream inputFileStream, string outputFileName)
        {
            // -1 fails the maxPages > 0 test, so every page is kept.
            ConvertToHtml(inputFileStream, outputFileName, -1);
        }

        public void ConvertToHtml(Stream inputFileStream, string outputFileName, int maxPages)
        {
            // Check for parameters
            if (inputFileStream == null)
            {
                throw new ArgumentNullException("pdfFile");
            }

            if (outputFileName == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                using (var document = new Document(inputFileStream))
                {
                    // Deletion is skipped when maxPages is zero or negative, or when the document
                    // is already within the limit.
                    if (maxPages > 0 && document.Pages.Count > maxPages)
                    {
                        // Page numbers here are 1-based. With 10 pages and maxPages 3,
                        // pagesToDelete is 7 and the array holds 4 through 10, leaving pages 1–3.
                        // The whole set goes to a single Delete call.
                        int pagesToDelete = document.Pages.Count - maxPages;
                        int[] pageIndexesToDelete = new int[pagesToDelete];
                        for (int i = 0; i < pagesToDelete; i++)
                        {
                            pageIndexesToDelete[i] = i + maxPages + 1;
                        }
                        document.Pages.Delete(pageIndexesToDelete);
                    }

                    // EmbedAllIntoHtml together with SplitIntoPages = false writes a single HTML
                    // file with no side files. Raster images are saved as embedded parts of PNG
                    // page backgrounds.
                    var htmlOptions = new HtmlSaveOptions
                    {
                        FixedLayout = true,
                        PartsEmbeddingMode = HtmlSaveOptions.PartsEmbeddingModes.EmbedAllIntoHtml,
                        LettersPositioningMethod = HtmlSaveOptions.LettersPositioningMethods.UseEmUnitsAndCompensationOfRoundingErrorsInCss,
                        RasterImagesSavingMode = HtmlSaveOptions.RasterImagesSavingModes.AsEmbeddedPartsOfPngPageBackground,
                        FontSavingMode = HtmlSaveOptions.FontSavingModes.SaveInAllFormats,
                        SaveShadowedTextsAsTransparentTexts = false,
                        SaveTransparentTexts = false,
                        SplitIntoPages = false
                    };

                    document.Save(outputFileName, htmlOptions);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Pdf file {0} could not be converted to html in file {1}. Error: {2}", inputFileStream, outputFileName, ex.Message));
            }
        }
        #endregion
    }
}

using Aspose.Words;
using System;
using System.IO;
using Aspose.Words.Saving;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters
{
    public class WordConverter
    {
        /// <summary>
        /// Runs once before the first use of this class, so the Aspose licenses are set before any
        /// Aspose.Words call.
        /// </summary>
        static WordConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        #region Public methods

        /// <summary>
        /// Converts a MS Word file to a html.
        /// </summary>
        /// <param name="wordFileStream">The MS Word file which we want to convert.</param>
        /// <param name="outputFileName">The name of the output file to be saved to generate inside folder.</param>
        /// <param name="exportHeaderFooter">Whether headers and footers are exported.</param>
        /// <param name="maxPages">The maximum number of pages to convert; zero or less converts all pages.</param>
        public void ConvertToHtml(Stream wordFileStream, string outputFileName, bool exportHeaderFooter, int maxPages)
        {
            // Check for parameters
            if (wordFileStream == null)
            {
                throw new ArgumentNullException("wordFile");
            }

            // An empty output name is rejected here as well as null.
            if (string.IsNullOrEmpty(outputFileName))
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                Aspose.Words.Document doc = new Aspose.Words.Document(wordFileStream);
                // ExtractPages takes a 0-based start and a count. With 20 pages and maxPages 5,
                // pages 0 to 4 are kept.
                if (maxPages  > 0 && doc.PageCount > maxPages)
                {
                    doc = doc.ExtractPages(0, maxPages);
                }
                // Images are base64-embedded so the HTML is one file. Text input form fields are
                // written as plain text.
                var htmlOptions = new HtmlSaveOptions()
                {
                    SaveFormat = SaveFormat.Html,
                    ExportImagesAsBase64 = true,
                    ExportTextInputFormFieldAsText = true
                };
                // When exportHeaderFooter is true, the library's default header and footer mode is
                // kept.
                if (!exportHeaderFooter)
                {
                    htmlOptions.ExportHeadersFootersMode = ExportHeadersFootersMode.None;
                }

                doc.Save(outputFileName, htmlOptions);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("MsWord file could not be converted to html in file {0}. Error: {1}", outputFileName, ex.Message));
            }
        }
        #endregion

    }
}

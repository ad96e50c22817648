/*
 * Exports PowerPoint presentations from a stream either to HTML, with an optional slide limit, or
 * to PDF. Both methods check their arguments, load an Aspose.Slides Presentation and save it in
 * the target format. Only the HTML path creates the output folder and trims slides. Licenses are
 * applied through the static constructor before first use, and any conversion error is rethrown as
 * a plain Exception carrying the inner message.
 */
using Aspose.Slides.Export;
using System;
using System.IO;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters
{
    public class PowerPointConverter
    {
        static PowerPointConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        #region Public methods

        /// <summary>
        /// Converts a PowerPoint file to a html.
        /// </summary>
        /// <param name="inputFileStream">The PowerPoint file which we want to convert.</param>
        /// <param name="outputFileNameWithExtension">The name of the output file to be saved with the given extension.</param>
        public void ConvertToHtml(Stream inputFileStream, string outputFileNameWithExtension, int maxPages)
        {
            // Check for parameters
            if (inputFileStream == null)
            {
                throw new ArgumentNullException("powerPointFile");
            }

            if (outputFileNameWithExtension == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                // The folder is created so that the HTML can be saved into a directory that did
                // not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(outputFileNameWithExtension));
                
                using (Aspose.Slides.Presentation pres = new Aspose.Slides.Presentation(inputFileStream))
                {
                    // Slide indexes are zero-based, and slides are removed from the end backwards
                    // so the lower indexes stay put. With 8 slides and maxPages 3, indexes 7 down
                    // to 3 are removed, keeping 0–2. A maxPages of zero or less keeps all slides.
                    if (maxPages > 0 && pres.Slides.Count > maxPages)
                    {
                        for (var i = pres.Slides.Count - 1; i >= maxPages; i--)
                        {
                            pres.Slides.RemoveAt(i);
                        }
                    }
                    
                    // Hidden slides are left out of the HTML output.
                    HtmlOptions htmlOptions = new HtmlOptions()
                    {
                        ShowHiddenSlides = false
                    };
                    pres.Save(outputFileNameWithExtension, SaveFormat.Html, htmlOptions);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("MsWord file {0} could not be converted to html in file {1}. Error: {2}", inputFileStream, outputFileNameWithExtension, ex.Message));
            }

        }

        public void ConvertToPdf(Stream inputFileStream, string outputFileName)
        {
            // Check for parameters
            if (inputFileStream == null)
            {
                throw new ArgumentNullException("powerPointFile");
            }

            if (outputFileName == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                // Unlike ConvertToHtml, this path creates no folder and removes no slides; the
                // whole presentation is written as PDF.
                var pres = new Aspose.Slides.Presentation(inputFileStream);
                pres.Save(outputFileName, SaveFormat.Pdf);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("MS PowerPoint file {0} could not be converted to PDF in file {1}. Error: {2}", inputFileStream, outputFileName, ex.Message));
            }
        }
        #endregion
    }
}

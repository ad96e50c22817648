using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Tasks;
using Aspose.Tasks.Saving;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters
{
    public class MsProjectConverter
    {
        /// <summary>
        /// Runs once before the first use of this class, so the Aspose licenses are set before any
        /// Aspose.Tasks call.
        /// </summary>
        static MsProjectConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        #region Public methods

        /// <summary>
        /// Converts a ms project file to a html.
        /// </summary>
        /// <param name="inputFileStream">The ms project file which we want to convert.</param>
        /// <param name="outputFileNameWithExtension">The output html filename with extension</param>
        /// <param name="onlyFirstPage">A boolean value, which decideds of only first page to be parsed.</param>
        public void ConvertToHtml(Stream inputFileStream, string outputFileNameWithExtension, bool onlyFirstPage)
        {
            // Check for parameters
            if (inputFileStream == null)
            {
                throw new ArgumentNullException("msProjectFile");
            }

            if (outputFileNameWithExtension == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                // Creates the output folder before saving; a folder that already exists is left as
                // it is.
                Directory.CreateDirectory(Path.GetDirectoryName(outputFileNameWithExtension));
                var project = new Project(inputFileStream);

                // CSS, fonts and images are inlined, so the output is one HTML file with no side
                // files.
                var htmlOptions = new HtmlSaveOptions
                {
                    ExportCss = ResourceExportType.Inline,
                    ExportFonts = ResourceExportType.Inline,
                    ExportImages = ResourceExportType.Inline,
                    
                    FitContent = true,
                    ReduceFooterGap = true,
                    IncludeProjectNameInPageHeader = true
                };

                if (onlyFirstPage)
                {
                    // Limits the Pages list to the single page number 1; when onlyFirstPage is
                    // false, Pages is not set here.
                    htmlOptions.Pages = new List<int>(1) {1};
                }
                
                project.Save(outputFileNameWithExtension, htmlOptions);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Project file {0} could not be converted to html in file {1}. Error: {2}", inputFileStream, outputFileNameWithExtension, ex.Message));
            }
        }
        #endregion
    }
}

using Aspose.Email;
using System;
using System.IO;
using System.Text;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters
{
    public class EmailConverter
    {
        /// <summary>
        /// Runs once before the first use of this class, so the Aspose licenses are set before any
        /// Aspose.Email call.
        /// </summary>
        static EmailConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        /// <summary>
        /// Converts an email to a html
        /// </summary>
        /// <param name="inputFileStream">The email file which we want to convert.</param>
        /// <param name="outputFileName">The name of the output file to be saved.</param>
        public void ConvertToHtml(Stream inputFileStream, string outputFileName)
        {
            // Check for parameters
            if (inputFileStream == null)
            {
                throw new ArgumentNullException("emailFile");
            }

            if (outputFileName == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                using (MailMessage message = MailMessage.Load(inputFileStream))
                {
                    // Set before saving so the HTML body is written as UTF-8.
                    message.BodyEncoding = Encoding.UTF8;
                    message.Save(outputFileName, SaveOptions.DefaultHtml);
                }
            }
            catch (Exception ex)
            {
                // Callers get only the inner message text; the original exception is not kept as
                // InnerException.
                throw new Exception(string.Format("MsWord file {0} could not be converted to html in file {1}. Error: {2}", inputFileStream, outputFileName, ex.Message));
            }

        }

    }
}

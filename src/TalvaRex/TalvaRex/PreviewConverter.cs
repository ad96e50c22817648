using Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Converter class for generating html previews.
    /// </summary>
    public static class PreviewConverter
    {
        /// <summary>
        /// Runs once before the first use of this class, so the Aspose licenses are set before any
        /// conversion starts.
        /// </summary>
        static PreviewConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        #region Public methods

        /// <summary>
        /// Gets all supported file extensions in a mssql friendly format.
        /// </summary>
        /// <returns>An string containing all supported file extensions which can be used as an sql query part.</returns>
        public static string GetSupportedFileExtensionsInSqlFormat()
        {
            // Enum names are lowercased, quoted and comma-joined for use in an SQL IN list, e.g.
            // 'pdf','xls','xlsx'.
            string[] extensions = Enum.GetNames(typeof(SupportedFileExtensions));
            StringBuilder builder = new StringBuilder();
            foreach (string extension in extensions)
            {
                builder.AppendFormat("'{0}'", extension.ToLower());
                builder.Append(",");
            }

            // Drops the trailing comma. The guard keeps Remove from failing when there are no
            // names.
            if (builder.Length > 0)
            {
                builder.Remove(builder.Length - 1, 1);
            }

            return builder.ToString();
        }

        /// <summary>
        /// Converts a ms file to a svg preview representation or full converts html files.
        /// </summary>
        /// <param name="inputFileStream">The object stream using for conversion.</param>
        /// <param name="inputFileExtension">The extension of the input file. (ex. ".xlsx")</param>
        /// <param name="outputDirectory">The full qualified path for the output html content. (ex. "D://pressview/output")</param>
        /// <param name="outputFileName">The output html file name without extension.</param>
        /// <param name="imageWidth">Sets the image width. If it is not set we use default size.</param>
        /// <param name="maxPages">If we use any page number filter to match PowerPoint slide count and PDF page number you can use it.</param>
        public static void Convert(Stream inputFileStream, string inputFileExtension, string outputDirectory, string outputFileName, int imageWidth, int maxPages)
        {
            // Image inputs produce an .svg file; every other input produces an .html file.
            string outputFileNameWithExtension = outputFileName;
            if (IsSupportedImage(inputFileExtension))
            {
                outputFileNameWithExtension += ".svg";
            }
            else
            {
                outputFileNameWithExtension += ".html";
            }

            string outputFileSystemFullName = Path.Combine(outputDirectory, outputFileNameWithExtension);

            // Matching ignores case, but the extension must include its leading dot. A null
            // extension already fails in IsSupportedImage.
            var fileExtension = inputFileExtension.ToLower();
            switch (fileExtension)
            {
                case ".pdf":
                    var pdfConverter = new PdfConverter();
                    pdfConverter.ConvertToHtml(inputFileStream, outputFileSystemFullName, maxPages);
                    break;
                case ".xls":
                case ".xlsx":
                case ".xlsm":
                    var excelConverter = new ExcelConverter();
                    // maxPages is not passed here. Only the active sheet is exported, and
                    // ExcelConverter trims its rows.
                    excelConverter.ConvertToHtml(inputFileStream, outputFileSystemFullName, true);
                    break;

                case ".xml":
                case ".rtf":
                case ".txt":
                case ".doc":
                case ".dot":
                case ".docx":
                case ".docm":
                case ".dotx":
                case ".dotm":
                    var wordConverter = new WordConverter();
                    // Headers and footers are always exported for these formats.
                    wordConverter.ConvertToHtml(inputFileStream, outputFileSystemFullName, true, maxPages);
                    break;

                case ".mpp":
                    var projectFileConverter = new MsProjectConverter();
                    // maxPages is not passed here; only the first page is exported.
                    projectFileConverter.ConvertToHtml(inputFileStream, outputFileSystemFullName, true);
                    break;

                case ".ppt":
                case ".pptx":
                case ".pptm":
                    var converter = new PowerPointConverter();
                    converter.ConvertToHtml(inputFileStream, outputFileSystemFullName, maxPages);
                    break;

                case ".msg":
                    var emailConverter = new EmailConverter();
                    emailConverter.ConvertToHtml(inputFileStream, outputFileSystemFullName);
                    break;

                case ".svg":
                case ".htm":
                case ".html":
                    // Pass-through files are copied byte for byte into the output folder.
                    Directory.CreateDirectory(Path.GetDirectoryName(outputFileSystemFullName));
                    using (var output = File.Create(outputFileSystemFullName))
                    {
                        // Seek needs a seekable stream. This branch closes the caller's stream, so
                        // it cannot be reused afterwards.
                        inputFileStream.Seek(0, SeekOrigin.Begin);
                        inputFileStream.CopyTo(output);
                        inputFileStream.Flush();
                        inputFileStream.Close();
                    }

                    break;

                case ".png":
                case ".tif":
                case ".bmp":
                case ".jpg":
                case ".gif":
                case ".wmf":
                case ".jpeg":
                    var imageConverter = new ImageConverter();
                    // imageWidth is used only for image inputs.
                    imageConverter.ConvertToSvg(inputFileStream, outputFileSystemFullName, imageWidth);
                    break;

                default:
                    // The output path is already built, but nothing has been written when this is
                    // thrown.
                    throw new NotSupportedException("Not supported file format.");
            }
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Checks if the given file extension is supported image type
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static bool IsSupportedImage(string extension)
        {
            // This list must match the image cases in Convert; an image missing here would get an
            // .html name.
            switch (extension.ToLower())
            {
                case ".png":
                case ".bmp":
                case ".jpg":
                case ".tif":
                case ".gif":
                case ".wmf":
                case ".jpeg":
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region Public enums

        /// <summary>
        /// Supported file extensions enum. It should be friendly with SQL naming restrictions.
        /// </summary>
        public enum SupportedFileExtensions
        {
            /// <summary>
            /// Names feed GetSupportedFileExtensionsInSqlFormat unescaped inside quotes. Each one
            /// should match an extension case in Convert.
            /// </summary>
            pdf,
            xls,
            xlsx,
            xlsm,
            rtf,
            doc,
            docx,
            docm,
            dot,
            dotx,
            dotm,
            xml,
            txt,
            mpp,
            ppt,
            pptx,
            pptm,
            msg,

            // Supported html files
            svg,
            htm,
            html,

            // Image extension
            png,
            bmp,
            jpg,
            jpeg,
            tif,
            gif,
            wmf
        }
        #endregion
    }
}

using System;
using System.IO;
using Aspose.Cells;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters
{
    public class ExcelConverter
    {
        /// <summary>
        /// Runs once before the first use of this class, so the Aspose licenses are set before any
        /// Aspose.Cells call.
        /// </summary>
        static ExcelConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        #region Public methods

        /// <summary>
        /// Converts an Excel file to a html.
        /// </summary>
        /// <param name="inputFileStream">The Excel file which we want to convert.</param>
        /// <param name="outputFileName">The name of the output file to be saved.</param>
        public void ConvertToHtml(Stream inputFileStream, string outputFileName, bool onlyActivSheet)
        {
            // Check for parameters
            if (inputFileStream == null)
            {
                throw new ArgumentNullException("excelFile");
            }

            if (outputFileName == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                using (var workbook = new Workbook(inputFileStream))
                {
                    // Only the active sheet is trimmed, whatever onlyActivSheet says.
                    var cells = workbook.Worksheets[workbook.Worksheets.ActiveSheetIndex].Cells;
                    if (cells.Rows.Count > 100)
                    {
                        // Counts down so that each removal leaves the rows still to visit at the
                        // same indices. Indices 100 and below are kept. With Rows.Count 150,
                        // indices 149 down to 101 are removed.
                        for (int i = cells.Rows.Count - 1; i > 100; i--)
                        {
                            cells.Rows.RemoveAt(i);
                        }
                    }

                    // Images are embedded as base64 so the result is a single HTML file. Hidden
                    // sheets, frame scripts and workbook, worksheet and document properties are
                    // left out.
                    var htmlOptions = new HtmlSaveOptions
                    {
                        ExportActiveWorksheetOnly = onlyActivSheet,
                        ExportHiddenWorksheet = false,
                        ExportDocumentProperties = false,
                        ExportBogusRowData = false,
                        ExportFrameScriptsAndProperties = false,
                        ExportImagesAsBase64 = true,
                        ExcludeUnusedStyles = true,
                        ExportWorkbookProperties = false,
                        ExportWorksheetProperties = false,
                        ExportGridLines = true,
                        MergeAreas = true
                    };

                    workbook.Save(outputFileName, htmlOptions);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("MS Excel file {0} could not be converted to html in file {1}. Error: {2}", inputFileStream, outputFileName, ex.Message));
            }
        }

        /// <summary>
        /// Converts an Excel file to a pdf.
        /// </summary>
        /// <param name="excelFile">The Excel file which we want to convert.</param>
        /// <param name="outputFile">The name of te output file to be saved.</param>
        /// <param name="onePagePerSheet">if set to <c>true</c> each sheet will be represented by a single page.</param>
        public void ConvertToPdf(FileInfo excelFile, FileInfo outputFile, bool onePagePerSheet = true)
        {
            // Check for parameters
            if (excelFile == null)
            {
                throw new ArgumentNullException("excelFile");
            }

            if (outputFile == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            // Check if file exists
            excelFile.Refresh();
            // Refresh runs just before this, so Exists reflects the disk now rather than when the
            // FileInfo was built.
            if (!excelFile.Exists)
            {
                // Thrown outside the try, so a missing input reaches the caller as
                // FileNotFoundException, not the wrapped Exception.
                throw new FileNotFoundException(string.Format("MS Excel file {0} was not found.", excelFile.FullName));
            }

            // Do conversion job
            try
            {
                var workbook = new Workbook(excelFile.FullName);
                // onePagePerSheet drives both page settings, so true puts each sheet and all its
                // columns on one page. Formulas are recalculated before export.
                var options = new PdfSaveOptions
                {
                    AllColumnsInOnePagePerSheet = onePagePerSheet,
                    CalculateFormula = true,
                    MergeAreas = true,
                    OnePagePerSheet = onePagePerSheet,
                    OutputBlankPageWhenNothingToPrint = false,
                    PrintingPageType = PrintingPageType.IgnoreStyle
                };
                workbook.Save(outputFile.FullName, options);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("MS Excel file {0} could not be converted to PDF in file {1}. Error: {2}", excelFile.FullName, outputFile.FullName, ex.Message));
            }
        }
        #endregion

    }
}

// Stands in for Aspose.Cells, a paid product that no registry here serves; it renders nothing.
// A workbook keeps the bytes it was read from as the one row of its one worksheet; Save writes the rows that stay.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Cells
{
    public class License : LicenseStandIn
    {
    }

    public class Workbook : IDisposable
    {
        private readonly List<byte[]> rows;

        /// <summary>
        /// Nothing is parsed, so any bytes are accepted here, whereas Aspose.Cells throws on a file
        /// format it does not recognise.
        /// </summary>
        public Workbook(Stream stream)
        {
            rows = StandInFile.Read(stream);
            Worksheets = new WorksheetCollection(new Worksheet(new Cells(rows)));
        }

        public Workbook(string fileName)
            : this(new MemoryStream(File.ReadAllBytes(fileName)))
        {
        }

        public WorksheetCollection Worksheets { get; }

        /// <summary>
        /// Both Save overloads ignore their options, which Aspose.Cells applies when it renders.
        /// </summary>
        public void Save(string fileName, HtmlSaveOptions saveOptions)
        {
            StandInFile.Write(fileName, rows);
        }

        public void Save(string fileName, PdfSaveOptions saveOptions)
        {
            StandInFile.Write(fileName, rows);
        }

        /// <summary>
        /// Releases nothing here, unlike the Aspose.Cells workbook, whose Dispose frees its
        /// resources.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class WorksheetCollection
    {
        private readonly Worksheet[] worksheets;

        internal WorksheetCollection(Worksheet worksheet)
        {
            worksheets = new[] { worksheet };
        }

        public int ActiveSheetIndex { get; set; }

        public Worksheet this[int index]
        {
            get { return worksheets[index]; }
        }
    }

    public class Worksheet
    {
        internal Worksheet(Cells cells)
        {
            Cells = cells;
        }

        public Cells Cells { get; }
    }

    public class Cells
    {
        internal Cells(List<byte[]> rows)
        {
            Rows = rows;
        }

        public List<byte[]> Rows { get; }
    }

    public class HtmlSaveOptions
    {
        public bool ExportActiveWorksheetOnly { get; set; }
        public bool ExportHiddenWorksheet { get; set; }
        public bool ExportDocumentProperties { get; set; }
        public bool ExportBogusRowData { get; set; }
        public bool ExportFrameScriptsAndProperties { get; set; }
        public bool ExportImagesAsBase64 { get; set; }
        public bool ExcludeUnusedStyles { get; set; }
        public bool ExportWorkbookProperties { get; set; }
        public bool ExportWorksheetProperties { get; set; }
        public bool ExportGridLines { get; set; }
        public bool MergeAreas { get; set; }
    }

    public class PdfSaveOptions
    {
        public bool AllColumnsInOnePagePerSheet { get; set; }
        public bool CalculateFormula { get; set; }
        public bool MergeAreas { get; set; }
        public bool OnePagePerSheet { get; set; }
        public bool OutputBlankPageWhenNothingToPrint { get; set; }
        public PrintingPageType PrintingPageType { get; set; }
    }

    public enum PrintingPageType
    {
        IgnoreStyle
    }
}

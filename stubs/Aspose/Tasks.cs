// Stands in for Aspose.Tasks, a paid product that no registry here serves; it renders nothing.
// A project keeps the bytes it was read from; Save writes them.
using System.Collections.Generic;
using System.IO;
using Aspose.Tasks.Saving;

namespace Aspose.Tasks
{
    public class License : LicenseStandIn
    {
    }

    public class Project
    {
        private readonly List<byte[]> content;

        public Project(Stream stream)
        {
            content = StandInFile.Read(stream);
        }

        /// <summary>
        /// Ignores the options, Pages included, which Aspose.Tasks honours.
        /// </summary>
        public void Save(string fileName, HtmlSaveOptions saveOptions)
        {
            StandInFile.Write(fileName, content);
        }
    }
}

namespace Aspose.Tasks.Saving
{
    public class HtmlSaveOptions
    {
        public ResourceExportType ExportCss { get; set; }
        public ResourceExportType ExportFonts { get; set; }
        public ResourceExportType ExportImages { get; set; }
        public bool FitContent { get; set; }
        public bool ReduceFooterGap { get; set; }
        public bool IncludeProjectNameInPageHeader { get; set; }
        public List<int> Pages { get; set; }
    }

    public enum ResourceExportType
    {
        Inline
    }
}

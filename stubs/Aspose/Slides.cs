// Stands in for Aspose.Slides, a paid product that no registry here serves; it renders nothing.
// A presentation keeps the bytes it was read from as its one slide; Save writes the slides that stay.
using System;
using System.Collections.Generic;
using System.IO;
using Aspose.Slides.Export;

namespace Aspose.Slides
{
    public class License : LicenseStandIn
    {
    }

    public class Presentation : IDisposable
    {
        public Presentation(Stream stream)
        {
            Slides = StandInFile.Read(stream);
        }

        public List<byte[]> Slides { get; }

        public void Save(string fileName, SaveFormat format, HtmlOptions options)
        {
            Save(fileName, format);
        }

        /// <summary>
        /// Ignores format; Aspose.Slides writes Html or Pdf as asked.
        /// </summary>
        public void Save(string fileName, SaveFormat format)
        {
            StandInFile.Write(fileName, Slides);
        }

        public void Dispose()
        {
        }
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat
    {
        Html,
        Pdf
    }

    public class HtmlOptions
    {
        public bool ShowHiddenSlides { get; set; }
    }
}

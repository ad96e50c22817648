// Stands in for Aspose.Email, a paid product that no registry here serves; it renders nothing.
// A message keeps the bytes it was read from; Save writes them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Aspose.Email
{
    public class License : LicenseStandIn
    {
    }

    public class MailMessage : IDisposable
    {
        private readonly List<byte[]> content;

        private MailMessage(List<byte[]> content)
        {
            this.content = content;
        }

        public Encoding BodyEncoding { get; set; }

        public static MailMessage Load(Stream stream)
        {
            return new MailMessage(StandInFile.Read(stream));
        }

        /// <summary>
        /// Ignores saveOptions, which Aspose.Email follows.
        /// </summary>
        public void Save(string fileName, SaveOptions saveOptions)
        {
            StandInFile.Write(fileName, content);
        }

        public void Dispose()
        {
        }
    }

    public class SaveOptions
    {
        public static SaveOptions DefaultHtml { get; } = new SaveOptions();
    }
}

using System;
using System.IO;
using System.Text;
using Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters;
using Xunit;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Tests
{
    /// <summary>
    /// Every class of TalvaRex loads the Aspose licence first; the Aspose stand-in refuses it, so each job stops there.
    /// </summary>
    public class LicenseCheckTests
    {
        /// <summary>
        /// Only short inputs are needed, because each job is expected to stop at the licence before
        /// any content counts.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n");
        private static readonly byte[] Zip = { 0x50, 0x4B, 0x03, 0x04, 0x14, 0x00, 0x06, 0x00 };
        private static readonly byte[] CompoundFile = { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 };
        private static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A };

        [Theory]
        [InlineData("PreviewConverter")]
        [InlineData("PdfConverter")]
        [InlineData("ExcelConverter")]
        [InlineData("WordConverter")]
        [InlineData("MsProjectConverter")]
        [InlineData("PowerPointConverter")]
        [InlineData("EmailConverter")]
        [InlineData("ImageConverter")]
        public void JobStopsAtTheRefusedLicence(string converter)
        {
            // Each case gets a new randomly named folder, so the final Assert.Empty sees only what
            // this job wrote.
            string outputDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string outputFile = Path.Combine(outputDirectory, "preview.html");
            Action job;
            switch (converter)
            {
                case "PreviewConverter":
                    job = () => PreviewConverter.Convert(new MemoryStream(Encoding.ASCII.GetBytes("<html></html>")), ".html", outputDirectory, "preview", 1000, 0);
                    break;
                case "PdfConverter":
                    job = () => new PdfConverter().ConvertToHtml(new MemoryStream(Pdf), outputFile, 1);
                    break;
                case "ExcelConverter":
                    // ExcelConverter takes a FileInfo rather than a stream, so the bytes go to a
                    // temp file first; it lies outside outputDirectory and so cannot spoil the
                    // emptiness check.
                    string excelFile = Path.GetTempFileName();
                    File.WriteAllBytes(excelFile, Zip);
                    job = () => new ExcelConverter().ConvertToPdf(new FileInfo(excelFile), new FileInfo(Path.Combine(outputDirectory, "preview.pdf")));
                    break;
                case "WordConverter":
                    job = () => new WordConverter().ConvertToHtml(new MemoryStream(Encoding.ASCII.GetBytes("{\\rtf1 Preview}")), outputFile, true, 0);
                    break;
                case "MsProjectConverter":
                    job = () => new MsProjectConverter().ConvertToHtml(new MemoryStream(CompoundFile), outputFile, true);
                    break;
                case "PowerPointConverter":
                    job = () => new PowerPointConverter().ConvertToHtml(new MemoryStream(Zip), outputFile, 0);
                    break;
                case "EmailConverter":
                    job = () => new EmailConverter().ConvertToHtml(new MemoryStream(CompoundFile), outputFile);
                    break;
                // Reached by "ImageConverter", the only listed name without its own case; this job
                // writes SVG rather than HTML.
                default:
                    job = () => new ImageConverter().ConvertToSvg(new MemoryStream(Png), Path.Combine(outputDirectory, "preview.svg"));
                    break;
            }

            // Assert.Throws demands exactly TypeInitializationException, which the runtime raises
            // when an exception escapes while a type is being initialised, so the refusal must
            // come from the converter's type setup and not from the call itself.
            var exception = Assert.Throws<TypeInitializationException>(job);
            // The innermost exception must be exactly InvalidOperationException, the type
            // LicenseStandIn.SetLicense throws.
            var refusal = Assert.IsType<InvalidOperationException>(exception.GetBaseException());
            // The refusal message carries the licence name passed to SetLicense, so this checks
            // that the converter asked for Aspose.Total.lic.
            Assert.Contains("Aspose.Total.lic", refusal.Message);
            // Not even an empty file may be left behind when the job stops at the licence.
            Assert.Empty(Directory.GetFileSystemEntries(outputDirectory));
        }
    }
}

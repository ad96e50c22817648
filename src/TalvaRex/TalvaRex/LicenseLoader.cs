/*
 * Applies one combined license file to each of the seven Aspose libraries once per application
 * domain. The static constructor does the work. Converters call the empty EnsureLicensesAreLoaded
 * from their own static constructors only to force that constructor to run first.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex
{
    static class LicenseLoader
    {
        /// <summary>
        /// These properties keep the license objects referenced for the life of the application
        /// domain.
        /// </summary>
        private static Aspose.Cells.License CellsLicense { get; set; }
        private static Aspose.Words.License WordsLicense { get; set; }
        private static Aspose.Email.License EmailLicense { get; set; }
        private static Aspose.Pdf.License PdfLicense { get; set; }
        private static Aspose.Slides.License SlidesLicense { get; set; }
        private static Aspose.Tasks.License TasksLicense { get; set; }
        private static Aspose.Imaging.License ImagingLicense { get; set; }

        /// <summary>
        /// This runs once, on first access to the class. If any SetLicense call throws, the type
        /// fails to initialize, and every later call to EnsureLicensesAreLoaded throws
        /// TypeInitializationException.
        /// </summary>
        static LicenseLoader()
        {
            // One license for all
            // Needs to have all modules inside the license.

            CellsLicense = new Aspose.Cells.License();
            CellsLicense.SetLicense("Aspose.Total.lic");

            WordsLicense = new Aspose.Words.License();
            WordsLicense.SetLicense("Aspose.Total.lic");

            EmailLicense = new Aspose.Email.License();
            EmailLicense.SetLicense("Aspose.Total.lic");

            PdfLicense = new Aspose.Pdf.License();
            PdfLicense.SetLicense("Aspose.Total.lic");

            SlidesLicense = new Aspose.Slides.License();
            SlidesLicense.SetLicense("Aspose.Total.lic");

            TasksLicense = new Aspose.Tasks.License();
            TasksLicense.SetLicense("Aspose.Total.lic");

            ImagingLicense = new Aspose.Imaging.License();
            ImagingLicense.SetLicense("Aspose.Total.lic");
        }

        /// <summary>
        /// The empty body is enough because calling any static member triggers the static
        /// constructor.
        /// </summary>
        internal static void EnsureLicensesAreLoaded()
        {
            // NOTE: Technically the code doesn't need to do anything, just referencing
            // this function loads the code.
        }
    }
}

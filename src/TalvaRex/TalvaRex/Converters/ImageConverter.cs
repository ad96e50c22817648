/*
 * Turns an image stream into an SVG file at a given path, narrowing wide images first. The static
 * constructor makes sure library licenses are applied before any conversion. ConvertToSvg then
 * creates the target folder, loads the image, picks WMF-specific or general vector options sized
 * to the image after any resize, and saves. Any failure inside the conversion is rethrown as a
 * plain Exception that carries only the inner message.
 */
using Aspose.Imaging;
using Aspose.Imaging.ImageOptions;
using System;
using System.IO;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Converters
{
    public class ImageConverter
    {
        static ImageConverter()
        {
            LicenseLoader.EnsureLicensesAreLoaded();
        }

        #region Public methods
        /// <summary>
        /// Converts an image to a svg file
        /// </summary>
        /// <param name="inputFileStream">The image file which we want to convert.</param>
        /// <param name="outputFileName">The name of the output file to be saved.</param>
        /// <param name="imageWidth">The width an image wider than 1000 pixels is scaled to.</param>
        public void ConvertToSvg(Stream inputFileStream, string outputFileName, int imageWidth = 1000)
        {
            // Check for parameters
            if (inputFileStream == null)
            {
                throw new ArgumentNullException("imageFile");
            }

            if (outputFileName == null)
            {
                throw new ArgumentNullException("outputFile");
            }

            try
            {
                // The output folder is created first so that Save can write into a directory that
                // did not exist yet.
                Directory.CreateDirectory(Path.GetDirectoryName(outputFileName));

                // The width test uses the fixed 1000-pixel threshold, but the new width comes from
                // imageWidth. A 2400-pixel-wide image with imageWidth 800 becomes 800 wide, with
                // its height scaled in proportion. A 900-pixel image is left untouched whatever
                // imageWidth is.
                using (Image image = Aspose.Imaging.Image.Load(inputFileStream))
                {
                    // Scale if needed
                    if (image.Width > 1000)
                        image.ResizeWidthProportionally(imageWidth, ResizeType.LanczosResample);
                    
                    ImageOptionsBase options;
                    // WMF sources get WmfRasterizationOptions. Every other format gets
                    // SvgRasterizationOptions with a 0.1 scale on both axes. In both cases the
                    // page size follows the image's current width and height.
                    if (image.FileFormat == FileFormat.Wmf)
                    {
                        // A 25 border is added on an axis only when that dimension is under 400,
                        // so a 300x500 image gets a horizontal border only.
                        options = new SvgOptions()
                            {
                                VectorRasterizationOptions = new WmfRasterizationOptions()
                                {
                                    BackgroundColor = Color.Transparent,
                                    PageWidth = image.Width,
                                    PageHeight = image.Height,
                                    CenterDrawing = true,
                                    BorderX = image.Width < 400 ? 25 : 0,
                                    BorderY = image.Height < 400 ? 25 : 0,
                                }
                            };
                    }
                    else
                    {
                        options = new SvgOptions()
                        {
                            VectorRasterizationOptions = new SvgRasterizationOptions()
                            {
                                BackgroundColor = Color.Transparent,
                                PageWidth = image.Width,
                                PageHeight = image.Height,
                                CenterDrawing = true,
                                ScaleX = 0.1f,
                                ScaleY = 0.1f,
                                BorderX = image.Width < 400 ? 25 : 0,
                                BorderY = image.Height < 400 ? 25 : 0,
                            }
                        };
                    }
                    image.Save(outputFileName, options);
                }
            }
            catch (Exception ex)
            {
                // {0} formats the stream object itself, so the message shows its type name rather
                // than a file name. The caught exception is not attached as InnerException.
                throw new Exception(string.Format("Image file {0} could not be converted to svg in file {1}. Error: {2}", inputFileStream, outputFileName, ex.Message));
            }
        }

        #endregion

    }
}

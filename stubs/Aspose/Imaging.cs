// Stands in for Aspose.Imaging, a paid product that no registry here serves; it renders nothing.
// An image keeps the bytes it was read from and decodes nothing, so its size and format stay at their defaults; Save writes the bytes.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aspose.Imaging
{
    public class License : LicenseStandIn
    {
    }

    public class Image : IDisposable
    {
        private readonly List<byte[]> content;

        private Image(List<byte[]> content)
        {
            this.content = content;
        }

        public int Width { get; private set; }
        public int Height { get; private set; }
        /// <summary>
        /// The only member of this enum is Wmf, so it is also the default and every image reports
        /// Wmf here, whatever its bytes; Aspose.Imaging reports the format it detected.
        /// </summary>
        public FileFormat FileFormat { get; }

        public static Image Load(Stream stream)
        {
            return new Image(StandInFile.Read(stream));
        }

        public void ResizeWidthProportionally(int newWidth, ResizeType resizeType)
        {
            Height = Height * newWidth / Width;
            Width = newWidth;
        }

        public void Save(string fileName, ImageOptions.ImageOptionsBase options)
        {
            StandInFile.Write(fileName, content);
        }

        public void Dispose()
        {
        }
    }

    public struct Color
    {
        public static Color Transparent { get; } = new Color();
    }

    public enum ResizeType
    {
        LanczosResample
    }

    public enum FileFormat
    {
        Wmf
    }
}

namespace Aspose.Imaging.ImageOptions
{
    public class ImageOptionsBase
    {
    }

    public class SvgOptions : ImageOptionsBase
    {
        public VectorRasterizationOptions VectorRasterizationOptions { get; set; }
    }

    public class VectorRasterizationOptions
    {
        public Color BackgroundColor { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public bool CenterDrawing { get; set; }
        public int BorderX { get; set; }
        public int BorderY { get; set; }
    }

    public class WmfRasterizationOptions : VectorRasterizationOptions
    {
    }

    public class SvgRasterizationOptions : VectorRasterizationOptions
    {
        public float ScaleX { get; set; }
        public float ScaleY { get; set; }
    }
}

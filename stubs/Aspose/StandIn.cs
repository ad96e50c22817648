// Shared by the stand-ins for the paid Aspose products in this folder; they render nothing.
using System;
using System.Collections.Generic;
using System.IO;

namespace Aspose
{
    /// <summary>
    /// The licence of every stand-in product: it holds no key and accepts none, so every licence is refused.
    /// </summary>
    public abstract class LicenseStandIn
    {
        /// <summary>
        /// Throws for any name; Aspose only for a missing or invalid licence.
        /// </summary>
        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException(string.Format("The licence {0} is refused: this stand-in for Aspose holds no key and accepts none.", licenseName));
        }
    }

    /// <summary>
    /// Reads the bytes a document is loaded from and writes back the parts of them that it still holds.
    /// </summary>
    internal static class StandInFile
    {
        internal static List<byte[]> Read(Stream stream)
        {
            var bytes = new MemoryStream();
            stream.CopyTo(bytes);
            return new List<byte[]> { bytes.ToArray() };
        }

        internal static void Write(string fileName, List<byte[]> parts)
        {
            using (var output = File.Create(fileName))
            {
                foreach (byte[] part in parts)
                {
                    output.Write(part, 0, part.Length);
                }
            }
        }
    }
}

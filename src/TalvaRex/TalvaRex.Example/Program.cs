/*
 * Command-line entry point that passes the input file named by the first argument, opened as a
 * stream, to PreviewConverter.Convert, with the output folder from the second argument; it returns
 * exit code 0 on success and 1 on wrong usage or any failure.
 */
using System;
using System.IO;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.TalvaRex.Example
{
    /// <summary>
    /// Writes the preview of one file into a folder, as a caller of TalvaRex does.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("Usage: TalvaRex.Example <input file> <output folder>");
                return 1;
            }

            string inputFile = args[0];
            string outputDirectory = args[1];
            try
            {
                using (var inputFileStream = File.OpenRead(inputFile))
                {
                    // For report.docx this passes the extension ".docx", dot included, and the
                    // base name "report".
                    PreviewConverter.Convert(inputFileStream, Path.GetExtension(inputFile), outputDirectory, Path.GetFileNameWithoutExtension(inputFile), 1000, 0);
                }

                Console.WriteLine("Converted {0} into {1}", inputFile, outputDirectory);
                return 0;
            }
            catch (Exception ex)
            {
                // GetBaseException unwraps to the innermost error, so a
                // TypeInitializationException raised by a converter prints the licence refusal it
                // wraps.
                Console.WriteLine(ex.GetBaseException().Message);
                return 1;
            }
        }
    }
}

/*
 * Command-line entry point that parses each given file as an IFF container and writes every block
 * beside it as name_n.bin, or name_n.lz.bin for blocks that stayed compressed, with n counting
 * from 1. It then rewrites the original file in place with the expanded blocks, and with no
 * arguments it prints usage text.
 */
using System;
using Firefly;
using System.IO;

namespace Decompress
{
    public sealed class Main
    {
        [STAThread]
        public static void Run(string[] argv)
        {
            if (argv.Length == 0)
            {
                DisplayInfo();
                return;
            }
            foreach (string path in argv)
            {
                // Opened read-write because this same stream is later overwritten with the
                // repacked container.
                using (StreamEx bStream = new StreamEx(path, FileMode.Open, FileAccess.ReadWrite))
                {
                    IFF MyIFF = new IFF(bStream);
                    for (int j = 0; j < MyIFF.Data.Length; j++)
                    {
                        string outF;
                        if (MyIFF.Compressed[j])
                            outF = FileNameHandling.GetPath(FileNameHandling.GetFileDirectory(path), FileNameHandling.GetMainFileName(path) + "_" + (j + 1).ToString() + ".lz.bin");
                        else
                            outF = FileNameHandling.GetPath(FileNameHandling.GetFileDirectory(path), FileNameHandling.GetMainFileName(path) + "_" + (j + 1).ToString() + ".bin");
                        using (StreamEx sStream = new StreamEx(outF, FileMode.Create, FileAccess.ReadWrite))
                        {
                            sStream.Write(MyIFF.Data[j]);
                        }
                    }
                    // Extraction finishes before the rewrite, so the dumped files hold the blocks
                    // as parsed and the input file is replaced only afterwards.
                    bStream.Position = 0;
                    MyIFF.Write(bStream);
                }
            }
        }

        public static void DisplayInfo()
        {
            Console.WriteLine("NBA2009Loc.Decompress");
            Console.WriteLine("Example Team");
            Console.WriteLine("");
            Console.WriteLine("用法:");
            Console.WriteLine("Decompress <IFFFile1> <IFFFile2> ..");
            Console.WriteLine("");
        }
    }
}

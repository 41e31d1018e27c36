/*
 * Runs Main.Run end to end on files in a random temporary folder, which the constructor creates
 * and Dispose deletes with everything in it, so each test instance works in its own folder. The
 * tests check three things: the usage line printed when there are no arguments, the block files
 * saved beside an archive along with the archive rewritten with their data packed after the
 * header, and a file with a broken magic being refused and left as it was.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Decompress.Tests
{
    public class JobTests : IDisposable
    {
        private readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public JobTests()
        {
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            Directory.Delete(Folder, true);
        }

        [Fact]
        public void NoArgumentsPrintsUsage()
        {
            // Output is captured through Console.SetOut, and the old writer is restored in finally
            // so that Console.Out is put back even if Run throws.
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Main.Run(new string[0]);
            }
            finally
            {
                Console.SetOut(old);
            }
            // Splitting on newline and trimming carriage returns lets the match work with either
            // line ending.
            Assert.Contains("Decompress <IFFFile1> <IFFFile2> ..", output.ToString().Split('\n').Select(l => l.TrimEnd('\r')));
        }

        [Fact]
        public void ArchiveBlocksAreSavedAndArchiveRewritten()
        {
            // One flag byte with three literals, then a block without the marker.
            byte[] ash = Bytes.Ash(12, 0x00, (byte)'a', (byte)'b', (byte)'c');
            byte[] plain = { 1, 2, 3, 4, 5 };
            // Stored out of order and after a gap, so the rewrite moves both blocks.
            byte[] archive = Bytes.Archive(new[] { 0x80, 0x70 }, ash, plain);
            string path = Path.Combine(Folder, "test.iff");
            File.WriteAllBytes(path, archive);

            Main.Run(new[] { path });

            Assert.Equal(new byte[] { (byte)'a', (byte)'b', (byte)'c' }, File.ReadAllBytes(Path.Combine(Folder, "test_1.bin")));
            // The block without the marker still counts as compressed.
            Assert.Equal(plain, File.ReadAllBytes(Path.Combine(Folder, "test_2.lz.bin")));
            Assert.False(File.Exists(Path.Combine(Folder, "test_2.bin")));
            byte[] written = File.ReadAllBytes(path);
            // The header of 0x20 bytes plus two entries of 0x20 bytes gives 0x60, then three
            // unpacked bytes from the ASH block and five plain bytes give 0x68.
            Assert.Equal(0x60 + 3 + 5, written.Length);
            Assert.Equal(archive.Take(8), written.Take(8));
            // Bytes 8 to 11 hold the total file length in big-endian order, 0x68 here.
            Assert.Equal(written.Length, (written[8] << 24) | (written[9] << 16) | (written[10] << 8) | written[11]);
            Assert.Equal(new byte[] { (byte)'a', (byte)'b', (byte)'c', 1, 2, 3, 4, 5 }, written.Skip(0x60));
            // Unpacked length, offset and stored length; a compressed block keeps its unpacked length.
            int[][] entries = { new[] { 3, 0x60, 3 }, new[] { 0, 0x63, 5 } };
            for (int i = 0; i < 2; i++)
            {
                // Entry i starts at 0x20 + i * 0x20, and its fields are read little-endian at
                // offsets 12, 20 and 24.
                int entry = 0x20 + i * 0x20;
                Assert.Equal(entries[i][0], BitConverter.ToInt32(written, entry + 12));
                Assert.Equal(entries[i][1], BitConverter.ToInt32(written, entry + 20));
                Assert.Equal(entries[i][2], BitConverter.ToInt32(written, entry + 24));
            }
        }

        [Fact]
        public void FileWithoutMagicIsRefusedAndLeftAlone()
        {
            byte[] archive = Bytes.Archive(new[] { 0x40 }, new byte[] { 1, 2, 3 });
            // Flipping the low bit of the first byte spoils the magic.
            archive[0] ^= 1;
            string path = Path.Combine(Folder, "bad.iff");
            File.WriteAllBytes(path, archive);

            Assert.Throws<InvalidDataException>(() => Main.Run(new[] { path }));
            Assert.Equal(archive, File.ReadAllBytes(path));
            // Only the input remains, so no block files were written before the refusal.
            Assert.Equal(new[] { path }, Directory.GetFiles(Folder));
        }
    }
}

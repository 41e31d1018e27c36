using System;
using System.Linq;

namespace Decompress.Tests
{
    /// <summary>Builds archives and ASH blocks from the rules in src/IFF.cs.</summary>
    internal static class Bytes
    {
        public static byte[] BigEndian(int value)
        {
            return BitConverter.GetBytes(value).Reverse().ToArray();
        }

        /// <summary>
        /// The ASH marker, then four big-endian fields: three unused ones with other values, and
        /// the length/distance split last.
        /// </summary>
        public static byte[] Ash(int split, params byte[] body)
        {
            return BitConverter.GetBytes(-1019787250).Concat(BigEndian(8)).Concat(BigEndian(4)).Concat(BigEndian(10))
                .Concat(BigEndian(split)).Concat(body).ToArray();
        }

        /// <summary>
        /// An archive whose header holds one table entry per block, each block stored at its
        /// offset, with the unpacked lengths in the table left at zero.
        /// </summary>
        public static byte[] Archive(int[] offsets, params byte[][] blocks)
        {
            byte[] archive = new byte[Enumerable.Range(0, blocks.Length).Max(i => offsets[i] + blocks[i].Length)];
            BitConverter.GetBytes(-12849260).CopyTo(archive, 0);
            BitConverter.GetBytes(0x20 + blocks.Length * 0x20).CopyTo(archive, 4);
            BigEndian(archive.Length).CopyTo(archive, 8);
            BitConverter.GetBytes(blocks.Length).CopyTo(archive, 16);
            for (int i = 0; i < blocks.Length; i++)
            {
                BitConverter.GetBytes(offsets[i]).CopyTo(archive, 0x20 + i * 0x20 + 20);
                BitConverter.GetBytes(blocks[i].Length).CopyTo(archive, 0x20 + i * 0x20 + 24);
                blocks[i].CopyTo(archive, offsets[i]);
            }
            return archive;
        }
    }
}

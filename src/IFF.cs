/*
 * Reads a block container whose table of 0x20-byte entries starts at offset 0x20, pulls out each
 * block, expands any block that begins with the ASH_ZIP tag using an LZ-style decoder, and can
 * write the container back out. The constructor fills Data and Compressed together, and
 * Compressed[i] stays true only for blocks the decoder rejected, so those bytes are kept exactly
 * as read. Write takes every table byte it does not overwrite from the retained Header, then packs
 * the blocks one after another straight after it.
 */
using Firefly;
using System.Collections.Generic;
using System.IO;

namespace Decompress
{
    public class IFF
    {
        const int IFFMagic = -12849260;
        const int ASH_ZIP = -1019787250;

        /// <summary>
        /// Raw copy of the first headerlen bytes, block table included; Write emits it unchanged
        /// and then patches only the fields it recomputes.
        /// </summary>
        byte[] Header;
        public readonly byte[][] Data;
        public readonly bool[] Compressed;

        public IFF(StreamEx s)
        {
            s.Position = 0;
            if (s.ReadInt32() != IFFMagic)
                throw new InvalidDataException();
            int headerlen = s.ReadInt32();
            // Bytes 8 to 11 hold the total file length in big-endian order, which Write refreshes
            // after repacking.
            int filelen = s.ReadInt32BigEndian();
            s.Position += 4;
            int blocks = s.ReadInt32();
            int[] offsets = new int[blocks],
                datalen = new int[blocks],
                compdatalen = new int[blocks];
            Compressed = new bool[blocks];
            for (int i = 0; i < blocks; i++)
            {
                // Each table entry is 0x20 bytes: offset 12 holds the unpacked size, 20 the
                // block's file offset and 24 its stored length, and only the last two are needed
                // to read the block.
                s.Position = 0x20 + i * 0x20;
                s.Position += 12;
                datalen[i] = s.ReadInt32();
                s.Position += 4;
                offsets[i] = s.ReadInt32();
                compdatalen[i] = s.ReadInt32();
            }
            s.Position = 0;
            Header = s.Read(headerlen);
            Data = new byte[blocks][];
            for (int i = 0; i < blocks; i++)
            {
                s.Position = offsets[i];
                Data[i] = s.Read(compdatalen[i]);
                byte[] unpacked = TryDecompress(Data[i]);
                if (unpacked != null)
                {
                    Data[i] = unpacked;
                    Compressed[i] = false;
                }
                else
                {
                    Compressed[i] = true;
                }
            }
        }
        public void Write(StreamEx s)
        {
            s.Position = 0;
            s.Write(Header);
            long headerlen = Header.Length;
            int blocks = Data.Length;
            int[] offsets = new int[blocks], datalen = new int[blocks];
            s.Position = headerlen;
            for (int i = 0; i < blocks; i++)
            {
                offsets[i] = (int)s.Position;
                s.Write(Data[i]);
                datalen[i] = Data[i].Length;
            }
            // Drops any old bytes past the last block so the length stored at offset 8 matches the
            // real file size.
            s.SetLength(s.Position);
            s.Position = 8;
            s.WriteInt32BigEndian((int)s.Length);
            for (int i = 0; i < blocks; i++)
            {
                s.Position = 0x20 + i * 0x20;
                s.Position += 12;
                // A block still compressed keeps its original unpacked-size field, while an
                // expanded block gets its new length in both size fields.
                if (Compressed[i])
                    s.Position += 4;
                else
                    s.WriteInt32(datalen[i]);
                s.Position += 4;
                s.WriteInt32(offsets[i]);
                s.WriteInt32(datalen[i]);
            }
        }

        public static byte[] TryDecompress(byte[] Compressed)
        {
            using (StreamEx input = new StreamEx())
            {
                input.Write(Compressed);
                input.Position = 0;
                // Returns null for input shorter than four bytes or without the tag, which the
                // constructor treats as a block to keep compressed.
                if (input.Length < 4 || input.ReadInt32() != ASH_ZIP)
                {
                    return null;
                }
                int unk1 = input.ReadInt32BigEndian(), unk2 = input.ReadInt32BigEndian(), unk3 = input.ReadInt32BigEndian(),
                    offsetBits = input.ReadInt32BigEndian();

                List<byte> result = new List<byte>();
                while (input.Position < input.Length)
                {
                    // Each flag byte governs up to eight items, read from its lowest bit: a set
                    // bit means a two-byte back reference, a clear bit means one literal byte.
                    byte flag = input.ReadByte();
                    for (int j = 0; j < 8; j++)
                    {
                        // Stops mid-group when input runs out, so a final flag byte with fewer
                        // than eight items is accepted.
                        if (input.Position >= input.Length)
                            break;
                        if ((flag & 1) != 0)
                        {
                            short Token = input.ReadInt16BigEndian();
                            // The bits above offsetBits give the copy length minus 3, and the low
                            // offsetBits bits give the distance back.
                            int len = BitOperations.ComposeBits(Token, 15, offsetBits) + 3,
                                offset = BitOperations.ComposeBits(Token, offsetBits - 1, 0);
                            // Copying one byte at a time lets a reference overlap its own output:
                            // with distance 3 and length 8, output ending A B C grows by A B C A B
                            // C A B.
                            for (int k = 0; k < len; k++)
                            {
                                // A zero distance, or one reaching before the start of the output,
                                // yields 0xFF filler instead of throwing.
                                if (result.Count - offset < 0 || offset == 0)
                                    result.Add(0xFF);
                                else
                                    result.Add(result[result.Count - offset]);
                            }
                        }
                        else
                            result.Add(input.ReadByte());
                        flag >>= 1;
                    }
                }
                return result.ToArray();
            }
        }
    }
}

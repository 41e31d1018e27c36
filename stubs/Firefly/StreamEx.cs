// Stand-in for the Firefly library's StreamEx, written from the callers in src/: a stream over
// memory or a file with little- and big-endian integer reads and writes.
using System;
using System.IO;

namespace Firefly
{
    public class StreamEx : IDisposable
    {
        private readonly Stream BaseStream;

        public StreamEx()
        {
            BaseStream = new MemoryStream();
        }

        public StreamEx(string path, FileMode mode, FileAccess access)
        {
            BaseStream = new FileStream(path, mode, access);
        }

        public long Position
        {
            get { return BaseStream.Position; }
            set { BaseStream.Position = value; }
        }

        public long Length
        {
            get { return BaseStream.Length; }
        }

        public void SetLength(long value)
        {
            BaseStream.SetLength(value);
        }

        public byte ReadByte()
        {
            int value = BaseStream.ReadByte();
            if (value < 0)
                throw new EndOfStreamException();
            return (byte)value;
        }

        public byte[] Read(int count)
        {
            byte[] buffer = new byte[count];
            int done = 0;
            while (done < count)
            {
                int read = BaseStream.Read(buffer, done, count - done);
                if (read <= 0)
                    throw new EndOfStreamException();
                done += read;
            }
            return buffer;
        }

        public int ReadInt32()
        {
            byte[] b = Read(4);
            return b[0] | (b[1] << 8) | (b[2] << 16) | (b[3] << 24);
        }

        public int ReadInt32BigEndian()
        {
            byte[] b = Read(4);
            return (b[0] << 24) | (b[1] << 16) | (b[2] << 8) | b[3];
        }

        public short ReadInt16BigEndian()
        {
            byte[] b = Read(2);
            return (short)((b[0] << 8) | b[1]);
        }

        public void Write(byte[] data)
        {
            BaseStream.Write(data, 0, data.Length);
        }

        public void WriteInt32(int value)
        {
            Write(new byte[] { (byte)value, (byte)(value >> 8), (byte)(value >> 16), (byte)(value >> 24) });
        }

        public void WriteInt32BigEndian(int value)
        {
            Write(new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value });
        }

        public void Dispose()
        {
            BaseStream.Dispose();
        }
    }
}

using System.Linq;
using Xunit;

namespace Decompress.Tests
{
    public class RuleTests
    {
        [Fact]
        public void BufferWithoutMarkerGivesNull()
        {
            Assert.Null(IFF.TryDecompress(new byte[] { 1, 2, 3, 4, 5, 6 }));
            // An empty block, shorter than the marker itself.
            Assert.Null(IFF.TryDecompress(new byte[0]));
        }

        [Fact]
        public void LiteralsAndOverlappingCopyUseLastHeaderField()
        {
            // Eight literals under the first flag byte; under the second, a literal and a token
            // (length 5, distance 2, split at bit 12) that repeats its own output. The second
            // flag byte announces six more items that never come.
            byte[] block = Bytes.Ash(12, 0x00, (byte)'A', (byte)'B', (byte)'C', (byte)'D', (byte)'E', (byte)'F', (byte)'G', (byte)'H',
                0x02, (byte)'X', 0x20, 0x02);
            Assert.Equal("ABCDEFGHXHXHXH", new string(IFF.TryDecompress(block).Select(b => (char)b).ToArray()));
        }

        [Fact]
        public void CopyWithoutSourceWritesFF()
        {
            // A literal, a token reaching four bytes before the start (length 3, distance 5),
            // then one with distance 0 (length 4).
            byte[] block = Bytes.Ash(12, 0x06, (byte)'A', 0x00, 0x05, 0x10, 0x00);
            Assert.Equal(new byte[] { (byte)'A', 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, IFF.TryDecompress(block));
        }
    }
}

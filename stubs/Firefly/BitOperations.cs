// Stand-in for the Firefly library's BitOperations, written from the callers in src/.
namespace Firefly
{
    public static class BitOperations
    {
        /// <summary>
        /// The bits high down to low of value, shifted down to bit 0; zero when high is below low.
        /// </summary>
        public static int ComposeBits(int value, int high, int low)
        {
            if (high < low)
                return 0;
            long mask = (1L << (high - low + 1)) - 1;
            return (int)((value >> low) & mask);
        }
    }
}

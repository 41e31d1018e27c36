/*
 * Entry point that passes the command-line arguments unchanged to Main.Run.
 */
namespace Decompress
{
    public static class Program
    {
        public static void Main(string[] argv)
        {
            Decompress.Main.Run(argv);
        }
    }
}

using System;
using Libraries;

namespace BootloaderExample
{
    /// <summary>
    /// Writes a firmware file to a unit through the boot loader.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: BootloaderExample.exe <COM port number> <baud rate> <application name> <file>");
                return 2;
            }
            // A console program has no window of its own to hand the loader.
            new Bootloader().StartLoader(0, int.Parse(args[0]), int.Parse(args[1]), args[2], args[3]);
            return 0;
        }
    }
}

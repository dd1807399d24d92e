/*
 * Runs the bootloader example under mono with port 3, rate 115200, application TWC and a temporary
 * file of 1234 zero bytes, then checks the two lines printed by the loader call it makes.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace NdcuTests
{
    public class BootloaderTests
    {
        [Fact]
        public void TheExampleHandsPortBaudRateApplicationAndFileToTheLoader()
        {
            string file = Path.GetTempFileName();
            // The size, 1234, is what the second expected line must report.
            File.WriteAllBytes(file, new byte[1234]);
            ProcessStartInfo start = new ProcessStartInfo("mono", "BootloaderExample/bin/Debug/net48/BootloaderExample.exe 3 115200 TWC " + file)
            {
                UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Unit.Root,
            };
            // Shared-library lookup for the example process starts in stubs/bin under the
            // repository root.
            start.EnvironmentVariables["LD_LIBRARY_PATH"] = Path.Combine(Unit.Root, "stubs/bin");
            try
            {
                using (Process example = Process.Start(start))
                {
                    // Reading all output before WaitForExit keeps a full pipe from stalling the
                    // child.
                    string printed = example.StandardOutput.ReadToEnd();
                    example.WaitForExit();

                    Assert.Equal("ShowLoader: handle 0, port 3, baud rate 115200, application TWC, file " + file + "\nShowLoader: 1234 bytes\n", printed);
                }
            }
            finally
            {
                // Runs in finally, so the temporary file goes even when the assertion fails.
                File.Delete(file);
            }
        }
    }
}

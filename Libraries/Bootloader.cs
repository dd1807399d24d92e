/*
 * Forwards a handle, port, baud rate, application name and file name unchanged to the ShowLoader
 * export of the native bootldrdll.dll.
 */
using System.Runtime.InteropServices;
namespace Libraries
{
    public class Bootloader
    {
        [DllImport("bootldrdll.dll", EntryPoint="ShowLoader")]
        static extern void ShowLoader(int handle, int port, int baud, string appname, string filename);
        public void StartLoader(int handle, int port, int baud, string appname, string file)
        {
            ShowLoader(handle, port, baud, appname, file);
        }
    }
}

// Stand-in for what .NET on Windows does for a SerialPort and Mono 6.8 never does: raise
// DataReceived. Run as "mono SerialLauncher.exe <program.exe> [arguments]", it starts a poller
// on the program's static SerialPort fields and then the program's entry point on an STA thread.
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Stubs
{
    public static class DataReceivedPoller
    {
        /// <summary>
        /// Starts a background thread that, every few milliseconds, raises DataReceived (with
        /// SerialData.Chars) on each open port held in a static SerialPort field of the program
        /// that has bytes to read. Only the handlers subscribed at that moment run.
        /// </summary>
        public static void Start(Assembly program)
        {
            const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
            FieldInfo[] ports = program.GetTypes()
                .SelectMany(type => type.GetFields(statics))
                .Where(field => field.FieldType == typeof(SerialPort)).ToArray();
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            object[] chars = { Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null) };

            new Thread(() =>
            {
                while (true)
                {
                    bool raised = false;
                    foreach (FieldInfo field in ports)
                    {
                        SerialPort port = (SerialPort)field.GetValue(null);
                        try
                        {
                            if (port != null && port.IsOpen && port.BytesToRead > 0)
                            {
                                raise.Invoke(port, chars);
                                raised = true;
                            }
                        }
                        catch (Exception)
                        {
                            // The program closed the port meanwhile.
                        }
                    }
                    if (!raised)
                        Thread.Sleep(5);
                }
            }) { IsBackground = true, Name = "DataReceived poller" }.Start();
        }
    }

    static class SerialLauncher
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.Error.WriteLine("usage: mono SerialLauncher.exe <program.exe> [arguments]");
                return 2;
            }
            Assembly program = Assembly.LoadFrom(args[0]);
            MethodInfo entry = program.EntryPoint;
            object[] parameters = entry.GetParameters().Length == 0 ? null : new object[] { args.Skip(1).ToArray() };
            object result = null;

            DataReceivedPoller.Start(program);
            Thread main = new Thread(() => { result = entry.Invoke(null, parameters); });
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            main.Join();
            return result is int ? (int)result : 0;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using FSUIPC;
using SkalarkiIOProfiler.Framework;
using SkalarkiIOProfiler.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MD80Jalrero.Tests
{
    /* Does the host's part for a test: a recording IModuleParent, the module loaded and started
       against the simulator stand-in, and every value the module writes into the simulator. */
    public class Cockpit : IModuleParent, IDisposable
    {
        public const int Macro = 0x0D70;
        public const int Control = 0x3110;
        public const int Parameter = 0x3114;
        public const int Generator1 = 0xA158;

        public readonly MD80Jalrero Module = new MD80Jalrero();
        public readonly List<Tuple<EventType, string, object>> Events = new List<Tuple<EventType, string, object>>();
        public readonly List<Exception> Errors = new List<Exception>();
        public readonly List<Tuple<DeviceType, byte>> Brightness = new List<Tuple<DeviceType, byte>>();
        /// <summary>
        /// Every value written into the simulator, in order, with its boxed type kept. Wrote
        /// compares with Equals, so a short never matches an int of the same number.
        /// </summary>
        public readonly List<Tuple<int, object>> Writes = new List<Tuple<int, object>>();

        public Cockpit()
        {
            FlightSimulator.Start();
            // Subscribes before Load so that writes the module makes while loading are recorded
            // too.
            FlightSimulator.Written += OnWritten;
            Module.Load(this);
        }

        /* Starts the module with every function and event, lets it fire its events, and gives its
           thread time to read the simulator. */
        public Cockpit Start()
        {
            Module.Start(Module.Functions.Select(f => f.Name).ToArray(), Module.Events.Select(e => e.Name).ToArray());
            Module.StartFireEvents();
            Poll();
            return this;
        }

        public void Execute(string functionName, params object[] parameters)
        {
            Module.ExecuteFunction(functionName, parameters);
        }

        /* Lets the module's thread read the simulator. */
        public static void Poll()
        {
            Thread.Sleep(100);
        }

        /* Waits until the module has sent the control with its parameter. */
        public bool Sent(int control, int parameter)
        {
            // The two offsets are checked separately. This holds if each value appears in any
            // write, not necessarily as one pair or in this order.
            return Wrote(Control, control) && Wrote(Parameter, parameter);
        }

        /* Waits until the module has written the value into the offset. */
        public bool Wrote(int address, object value)
        {
            return Until(() => Writes.Any(w => w.Item1 == address && Equals(w.Item2, value)));
        }

        /* Waits until the module has fired the event with the value. */
        public bool Fired(string eventName, object value = null)
        {
            // With no value given, only events fired with a null value match.
            return Until(() => Events.Any(e => e.Item2 == eventName && Equals(e.Item3, value)));
        }

        /* Runs the action with standard error in a file, and returns the keys that the keybd_event
           stand-in reports there. */
        public static string[] Keys(Action action)
        {
            string path = Path.GetTempFileName();
            // Keeps a copy of the current standard error descriptor so it can be put back after
            // the action.
            int saved = dup(2);
            using (FileStream file = File.OpenWrite(path))
            {
                // Points descriptor 2 at the temporary file, so whatever is written to standard
                // error during the action lands there.
                dup2((int)file.SafeFileHandle.DangerousGetHandle(), 2);
                try
                {
                    action();
                }
                finally
                {
                    // Restored in finally, so a throwing action still leaves standard error as it
                    // was; the saved copy is then closed.
                    dup2(saved, 2);
                    close(saved);
                }
            }
            // Read only after the stream is closed. Every line not starting with "keybd_event" is
            // dropped.
            string[] keys = File.ReadAllLines(path).Where(l => l.StartsWith("keybd_event")).ToArray();
            File.Delete(path);
            return keys;
        }

        /// <summary>
        /// These calls need a C library that resolves under the name "libc".
        /// </summary>
        [DllImport("libc")]
        private static extern int dup(int fd);

        [DllImport("libc")]
        private static extern int dup2(int fd, int fd2);

        [DllImport("libc")]
        private static extern int close(int fd);

        public void Clear()
        {
            // Takes the same lock as the recorders, so the module's thread cannot add while the
            // lists are cleared. Errors and Brightness are kept.
            lock (this)
            {
                Events.Clear();
                Writes.Clear();
            }
        }

        public bool Until(Func<bool> condition)
        {
            // Gives up after 2000 ms and returns false rather than throwing. A test that expects
            // something not to happen therefore waits the full two seconds.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 2000)
            {
                // The condition runs under the lock the recorders take, so the lists do not change
                // while it reads them.
                lock (this)
                {
                    if (condition())
                    {
                        return true;
                    }
                }
                Thread.Sleep(10);
            }
            return false;
        }

        public void FireEvent(IModule module, EventType eventType, string eventName, object value)
        {
            lock (this)
            {
                Events.Add(Tuple.Create(eventType, eventName, value));
            }
        }

        public void ReportError(IModule module, Exception exception)
        {
            lock (this)
            {
                Errors.Add(exception);
            }
        }

        public void SetDisplaysBrightness(IModule module, DeviceType deviceType, byte brightness)
        {
            lock (this)
            {
                Brightness.Add(Tuple.Create(deviceType, brightness));
            }
        }

        private void OnWritten(int address, object value)
        {
            lock (this)
            {
                Writes.Add(Tuple.Create(address, value));
            }
        }

        public void Dispose()
        {
            // Stops the module first, so its thread is no longer writing when the subscription and
            // the simulator are removed.
            Module.Stop();
            FlightSimulator.Written -= OnWritten;
            FlightSimulator.Stop();
        }
    }
}

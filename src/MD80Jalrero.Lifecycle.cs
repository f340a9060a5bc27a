/*
 * Builds the module's function and event lists from its public static fields and shuts the module
 * down. Stop clears the working flag and sets _startFireEvents, gives the worker thread half a
 * second to end before aborting it, then closes the FSUIPC connection.
 */
using System.Linq;
using System.Reflection;
using System.Threading;

using FSUIPC;


namespace MD80Jalrero
{
    public partial class MD80Jalrero : SkalarkiIOProfiler.Framework.IModule
    {
        public MD80Jalrero()
        {
            FieldInfo[] names = typeof(MD80Jalrero).GetFields(BindingFlags.Public | BindingFlags.Static);
            // Each public static field whose name starts with FUNCTION_ contributes its string
            // value; a non-string field with that prefix makes the cast throw.
            _functions = names.Where(f => f.Name.StartsWith("FUNCTION_")).Select(f => new SkalarkiIOProfiler.Framework.ModuleFunction((string)f.GetValue(null))).ToArray();
            _events = names.Where(f => f.Name.StartsWith("EVENT_")).Select(f => new SkalarkiIOProfiler.Framework.ModuleEvent((string)f.GetValue(null))).ToArray();
        }

        public void Stop()
        {
            _working = false;
            _startFireEvents.Set();

            if (_thread != null)
            {
                try
                {
                    if (_thread.IsAlive)
                    {
                        _thread.Join(500);
                        if (_thread.IsAlive)
                        {
                            _thread.Abort();
                        }
                    }
                }
                catch { }
                // Cleared even if joining or aborting threw, so a repeated Stop skips the thread
                // handling.
                _thread = null;
            }
            
            FSUIPCConnection.Close();
        }

        public SkalarkiIOProfiler.Framework.ModuleFunction[] Functions
        {
            get { return _functions; }
        }

        public SkalarkiIOProfiler.Framework.ModuleEvent[] Events
        {
            get { return _events; }
        }
    }
}

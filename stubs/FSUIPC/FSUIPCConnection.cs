/* Stand-in for the FSUIPC client library's connection (see Offset.cs). */
using System;
using System.Collections.Generic;

namespace FSUIPC
{
    /// <summary>
    /// Keeps offsets in named groups; Open needs FlightSimulator.Running, and Process, allowed only
    /// while open and running, calls each offset's Process in the order added.
    /// </summary>
    public static class FSUIPCConnection
    {
        private static readonly Dictionary<string, List<IOffset>> _groups = new Dictionary<string, List<IOffset>>();
        private static bool _open;

        internal static void Add(string dataGroupName, IOffset offset)
        {
            lock (_groups)
            {
                List<IOffset> group;
                if (!_groups.TryGetValue(dataGroupName, out group))
                {
                    group = new List<IOffset>();
                    _groups.Add(dataGroupName, group);
                }
                group.Add(offset);
            }
        }

        public static void Open()
        {
            if (!FlightSimulator.Running)
            {
                throw new InvalidOperationException("FSUIPC cannot be found: the flight simulator is not running.");
            }
            _open = true;
        }

        public static void Close()
        {
            _open = false;
        }

        /* Writes the group's offsets whose value was set, and reads all the others. */
        public static void Process(string dataGroupName)
        {
            if (!_open || !FlightSimulator.Running)
            {
                throw new InvalidOperationException("The FSUIPC connection is not open.");
            }
            lock (_groups)
            {
                List<IOffset> group;
                if (_groups.TryGetValue(dataGroupName, out group))
                {
                    foreach (IOffset offset in group)
                    {
                        offset.Process();
                    }
                }
            }
        }
    }
}

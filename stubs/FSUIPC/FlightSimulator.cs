/*
 * Stand-in for the flight simulator with FSUIPC running: a 64 KiB offset memory that
 * FSUIPCConnection.Process writes and reads in each offset's type, that a host or a test sets and
 * reads as the aircraft would, and that tells who asks each value written into it by a client.
 * It does not fly an aircraft: what the module writes stays there as written.
 */
using System;
using System.Text;

namespace FSUIPC
{
    public static class FlightSimulator
    {
        private static byte[] _memory;

        /* Raised for each value that a client (the module) writes: the offset and the value. */
        public static event Action<int, object> Written;

        public static bool Running
        {
            get { return _memory != null; }
        }

        public static void Start()
        {
            _memory = new byte[0x10000];
        }

        public static void Stop()
        {
            _memory = null;
        }

        /* Sets an offset as the aircraft would; a string takes length bytes. */
        public static void Set<T>(int address, T value, int length = 0)
        {
            object boxed = value;
            byte[] bytes;
            if (boxed is string)
            {
                bytes = new byte[length];
                byte[] text = Encoding.ASCII.GetBytes((string)boxed);
                Array.Copy(text, bytes, Math.Min(text.Length, length - 1));
            }
            else if (boxed is short)
            {
                bytes = BitConverter.GetBytes((short)boxed);
            }
            else if (boxed is int)
            {
                bytes = BitConverter.GetBytes((int)boxed);
            }
            else if (boxed is double)
            {
                bytes = BitConverter.GetBytes((double)boxed);
            }
            else
            {
                throw new NotSupportedException("No FSUIPC offset of type " + typeof(T).Name + ".");
            }
            byte[] memory = _memory;
            lock (memory)
            {
                Array.Copy(bytes, 0, memory, address, bytes.Length);
            }
        }

        /* Reads an offset as the aircraft or a client would; a string reads up to length bytes. */
        public static T Get<T>(int address, int length = 0)
        {
            byte[] memory = _memory;
            lock (memory)
            {
                Type type = typeof(T);
                if (type == typeof(string))
                {
                    string text = Encoding.ASCII.GetString(memory, address, length);
                    int end = text.IndexOf('\0');
                    return (T)(object)(end < 0 ? text : text.Substring(0, end));
                }
                if (type == typeof(short))
                {
                    return (T)(object)BitConverter.ToInt16(memory, address);
                }
                if (type == typeof(int))
                {
                    return (T)(object)BitConverter.ToInt32(memory, address);
                }
                if (type == typeof(double))
                {
                    return (T)(object)BitConverter.ToDouble(memory, address);
                }
                throw new NotSupportedException("No FSUIPC offset of type " + type.Name + ".");
            }
        }

        internal static void Write<T>(int address, T value, int length)
        {
            Set(address, value, length);
            Action<int, object> written = Written;
            if (written != null)
            {
                written(address, value);
            }
        }
    }
}

/*
 * Stand-in for the FSUIPC client library (FSUIPC.dll), which no registry serves: Offset<T> and
 * FSUIPCConnection with the members the MD80 Jalrero module calls, over FlightSimulator, a plain
 * stand-in for the flight simulator with FSUIPC running.
 */
namespace FSUIPC
{
    internal interface IOffset
    {
        void Process();
    }

    /* One FSUIPC offset of a data group: a value set is written at the next Process of its group,
       otherwise Process reads it from the simulator. */
    public class Offset<T> : IOffset
    {
        private readonly int _address;
        private readonly int _length;
        private T _value;
        private bool _write;

        public Offset(string dataGroupName, int address)
            : this(dataGroupName, address, 0)
        {
        }

        public Offset(string dataGroupName, int address, int length)
        {
            _address = address;
            _length = length;
            FSUIPCConnection.Add(dataGroupName, this);
        }

        public T Value
        {
            get { return _value; }
            set
            {
                _value = value;
                _write = true;
            }
        }

        void IOffset.Process()
        {
            if (_write)
            {
                _write = false;
                FlightSimulator.Write(_address, _value, _length);
            }
            else
            {
                _value = FlightSimulator.Get<T>(_address, _length);
            }
        }
    }
}

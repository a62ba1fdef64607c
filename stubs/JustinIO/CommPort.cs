// Stand-in for JustinIO.CommPort: a serial port handed on to System.IO.Ports.SerialPort.
// PortNum n is the port "COMn" on Windows; elsewhere (Mono on Linux) it is /dev/ttyS(n-1), so
// COM1 is /dev/ttyS0. Read(n) waits at most ReadTimeout milliseconds in all and returns the
// bytes that came, which may be fewer than n.
using System;
using System.IO.Ports;

namespace JustinIO
{
    public enum Parityv
    {
        None,
        Odd,
        Even,
    }

    public enum StopBitsv
    {
        One,
        Two,
    }

    public class CommPort
    {
        public int PortNum;
        public int BaudRate;
        public byte ByteSize;
        public Parityv Parity;
        public StopBitsv StopBits;
        public int ReadTimeout;

        private SerialPort _port;

        public bool Opened
        {
            get { return _port != null && _port.IsOpen; }
        }

        public void Open()
        {
            Close();
            string name = Environment.OSVersion.Platform == PlatformID.Unix ? "/dev/ttyS" + (PortNum - 1) : "COM" + PortNum;
            SerialPort port = new SerialPort(name, BaudRate, Parity == Parityv.Odd ? System.IO.Ports.Parity.Odd : Parity == Parityv.Even ? System.IO.Ports.Parity.Even : System.IO.Ports.Parity.None,
                ByteSize, StopBits == StopBitsv.Two ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One);
            port.Open();
            _port = port;
        }

        public void Close()
        {
            if (_port != null)
            {
                _port.Close();
                _port = null;
            }
        }

        public byte[] Read(int NumBytes)
        {
            if (!Opened)
                throw new ApplicationException("Comm Port Not Open");
            byte[] buffer = new byte[NumBytes];
            int count = 0;
            DateTime end = DateTime.UtcNow.AddMilliseconds(ReadTimeout);
            while (count < NumBytes)
            {
                int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                if (left <= 0)
                    break;
                _port.ReadTimeout = left;
                try
                {
                    count += _port.Read(buffer, count, NumBytes - count);
                }
                catch (TimeoutException)
                {
                    break;
                }
            }
            Array.Resize(ref buffer, count);
            return buffer;
        }

        public void Write(byte[] WriteBytes)
        {
            if (!Opened)
                throw new ApplicationException("Comm Port Not Open");
            _port.Write(WriteBytes, 0, WriteBytes.Length);
        }

        public void PurgeComm()
        {
            if (Opened)
            {
                _port.DiscardInBuffer();
                _port.DiscardOutBuffer();
            }
        }

        public void FlushFileBuffers()
        {
            if (Opened)
                _port.BaseStream.Flush();
        }
    }
}

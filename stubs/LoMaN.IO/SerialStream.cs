// Stand-in for LoMaN.IO.SerialStream: a serial port as a Stream, handed on to
// System.IO.Ports.SerialPort. The constructor opens the port. On Windows the name is used as it
// is ("COM3"); elsewhere (Mono on Linux) "COMn" is /dev/ttyS(n-1), so COM1 is /dev/ttyS0, and any
// other name (a device path) is used as it is. SetTimeouts takes the Win32 COMMTIMEOUTS values:
// a read waits for its first byte up to the total timeout (none when the total is 0), then ends
// when the interval timeout passes with no new byte, the total runs out or the buffer is full;
// a write waits up to its total timeout (none when 0).
using System;
using System.IO;
using System.IO.Ports;

namespace LoMaN.IO
{
    public class SerialStream : Stream
    {
        public enum Parity
        {
            None,
            Odd,
            Even,
        }

        public enum StopBits
        {
            One,
            Two,
        }

        public enum FlowControl
        {
            Hardware,
        }

        private readonly SerialPort _port;
        private readonly FileAccess _access;
        private int _readInterval, _readMultiplier, _readConstant, _writeMultiplier, _writeConstant;

        public SerialStream(string port, FileAccess access)
        {
            string name = port;
            if (Environment.OSVersion.Platform == PlatformID.Unix && port.StartsWith("COM", StringComparison.OrdinalIgnoreCase))
                name = "/dev/ttyS" + (int.Parse(port.Substring(3)) - 1);
            _access = access;
            _port = new SerialPort(name);
            _port.Open();
        }

        public bool Closed
        {
            get { return !_port.IsOpen; }
        }

        public void SetPortSettings(uint baudrate, FlowControl flowControl, Parity parity, byte databits, StopBits stopbits)
        {
            _port.BaudRate = (int)baudrate;
            // Hardware (RTS/CTS) is the only flow control the callers ask for.
            _port.Handshake = Handshake.RequestToSend;
            _port.Parity = parity == Parity.Odd ? System.IO.Ports.Parity.Odd : parity == Parity.Even ? System.IO.Ports.Parity.Even : System.IO.Ports.Parity.None;
            _port.DataBits = databits;
            _port.StopBits = stopbits == StopBits.Two ? System.IO.Ports.StopBits.Two : System.IO.Ports.StopBits.One;
        }

        public void SetTimeouts(int ReadIntervalTimeout, int ReadTotalTimeoutMultiplier, int ReadTotalTimeoutConstant, int WriteTotalTimeoutMultiplier, int WriteTotalTimeoutConstant)
        {
            _readInterval = ReadIntervalTimeout;
            _readMultiplier = ReadTotalTimeoutMultiplier;
            _readConstant = ReadTotalTimeoutConstant;
            _writeMultiplier = WriteTotalTimeoutMultiplier;
            _writeConstant = WriteTotalTimeoutConstant;
        }

        public void PurgeRead()
        {
            _port.DiscardInBuffer();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int total = _readMultiplier * count + _readConstant;
            DateTime end = total > 0 ? DateTime.UtcNow.AddMilliseconds(total) : DateTime.MaxValue;
            int read = 0;
            while (read < count)
            {
                int timeout = SerialPort.InfiniteTimeout;
                if (total > 0)
                {
                    timeout = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (timeout <= 0)
                        break;
                }
                if (read > 0 && _readInterval > 0 && (timeout == SerialPort.InfiniteTimeout || _readInterval < timeout))
                    timeout = _readInterval;
                _port.ReadTimeout = timeout;
                try
                {
                    read += _port.Read(buffer, offset + read, count - read);
                }
                catch (TimeoutException)
                {
                    break;
                }
            }
            return read;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            int total = _writeMultiplier * count + _writeConstant;
            _port.WriteTimeout = total > 0 ? total : SerialPort.InfiniteTimeout;
            _port.Write(buffer, offset, count);
        }

        public override void Flush()
        {
            _port.BaseStream.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _port.Close();
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return (_access & FileAccess.Read) != 0; } }
        public override bool CanWrite { get { return (_access & FileAccess.Write) != 0; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}

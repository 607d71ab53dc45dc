// Stand-in for the Gurux libraries: the media (Gurux.Common, Gurux.Net, Gurux.Serial).
using System.IO.Ports;
using System.Net.Sockets;
using Gurux.Common;

namespace Gurux.Common
{
    /// <summary>A link to the meter that sends bytes and waits for them.</summary>
    public interface IGXMedia
    {
        bool IsOpen { get; }

        void Open();

        void Close();

        void Send(byte[] data);

        /// <summary>Exactly count bytes; TimeoutException when they do not arrive in waitTime ms.</summary>
        byte[] Receive(int count, int waitTime);
    }
}

namespace Gurux.Net
{
    public enum NetworkType { Udp = 0, Tcp = 1 }

    /// <summary>A TCP client.</summary>
    public class GXNet : IGXMedia
    {
        private TcpClient client;

        public NetworkType Protocol { get; set; } = NetworkType.Tcp;
        public string HostName { get; set; }
        public int Port { get; set; }

        public bool IsOpen => client?.Connected == true;

        public void Open()
        {
            Close();
            // Protocol is never read, so setting Udp still opens a TCP connection in this stub,
            // unlike Gurux.Net's GXNet, which uses UDP when Protocol is NetworkType.Udp.
            client = new TcpClient { NoDelay = true };
            client.Connect(HostName, Port);
        }

        public void Close()
        {
            client?.Dispose();
            client = null;
        }

        public void Send(byte[] data)
        {
            if (client == null)
            {
                throw new InvalidOperationException("The connection is closed.");
            }
            client.GetStream().Write(data);
        }

        public byte[] Receive(int count, int waitTime)
        {
            var data = new byte[count];
            var stream = client?.GetStream() ?? throw new InvalidOperationException("The connection is closed.");
            stream.ReadTimeout = waitTime;
            for (int pos = 0; pos != count;)
            {
                int read;
                try
                {
                    read = stream.Read(data, pos, count - pos);
                }
                catch (IOException ex) when (ex.InnerException is SocketException { SocketErrorCode: SocketError.TimedOut })
                {
                    throw new TimeoutException("No reply in " + waitTime + " ms.");
                }
                if (read == 0)
                {
                    throw new IOException("The connection was closed by the meter.");
                }
                pos += read;
            }
            return data;
        }
    }
}

namespace Gurux.Serial
{
    /// <summary>
    /// A serial port. A send on a closed port lets System.IO.Ports' "The port is closed." through.
    /// </summary>
    public class GXSerial : IGXMedia
    {
        private readonly SerialPort port = new SerialPort();

        /// <summary>The port's name; "NULL" when none is chosen.</summary>
        public string PortName { get => port.PortName; set => port.PortName = value; }
        public int BaudRate { get => port.BaudRate; set => port.BaudRate = value; }
        public int DataBits { get => port.DataBits; set => port.DataBits = value; }
        public Parity Parity { get => port.Parity; set => port.Parity = value; }
        public StopBits StopBits { get => port.StopBits; set => port.StopBits = value; }

        public bool IsOpen => port.IsOpen;

        public static string[] GetPortNames() => SerialPort.GetPortNames();

        public void Open() => port.Open();

        public void Close() => port.Close();

        public void Send(byte[] data) => port.Write(data, 0, data.Length);

        public byte[] Receive(int count, int waitTime)
        {
            var data = new byte[count];
            port.ReadTimeout = waitTime;
            for (int pos = 0; pos != count;)
            {
                pos += port.Read(data, pos, count - pos);
            }
            return data;
        }
    }
}

/*
 * Holds one TCP connection to the printer, which OpenPort opens and ClosePort drops. Write and
 * Read both need it open, text travels as UTF-8 both ways, and Read takes only bytes already
 * buffered.
 */
using System.Net.Sockets;
using System.Text;

namespace BRITETO.Printer
{
    public class PrinterPort
    {
        private readonly string host;
        private readonly int port;
        private TcpClient client;

        public PrinterPort(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        public bool IsPortOpen
        {
            get { return client != null; }
        }

        public void OpenPort()
        {
            client = new TcpClient(host, port);
        }

        public void ClosePort()
        {
            client.Close();
            client = null;
        }

        public void ReadOldData()
        {
            // The bytes are discarded, so a later Read sees only replies to commands written after
            // this.
            Read();
        }

        public void Write(string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            client.GetStream().Write(data, 0, data.Length);
        }

        // "" at once when nothing waits: a zero-byte read blocks under Mono.
        public string Read()
        {
            byte[] data = new byte[client.Available];
            if (data.Length > 0)
                client.GetStream().Read(data, 0, data.Length);
            return Encoding.UTF8.GetString(data);
        }
    }
}

/*
 * Sends text commands to the printer over a PrinterPort, each ended with CR LF, and polls the same
 * port for the reply, pausing between reads so a slow answer can arrive.
 */
namespace BRITETO.Printer
{
    public class PrinterGDS
    {
        public const string DO_wifi_scan = "wifi_scan";

        private readonly PrinterPort port;

        public PrinterGDS(PrinterPort port)
        {
            this.port = port;
        }

        public void DoActive(string command)
        {
            port.Write(command + "\r\n");
        }

        // With all, reads on until a read after data is empty.
        public string GetVal(string name, int tries, int wait, bool all)
        {
            string val = "";
            for (int count = 0; count < tries; ++count)
            {
                string data = port.Read();
                if (val.Length > 0 && data.Length == 0)
                    break;
                val += data;
                // Without all, the first non-empty chunk is returned at once; with zero tries the
                // result is empty.
                if (val.Length > 0 && !all)
                    break;
                PublicFunction.delay(wait);
            }
            return val;
        }
    }
}

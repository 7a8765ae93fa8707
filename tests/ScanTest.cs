/*
 * Checks that clicking Scan fills the network list with the names served by a printer stub script,
 * in order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using BRITETO.Printer;
using BRITETO.PrinterSetting;
using Xunit;

public class ScanTest
{
    [Fact]
    public void ScanListsTheNetworkNames()
    {
        var file = Path.GetTempFileName();
        // The fixture mixes LF and CR LF endings and has a two-field line, which the expected list
        // leaves out.
        File.WriteAllText(file, "1\tHome\t-40\n2\tOffice\t-70\r\n3\tshort\n4\tCafe\t-80\r\n");
        // Port 0 lets the system pick a free port. The listener is stopped so the stub can bind
        // that port itself.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var stub = Process.Start("bash", string.Format("{0}/../../../../stubs/printer {1} {2}", AppDomain.CurrentDomain.BaseDirectory, file, port));
        try
        {
            // Gives the stub a second to start listening before the form connects.
            Thread.Sleep(1000);
            var form = new FormSetting_Mobile_Wifi(new PrinterPort("127.0.0.1", port));
            form.Show();
            ((Button)form.Controls.Find("button1", true)[0]).PerformClick();
            var list = (ComboBox)form.Controls.Find("comboBox1", true)[0];
            Assert.Equal(new[] { "Home", "Office", "Cafe" }, list.Items.Cast<string>());
        }
        finally
        {
            stub.Kill();
        }
    }
}

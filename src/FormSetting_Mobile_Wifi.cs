/*
 * Scans for wireless networks through a printer and lists the network names it reports in a combo
 * box. The button handler opens the printer port if needed, sends the scan command, waits, reads
 * the reply and parses it. Around the scan, it starts short background threads that call
 * SetCtlState to disable and then re-enable the panels, based on the shared bEn flag.
 */
using System;
using System.Windows.Forms;

namespace BRITETO.PrinterSetting
{
    public partial class FormSetting_Mobile_Wifi : Form
    {
        private BRITETO.Printer.PrinterPort printer;
        private BRITETO.Printer.PrinterGDS P_GDS;
        /// <summary>
        /// Shared with SetCtlState: false while a scan runs and true afterwards, which selects the
        /// cursor and the panel state.
        /// </summary>
        private bool bEn;
        private System.Threading.Thread ctlStateThread;
        /// <summary>
        /// Holds every reply line from the last scan, including lines too short to be listed.
        /// </summary>
        private string[] SSIDList;

        public FormSetting_Mobile_Wifi(BRITETO.Printer.PrinterPort printer)
        {
            InitializeComponent();
            this.printer = printer;
            P_GDS = new BRITETO.Printer.PrinterGDS(printer);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string sTime = "";

            DateTime dtPrev = DateTime.Now;
            DateTime dtNow = DateTime.Now;

            // The port state is remembered so that the finally block closes the port only when
            // this handler opened it.
            bool bopen = printer.IsPortOpen;

            try
            {
                if (!printer.IsPortOpen)
                    printer.OpenPort();

                printer.ReadOldData();

                //---所有无线都用这条指令来扫描SSID
                P_GDS.DoActive(BRITETO.Printer.PrinterGDS.DO_wifi_scan);
                this.Cursor = Cursors.WaitCursor;

                // Set before the thread starts so that SetCtlState disables the panels.
                bEn = false;
                ctlStateThread = new System.Threading.Thread(SetCtlState);
                ctlStateThread.IsBackground = true;
                ctlStateThread.Start();

                dtPrev = DateTime.Now;
                BRITETO.Printer.PublicFunction.delay(2500);
                //---扫描SSID指令下位机需等待几秒，不设一定时间会读不到数据
                string SSID = P_GDS.GetVal("", 20, 400, true);
                dtNow = DateTime.Now;

                // Elapsed seconds from just before the wait to after the read; it stays empty if
                // an exception comes first, and it is logged either way.
                sTime = BRITETO.Printer.GlobalCmnVar.GetDateTimeSpanSeconds(dtPrev, dtNow).ToString();
                // A reply of five characters or fewer counts as a failed read, and the combo box
                // keeps its earlier items.
                if (SSID.Length > 5)
                {
                    // Lines are split on LF after CRLF is folded to LF, so either line ending
                    // works. A line counts only if it has at least three tab-separated fields, and
                    // field index 1 is listed.
                    SSIDList = SSID.Replace("\r\n", "\n").Split('\n');
                    comboBox1.Items.Clear();

                    for (int count = 0; count < SSIDList.Length; ++count)
                    {
                        string[] fields = SSIDList[count].Split('\t');
                        if (fields.Length > 2)
                            comboBox1.Items.Add(fields[1]);
                    }
                }
                else
                {
                    MessageBox.Show(BRITETO.Printer.PrinterConfigure.ResourceMine.ReadDataNotSucess);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success, on a failed read and on an exception, so the panels are always
                // re-enabled.
                bEn = true;
                ctlStateThread = new System.Threading.Thread(SetCtlState);
                ctlStateThread.IsBackground = true;
                ctlStateThread.Start();

                this.Cursor = Cursors.Default;

                if (!bopen && printer.IsPortOpen) printer.ClosePort();
            }

            //---写入log到外部档
            BRITETO.Printer.GlobalUtilityVar.TempLog(sTime);
        }

        /// <summary>
        /// Runs on a worker thread, so Invoke moves the control changes onto the UI thread, the
        /// only thread allowed to touch them.
        /// </summary>
        private void SetCtlState()
		{
			this.Invoke (new EventHandler (
				delegate {
                    this.Cursor = bEn ? Cursors.Default : Cursors.WaitCursor;

					pnlWifiStateOrOther.Enabled = bEn;
                    pnlSta.Enabled = bEn;
                    pnlGetOrOther.Enabled = bEn;
			}));
		}

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Components are released only on an explicit dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace BRITETO.PrinterSetting
{
    partial class FormSetting_Mobile_Wifi
    {
        private System.ComponentModel.IContainer components = null;
        private Button button1;
        private ComboBox comboBox1;
        private Panel pnlWifiStateOrOther;
        private Panel pnlSta;
        private Panel pnlGetOrOther;

        private void InitializeComponent()
        {
            button1 = new Button();
            comboBox1 = new ComboBox();
            pnlWifiStateOrOther = new Panel();
            pnlSta = new Panel();
            pnlGetOrOther = new Panel();

            button1.Name = "button1";
            button1.Location = new Point(130, 0);
            button1.Text = "Scan";
            button1.Click += button1_Click;

            comboBox1.Name = "comboBox1";
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;

            pnlSta.Controls.Add(comboBox1);
            pnlSta.Controls.Add(button1);
            pnlWifiStateOrOther.Location = new Point(0, 100);
            pnlGetOrOther.Location = new Point(0, 200);

            Controls.Add(pnlSta);
            Controls.Add(pnlWifiStateOrOther);
            Controls.Add(pnlGetOrOther);
        }
    }
}

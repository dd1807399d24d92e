/*
 * Main window. It asks SerialPortTwc for the COM ports on load and connects or disconnects through
 * it, and the button caption records which of the two the next click will do.
 */
using System;
using System.Windows.Forms;

namespace TWCv1_0_0
{
    public partial class MainForm : Form
    {
        public static MainForm _MainForm = null;

        public MainForm()
        {
            InitializeComponent();
            _MainForm = this;
        }
        public string SetConnectionlbl { set { Connectionlbl.Text = value; } }
        public string SetOpentbtn { set { Opentbtn.Text = value; } }
        public string SetCOMPcbox { set { COMPcbox.Text = value; } }
        public string SetText { get { return Terminaltbox.Text; } set { Terminaltbox.Text = value; } }
        public void ClearComItems()
        {
            COMPcbox.Items.Clear();
        }
        public void AddComItem(string item)
        {
            COMPcbox.Items.Add(item);
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            SerialPortTwc.GetComPorts();
        }
        private void Opentbtn_Click(object sender, EventArgs e)
        {
            // The caption decides the action, so code that changes it through SetOpentbtn changes
            // what the next click does. A failed Start leaves the caption on Connect.
            if (Opentbtn.Text == "Connect")
            {
                if (SerialPortTwc.Start(COMPcbox.Text))
                    Opentbtn.Text = "Disconnect";
            }
            else
            {
                SerialPortTwc.Close();
                Opentbtn.Text = "Connect";
            }
        }
    }
}

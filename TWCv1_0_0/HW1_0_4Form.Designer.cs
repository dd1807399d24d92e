using System.Windows.Forms;

using static TWCv1_0_0.SerialPortTwc;

namespace TWCv1_0_0
{
    partial class HW1_0_4Form
    {
        private ComboBox BRP5cbox;
        private RadioButton Port5Onrbtn, Port5Offrbtn, PJLGYP5rbtn, PJLGNP5rbtn, MWVRYP5rbtn, MWVRNP5rbtn;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BRP5cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP5cbox", 5, 10, 128, SerialPortTwc.GetBDP5SendCommand);
            this.Port5Onrbtn = FormLayout.Radio("Port5Onrbtn", "On", Send_Command.PORT5_ON);
            this.Port5Offrbtn = FormLayout.Radio("Port5Offrbtn", "Off", Send_Command.PORT5_OFF);
            FormLayout.Group(this, "Port 5", 390, 260, this.Port5Onrbtn, this.Port5Offrbtn);
            this.PJLGYP5rbtn = FormLayout.Radio("PJLGYP5rbtn", "Yes", Send_Command.PJLG_PORT5_DISABLED);
            this.PJLGNP5rbtn = FormLayout.Radio("PJLGNP5rbtn", "No", Send_Command.PJLG_PORT5_ENABLED);
            FormLayout.Group(this, "PJLG port 5", 580, 210, this.PJLGYP5rbtn, this.PJLGNP5rbtn);
            this.MWVRYP5rbtn = FormLayout.Radio("MWVRYP5rbtn", "Yes", Send_Command.MWV_PORT5_ENABLED);
            this.MWVRNP5rbtn = FormLayout.Radio("MWVRNP5rbtn", "No", Send_Command.MWV_PORT5_DISABLED);
            FormLayout.Group(this, "MWV port 5", 770, 210, this.MWVRYP5rbtn, this.MWVRNP5rbtn);
            this.Name = "HW1_0_4Form";
            this.ResumeLayout(false);
        }
    }
}

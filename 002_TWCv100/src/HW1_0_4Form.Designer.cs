using System.Windows.Forms;

namespace TWCv1_0_0
{
    partial class HW1_0_4Form
    {
        private ComboBox BRP5cbox;
        private RadioButton Port5Onrbtn, Port5Offrbtn, PJLGYP5rbtn, PJLGNP5rbtn, MWVRYP5rbtn, MWVRNP5rbtn;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.BRP5cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP5cbox", 5, 10, 128);
            this.Port5Onrbtn = FormLayout.Radio("Port5Onrbtn", "On");
            this.Port5Offrbtn = FormLayout.Radio("Port5Offrbtn", "Off");
            FormLayout.Group(this, "Port 5", 390, 260, this.Port5Onrbtn, this.Port5Offrbtn);
            this.PJLGYP5rbtn = FormLayout.Radio("PJLGYP5rbtn", "Yes");
            this.PJLGNP5rbtn = FormLayout.Radio("PJLGNP5rbtn", "No");
            FormLayout.Group(this, "PJLG port 5", 580, 210, this.PJLGYP5rbtn, this.PJLGNP5rbtn);
            this.MWVRYP5rbtn = FormLayout.Radio("MWVRYP5rbtn", "Yes");
            this.MWVRNP5rbtn = FormLayout.Radio("MWVRNP5rbtn", "No");
            FormLayout.Group(this, "MWV port 5", 770, 210, this.MWVRYP5rbtn, this.MWVRNP5rbtn);
            this.Name = "HW1_0_4Form";
            this.ResumeLayout(false);
        }
    }
}

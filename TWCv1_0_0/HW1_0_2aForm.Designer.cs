using System.Windows.Forms;

using static TWCv1_0_0.SerialPortTwc;

namespace TWCv1_0_0
{
    partial class HW1_0_2aForm
    {
        private TextBox Terminaltbox;
        protected GroupBox BaudRategbox;
        private ComboBox BRP1cbox, BRP2cbox, BRP3cbox, BRP4cbox;
        private Label SystemStatuslbl, GyrocompassStatuslbl, GPSStatuslbl, WindStatuslbl;
        protected GroupBox WindDatagbox;
        private RadioButton MWDrbtn, MWVrbtn;
        private RadioButton CRCIYrbtn, CRCINrbtn, DVYrbtn, DVNrbtn, NMEAWIrbtn, NMEAIIrbtn, CRCOYrbtn, CRCONrbtn;
        private RadioButton PJLGYP1rbtn, PJLGNP1rbtn, PJLGYP2rbtn, PJLGNP2rbtn, PJLGYP3rbtn, PJLGNP3rbtn, PJLGYP4rbtn, PJLGNP4rbtn;
        private RadioButton MWVRYP1rbtn, MWVRNP1rbtn, MWVRYP2rbtn, MWVRNP2rbtn, MWVRYP3rbtn, MWVRNP3rbtn, MWVRYP4rbtn, MWVRNP4rbtn;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Terminaltbox = FormLayout.Terminal(this, 10, 10, 360, 210);

            GroupBox status = new GroupBox { Text = "Status", Location = new System.Drawing.Point(10, 230), Size = new System.Drawing.Size(360, 110) };
            this.SystemStatuslbl = FormLayout.Captioned(status, "System", new Label { Name = "SystemStatuslbl", AutoSize = true }, 10, 17, 100);
            this.GyrocompassStatuslbl = FormLayout.Captioned(status, "Gyrocompass", new Label { Name = "GyrocompassStatuslbl", AutoSize = true }, 10, 39, 100);
            this.GPSStatuslbl = FormLayout.Captioned(status, "GPS", new Label { Name = "GPSStatuslbl", AutoSize = true }, 10, 61, 100);
            this.WindStatuslbl = FormLayout.Captioned(status, "Wind", new Label { Name = "WindStatuslbl", AutoSize = true }, 10, 83, 100);
            this.Controls.Add(status);

            this.BaudRategbox = new GroupBox { Text = "Baud rates", Location = new System.Drawing.Point(10, 350), Size = new System.Drawing.Size(360, 160) };
            this.BRP1cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP1cbox", 1, 10, 20, SerialPortTwc.GetBDP1SendCommand);
            this.BRP1cbox.SelectionChangeCommitted += (sender, e) => SerialPortTwc.RestartTWC();
            this.BRP2cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP2cbox", 2, 10, 47, SerialPortTwc.GetBDP2SendCommand);
            this.BRP3cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP3cbox", 3, 10, 74, SerialPortTwc.GetBDP3SendCommand);
            this.BRP4cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP4cbox", 4, 10, 101, SerialPortTwc.GetBDP4SendCommand);
            this.Controls.Add(this.BaudRategbox);
            FormLayout.Buttons(this, 10, 522);

            this.CRCIYrbtn = FormLayout.Radio("CRCIYrbtn", "Yes", Send_Command.CHECKSUM_INPUT_ENABLED);
            this.CRCINrbtn = FormLayout.Radio("CRCINrbtn", "No", Send_Command.CHECKSUM_INPUT_DISABLED);
            FormLayout.Group(this, "Checksum input", 390, 10, this.CRCIYrbtn, this.CRCINrbtn);
            this.DVYrbtn = FormLayout.Radio("DVYrbtn", "Yes", Send_Command.DATA_VAL_ENABLED);
            this.DVNrbtn = FormLayout.Radio("DVNrbtn", "No", Send_Command.DATA_VAL_DISABLED);
            FormLayout.Group(this, "Data validation", 390, 60, this.DVYrbtn, this.DVNrbtn);
            this.NMEAWIrbtn = FormLayout.Radio("NMEAWIrbtn", "WI", Send_Command.NMEA_OUTPUT_WIXXX);
            this.NMEAIIrbtn = FormLayout.Radio("NMEAIIrbtn", "II", Send_Command.NMEA_OUTPUT_IIXXX);
            FormLayout.Group(this, "NMEA output", 390, 110, this.NMEAWIrbtn, this.NMEAIIrbtn);
            this.CRCOYrbtn = FormLayout.Radio("CRCOYrbtn", "Yes", Send_Command.CHECKSUM_OUTPUT_ENABLED);
            this.CRCONrbtn = FormLayout.Radio("CRCONrbtn", "No", Send_Command.CHECKSUM_OUTPUT_DISABLED);
            FormLayout.Group(this, "Checksum output", 390, 160, this.CRCOYrbtn, this.CRCONrbtn);
            this.MWDrbtn = FormLayout.Radio("MWDrbtn", "MWD", Send_Command.TRUE_MWD);
            this.MWVrbtn = FormLayout.Radio("MWVrbtn", "MWV", Send_Command.TRUE_MWV);
            this.WindDatagbox = FormLayout.Group(this, "Wind data", 390, 210, this.MWDrbtn, this.MWVrbtn);

            this.PJLGYP1rbtn = FormLayout.Radio("PJLGYP1rbtn", "Yes", Send_Command.PJLG_PORT1_DISABLED);
            this.PJLGNP1rbtn = FormLayout.Radio("PJLGNP1rbtn", "No", Send_Command.PJLG_PORT1_ENABLED);
            FormLayout.Group(this, "PJLG port 1", 580, 10, this.PJLGYP1rbtn, this.PJLGNP1rbtn);
            this.PJLGYP2rbtn = FormLayout.Radio("PJLGYP2rbtn", "Yes", Send_Command.PJLG_PORT2_DISABLED);
            this.PJLGNP2rbtn = FormLayout.Radio("PJLGNP2rbtn", "No", Send_Command.PJLG_PORT2_ENABLED);
            FormLayout.Group(this, "PJLG port 2", 580, 60, this.PJLGYP2rbtn, this.PJLGNP2rbtn);
            this.PJLGYP3rbtn = FormLayout.Radio("PJLGYP3rbtn", "Yes", Send_Command.PJLG_PORT3_DISABLED);
            this.PJLGNP3rbtn = FormLayout.Radio("PJLGNP3rbtn", "No", Send_Command.PJLG_PORT3_ENABLED);
            FormLayout.Group(this, "PJLG port 3", 580, 110, this.PJLGYP3rbtn, this.PJLGNP3rbtn);
            this.PJLGYP4rbtn = FormLayout.Radio("PJLGYP4rbtn", "Yes", Send_Command.PJLG_PORT4_DISABLED);
            this.PJLGNP4rbtn = FormLayout.Radio("PJLGNP4rbtn", "No", Send_Command.PJLG_PORT4_ENABLED);
            FormLayout.Group(this, "PJLG port 4", 580, 160, this.PJLGYP4rbtn, this.PJLGNP4rbtn);

            this.MWVRYP1rbtn = FormLayout.Radio("MWVRYP1rbtn", "Yes", Send_Command.MWV_PORT1_ENABLED);
            this.MWVRNP1rbtn = FormLayout.Radio("MWVRNP1rbtn", "No", Send_Command.MWV_PORT1_DISABLED);
            FormLayout.Group(this, "MWV port 1", 770, 10, this.MWVRYP1rbtn, this.MWVRNP1rbtn);
            this.MWVRYP2rbtn = FormLayout.Radio("MWVRYP2rbtn", "Yes", Send_Command.MWV_PORT2_ENABLED);
            this.MWVRNP2rbtn = FormLayout.Radio("MWVRNP2rbtn", "No", Send_Command.MWV_PORT2_DISABLED);
            FormLayout.Group(this, "MWV port 2", 770, 60, this.MWVRYP2rbtn, this.MWVRNP2rbtn);
            this.MWVRYP3rbtn = FormLayout.Radio("MWVRYP3rbtn", "Yes", Send_Command.MWV_PORT3_ENABLED);
            this.MWVRNP3rbtn = FormLayout.Radio("MWVRNP3rbtn", "No", Send_Command.MWV_PORT3_DISABLED);
            FormLayout.Group(this, "MWV port 3", 770, 110, this.MWVRYP3rbtn, this.MWVRNP3rbtn);
            this.MWVRYP4rbtn = FormLayout.Radio("MWVRYP4rbtn", "Yes", Send_Command.MWV_PORT4_ENABLED);
            this.MWVRNP4rbtn = FormLayout.Radio("MWVRNP4rbtn", "No", Send_Command.MWV_PORT4_DISABLED);
            FormLayout.Group(this, "MWV port 4", 770, 160, this.MWVRYP4rbtn, this.MWVRNP4rbtn);

            this.ClientSize = new System.Drawing.Size(960, 560);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HW1_0_2aForm";
            this.FormClosed += (sender, e) => Application.Exit();
            this.ResumeLayout(false);
        }
    }
}

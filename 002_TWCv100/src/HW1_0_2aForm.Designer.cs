using System.Windows.Forms;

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
            this.BRP1cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP1cbox", 1, 10, 20);
            this.BRP2cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP2cbox", 2, 10, 47);
            this.BRP3cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP3cbox", 3, 10, 74);
            this.BRP4cbox = FormLayout.BaudRate(this.BaudRategbox, "BRP4cbox", 4, 10, 101);
            this.Controls.Add(this.BaudRategbox);

            this.CRCIYrbtn = FormLayout.Radio("CRCIYrbtn", "Yes");
            this.CRCINrbtn = FormLayout.Radio("CRCINrbtn", "No");
            FormLayout.Group(this, "Checksum input", 390, 10, this.CRCIYrbtn, this.CRCINrbtn);
            this.DVYrbtn = FormLayout.Radio("DVYrbtn", "Yes");
            this.DVNrbtn = FormLayout.Radio("DVNrbtn", "No");
            FormLayout.Group(this, "Data validation", 390, 60, this.DVYrbtn, this.DVNrbtn);
            this.NMEAWIrbtn = FormLayout.Radio("NMEAWIrbtn", "WI");
            this.NMEAIIrbtn = FormLayout.Radio("NMEAIIrbtn", "II");
            FormLayout.Group(this, "NMEA output", 390, 110, this.NMEAWIrbtn, this.NMEAIIrbtn);
            this.CRCOYrbtn = FormLayout.Radio("CRCOYrbtn", "Yes");
            this.CRCONrbtn = FormLayout.Radio("CRCONrbtn", "No");
            FormLayout.Group(this, "Checksum output", 390, 160, this.CRCOYrbtn, this.CRCONrbtn);
            this.MWDrbtn = FormLayout.Radio("MWDrbtn", "MWD");
            this.MWVrbtn = FormLayout.Radio("MWVrbtn", "MWV");
            this.WindDatagbox = FormLayout.Group(this, "Wind data", 390, 210, this.MWDrbtn, this.MWVrbtn);

            this.PJLGYP1rbtn = FormLayout.Radio("PJLGYP1rbtn", "Yes");
            this.PJLGNP1rbtn = FormLayout.Radio("PJLGNP1rbtn", "No");
            FormLayout.Group(this, "PJLG port 1", 580, 10, this.PJLGYP1rbtn, this.PJLGNP1rbtn);
            this.PJLGYP2rbtn = FormLayout.Radio("PJLGYP2rbtn", "Yes");
            this.PJLGNP2rbtn = FormLayout.Radio("PJLGNP2rbtn", "No");
            FormLayout.Group(this, "PJLG port 2", 580, 60, this.PJLGYP2rbtn, this.PJLGNP2rbtn);
            this.PJLGYP3rbtn = FormLayout.Radio("PJLGYP3rbtn", "Yes");
            this.PJLGNP3rbtn = FormLayout.Radio("PJLGNP3rbtn", "No");
            FormLayout.Group(this, "PJLG port 3", 580, 110, this.PJLGYP3rbtn, this.PJLGNP3rbtn);
            this.PJLGYP4rbtn = FormLayout.Radio("PJLGYP4rbtn", "Yes");
            this.PJLGNP4rbtn = FormLayout.Radio("PJLGNP4rbtn", "No");
            FormLayout.Group(this, "PJLG port 4", 580, 160, this.PJLGYP4rbtn, this.PJLGNP4rbtn);

            this.MWVRYP1rbtn = FormLayout.Radio("MWVRYP1rbtn", "Yes");
            this.MWVRNP1rbtn = FormLayout.Radio("MWVRNP1rbtn", "No");
            FormLayout.Group(this, "MWV port 1", 770, 10, this.MWVRYP1rbtn, this.MWVRNP1rbtn);
            this.MWVRYP2rbtn = FormLayout.Radio("MWVRYP2rbtn", "Yes");
            this.MWVRNP2rbtn = FormLayout.Radio("MWVRNP2rbtn", "No");
            FormLayout.Group(this, "MWV port 2", 770, 60, this.MWVRYP2rbtn, this.MWVRNP2rbtn);
            this.MWVRYP3rbtn = FormLayout.Radio("MWVRYP3rbtn", "Yes");
            this.MWVRNP3rbtn = FormLayout.Radio("MWVRNP3rbtn", "No");
            FormLayout.Group(this, "MWV port 3", 770, 110, this.MWVRYP3rbtn, this.MWVRNP3rbtn);
            this.MWVRYP4rbtn = FormLayout.Radio("MWVRYP4rbtn", "Yes");
            this.MWVRNP4rbtn = FormLayout.Radio("MWVRNP4rbtn", "No");
            FormLayout.Group(this, "MWV port 4", 770, 160, this.MWVRYP4rbtn, this.MWVRNP4rbtn);

            this.ClientSize = new System.Drawing.Size(960, 560);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HW1_0_2aForm";
            this.ResumeLayout(false);
        }
    }
}

using System.Windows.Forms;

namespace TWCv1_0_0
{
    partial class HW1_0_2bForm
    {
        private TextBox Terminaltbox;
        private ComboBox BRP1cbox, BRP2cbox, BRP3cbox, BRP4cbox;
        private RadioButton CRCIYrbtn, CRCINrbtn, NMEAWIrbtn, NMEAIIrbtn, MWDrbtn, MWVrbtn;
        private GroupBox Multiplexergbox;
        private TextBox[] filter_fields;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Terminaltbox = FormLayout.Terminal(this, 10, 10, 360, 210);
            this.BRP1cbox = FormLayout.BaudRate(this, "BRP1cbox", 1, 20, 230);

            this.Multiplexergbox = new GroupBox { Name = "Multiplexergbox", Text = "Multiplexer", Location = new System.Drawing.Point(10, 260), Size = new System.Drawing.Size(560, 195) };
            this.BRP2cbox = FormLayout.BaudRate(this.Multiplexergbox, "BRP2cbox", 2, 10, 20);
            this.BRP3cbox = FormLayout.BaudRate(this.Multiplexergbox, "BRP3cbox", 3, 10, 47);
            this.BRP4cbox = FormLayout.BaudRate(this.Multiplexergbox, "BRP4cbox", 4, 10, 74);
            this.filter_fields = new TextBox[15];
            for (int i = 0; i < this.filter_fields.Length; i++)
            {
                TextBox field = new TextBox { Name = "Filter" + (i + 1) + "tbox", MaxLength = 5, Width = 50 };
                this.filter_fields[i] = FormLayout.Captioned(this.Multiplexergbox, "Filter " + (i + 1), field, 10 + 108 * (i % 5), 110 + 27 * (i / 5), 52);
            }
            this.Controls.Add(this.Multiplexergbox);

            this.CRCIYrbtn = FormLayout.Radio("CRCIYrbtn", "Yes");
            this.CRCINrbtn = FormLayout.Radio("CRCINrbtn", "No");
            FormLayout.Group(this, "Checksum input", 580, 10, this.CRCIYrbtn, this.CRCINrbtn);
            this.NMEAWIrbtn = FormLayout.Radio("NMEAWIrbtn", "WI");
            this.NMEAIIrbtn = FormLayout.Radio("NMEAIIrbtn", "II");
            FormLayout.Group(this, "NMEA output", 580, 60, this.NMEAWIrbtn, this.NMEAIIrbtn);
            this.MWDrbtn = FormLayout.Radio("MWDrbtn", "MWD");
            this.MWVrbtn = FormLayout.Radio("MWVrbtn", "MWV");
            FormLayout.Group(this, "Wind data", 580, 110, this.MWDrbtn, this.MWVrbtn);

            this.ClientSize = new System.Drawing.Size(770, 510);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HW1_0_2bForm";
            this.ResumeLayout(false);
        }
    }
}

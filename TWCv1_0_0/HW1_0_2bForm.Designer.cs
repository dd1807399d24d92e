using System.Windows.Forms;

using static TWCv1_0_0.SerialPortTwc;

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
            this.BRP1cbox = FormLayout.BaudRate(this, "BRP1cbox", 1, 20, 230, SerialPortTwc.GetBDP1SendCommand);
            this.BRP1cbox.SelectionChangeCommitted += (sender, e) => SerialPortTwc.RestartTWC();

            this.Multiplexergbox = new GroupBox { Name = "Multiplexergbox", Text = "Multiplexer", Location = new System.Drawing.Point(10, 260), Size = new System.Drawing.Size(560, 195) };
            this.BRP2cbox = FormLayout.BaudRate(this.Multiplexergbox, "BRP2cbox", 2, 10, 20, SerialPortTwc.GetBDP2SendCommand);
            this.BRP3cbox = FormLayout.BaudRate(this.Multiplexergbox, "BRP3cbox", 3, 10, 47, SerialPortTwc.GetBDP3SendCommand);
            this.BRP4cbox = FormLayout.BaudRate(this.Multiplexergbox, "BRP4cbox", 4, 10, 74, SerialPortTwc.GetBDP4SendCommand);
            string[] filter_commands =
            {
                Send_Command.FILTER_FIELD_1, Send_Command.FILTER_FIELD_2, Send_Command.FILTER_FIELD_3, Send_Command.FILTER_FIELD_4,
                Send_Command.FILTER_FIELD_5, Send_Command.FILTER_FIELD_6, Send_Command.FILTER_FIELD_7, Send_Command.FILTER_FIELD_8,
                Send_Command.FILTER_FIELD_9, Send_Command.FILTER_FIELD_10, Send_Command.FILTER_FIELD_11, Send_Command.FILTER_FIELD_12,
                Send_Command.FILTER_FIELD_13, Send_Command.FILTER_FIELD_14, Send_Command.FILTER_FIELD_15,
            };
            this.filter_fields = new TextBox[filter_commands.Length];
            for (int i = 0; i < this.filter_fields.Length; i++)
            {
                TextBox field = new TextBox { Name = "Filter" + (i + 1) + "tbox", MaxLength = 5, Width = 50, Tag = filter_commands[i] };
                field.Leave += new System.EventHandler(this.Filtertbox_Leave);
                field.KeyDown += new KeyEventHandler(this.Filtertbox_KeyDown);
                this.filter_fields[i] = FormLayout.Captioned(this.Multiplexergbox, "Filter " + (i + 1), field, 10 + 108 * (i % 5), 110 + 27 * (i / 5), 52);
            }
            this.Controls.Add(this.Multiplexergbox);
            FormLayout.Buttons(this, 10, 470);

            this.CRCIYrbtn = FormLayout.Radio("CRCIYrbtn", "Yes", Send_Command.CHECKSUM_INPUT_ENABLED);
            this.CRCINrbtn = FormLayout.Radio("CRCINrbtn", "No", Send_Command.CHECKSUM_INPUT_DISABLED);
            FormLayout.Group(this, "Checksum input", 580, 10, this.CRCIYrbtn, this.CRCINrbtn);
            this.NMEAWIrbtn = FormLayout.Radio("NMEAWIrbtn", "WI", Send_Command.NMEA_OUTPUT_WIXXX);
            this.NMEAIIrbtn = FormLayout.Radio("NMEAIIrbtn", "II", Send_Command.NMEA_OUTPUT_IIXXX);
            FormLayout.Group(this, "NMEA output", 580, 60, this.NMEAWIrbtn, this.NMEAIIrbtn);
            this.MWDrbtn = FormLayout.Radio("MWDrbtn", "MWD", Send_Command.TRUE_MWD);
            this.MWVrbtn = FormLayout.Radio("MWVrbtn", "MWV", Send_Command.TRUE_MWV);
            FormLayout.Group(this, "Wind data", 580, 110, this.MWDrbtn, this.MWVrbtn);

            this.ClientSize = new System.Drawing.Size(770, 510);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HW1_0_2bForm";
            this.FormClosed += (sender, e) => Application.Exit();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Shows the MUX settings and keeps the multiplexer controls in step with two flags held on the
 * form. Other code sets the flags and then calls the enable or disable methods. Those methods read
 * the flags but never change them, and each enable method checks the flag of the other setting.
 * Edits to a filter field go to the unit when the user presses Enter, or when the user leaves a
 * field they changed.
 */
using System;
using System.Windows.Forms;

namespace TWCv1_0_0
{
    /// <summary>
    /// Settings form of a MUX unit: port baud rates, multiplexer filter fields and the few
    /// settings a MUX holds.
    /// </summary>
    public partial class HW1_0_2bForm : Form
    {
        /// <summary>
        /// Set by each constructor call to the form built most recently.
        /// </summary>
        public static HW1_0_2bForm _HW1_0_2bForm = null;

        /// <summary>
        /// Set while NMEA output is II, which turns the multiplexer off.
        /// </summary>
        public bool disable_multiplexer_settings = false;
        /// <summary>
        /// Set while the wind data is MWD, which turns the filter fields off.
        /// </summary>
        public bool disable_filter_settings = false;

        public HW1_0_2bForm()
        {
            InitializeComponent();
            _HW1_0_2bForm = this;
        }
        public string SetText { get { return Terminaltbox.Text; } set { Terminaltbox.Text = value; } }

        public string SetBRP1cbox { get { return Convert.ToString(BRP1cbox.SelectedItem); } set { BRP1cbox.SelectedItem = value; } }
        public string SetBRP2cbox { get { return Convert.ToString(BRP2cbox.SelectedItem); } set { BRP2cbox.SelectedItem = value; } }
        public string SetBRP3cbox { get { return Convert.ToString(BRP3cbox.SelectedItem); } set { BRP3cbox.SelectedItem = value; } }
        public string SetBRP4cbox { get { return Convert.ToString(BRP4cbox.SelectedItem); } set { BRP4cbox.SelectedItem = value; } }

        public bool SetCRCIYrbtn { set { CRCIYrbtn.Checked = value; } }
        public bool SetCRCINrbtn { set { CRCINrbtn.Checked = value; } }
        public bool SetNMEAWIrbtn { set { NMEAWIrbtn.Checked = value; } }
        public bool SetNMEAIIrbtn { set { NMEAIIrbtn.Checked = value; } }
        public bool SetMWDrbtn { set { MWDrbtn.Checked = value; } }
        public bool SetMWVrbtn { set { MWVrbtn.Checked = value; } }

        /// <summary>
        /// Index N-1 holds field N, because InitializeComponent fills filter_fields in
        /// FILTER_FIELD_1 to FILTER_FIELD_15 order. Setting Text this way leaves Modified false, so
        /// the value is not sent on Leave.
        /// </summary>
        public void SetFilter1(string value) { filter_fields[0].Text = value; }
        public void SetFilter2(string value) { filter_fields[1].Text = value; }
        public void SetFilter3(string value) { filter_fields[2].Text = value; }
        public void SetFilter4(string value) { filter_fields[3].Text = value; }
        public void SetFilter5(string value) { filter_fields[4].Text = value; }
        public void SetFilter6(string value) { filter_fields[5].Text = value; }
        public void SetFilter7(string value) { filter_fields[6].Text = value; }
        public void SetFilter8(string value) { filter_fields[7].Text = value; }
        public void SetFilter9(string value) { filter_fields[8].Text = value; }
        public void SetFilter10(string value) { filter_fields[9].Text = value; }
        public void SetFilter11(string value) { filter_fields[10].Text = value; }
        public void SetFilter12(string value) { filter_fields[11].Text = value; }
        public void SetFilter13(string value) { filter_fields[12].Text = value; }
        public void SetFilter14(string value) { filter_fields[13].Text = value; }
        public void SetFilter15(string value) { filter_fields[14].Text = value; }

        /// <summary>
        /// The filter fields stay off while disable_filter_settings is set.
        /// </summary>
        public void enable_multiplexer()
        {
            Multiplexergbox.Enabled = true;
            // For example, with disable_filter_settings true the group box comes on but the fields
            // stay off; with it false, the fields come on too.
            set_filter_fields_enabled(!disable_filter_settings);
        }
        public void disable_multiplexer()
        {
            // The fields' own Enabled values are left as they were. While the box is off, its
            // children cannot be used.
            Multiplexergbox.Enabled = false;
        }
        /// <summary>
        /// The filter fields stay off while disable_multiplexer_settings is set.
        /// </summary>
        public void enable_all_filter_settings()
        {
            // This changes only the fields and not Multiplexergbox, so while the box is off they
            // stay unusable.
            set_filter_fields_enabled(!disable_multiplexer_settings);
        }
        public void disable_all_filter_settings()
        {
            set_filter_fields_enabled(false);
        }
        private void Filtertbox_Leave(object sender, EventArgs e)
        {
            // Modified is true only after the user has typed since the text was last set or sent,
            // so tabbing through an unchanged field sends nothing.
            if (((TextBox)sender).Modified)
                send_filter_field((TextBox)sender);
        }
        private void Filtertbox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Stops the Enter key from reaching the text box. The field is sent whether or not
                // it changed.
                e.SuppressKeyPress = true;
                send_filter_field((TextBox)sender);
            }
        }
        /// <summary>
        /// Sends the field's FILTER_FIELD_N command with its text.
        /// </summary>
        private void send_filter_field(TextBox field)
        {
            // Cleared first so that the Leave after an Enter does not send the same text again.
            // Tag holds the field's command, so text "ABC" sends that command followed by "ABC*".
            field.Modified = false;
            SerialPortTwc.SendData((string)field.Tag + field.Text + "*");
        }
        private void set_filter_fields_enabled(bool enabled)
        {
            foreach (TextBox field in filter_fields)
                field.Enabled = enabled;
        }
    }
}

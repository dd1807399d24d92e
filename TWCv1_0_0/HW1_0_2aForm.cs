/*
 * Lays out the GSC settings screen and gives other code one property per control, so the terminal,
 * status labels, baud-rate lists and radio buttons can show what the unit reports. The constructor
 * builds every control before any derived constructor body runs, which lets derived forms add
 * their own controls into BaudRategbox and WindDatagbox. Commands reach the unit only through the
 * handlers FormLayout attaches, and these properties do not raise those handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TWCv1_0_0
{
    /// <summary>
    /// Settings form of a GSC unit. The TWC, SGC and 1.0.4 forms derive from it.
    /// </summary>
    public partial class HW1_0_2aForm : Form
    {
        /// <summary>
        /// Set on every constructor call, derived forms included, so it refers to the form built
        /// most recently, which may be an HW1_0_2Form, HW1_0_2cForm or HW1_0_4Form.
        /// </summary>
        public static HW1_0_2aForm _HW1_0_2aForm = null;

        public HW1_0_2aForm()
        {
            InitializeComponent();
            _HW1_0_2aForm = this;
        }
        /// <summary>
        /// The getter returns the whole terminal text, so appending means reading it and writing it
        /// back.
        /// </summary>
        public string SetText { get { return Terminaltbox.Text; } set { Terminaltbox.Text = value; } }

        /// <summary>
        /// The items are the strings of the shared rate list, so a value such as "9600" matches by
        /// string equality. The getter gives an empty string when nothing is selected. Setting the
        /// value raises no SelectionChangeCommitted, so no rate command or restart is sent.
        /// </summary>
        public string SetBRP1cbox { get { return Convert.ToString(BRP1cbox.SelectedItem); } set { BRP1cbox.SelectedItem = value; } }
        public string SetBRP2cbox { get { return Convert.ToString(BRP2cbox.SelectedItem); } set { BRP2cbox.SelectedItem = value; } }
        public string SetBRP3cbox { get { return Convert.ToString(BRP3cbox.SelectedItem); } set { BRP3cbox.SelectedItem = value; } }
        public string SetBRP4cbox { get { return Convert.ToString(BRP4cbox.SelectedItem); } set { BRP4cbox.SelectedItem = value; } }

        public string SetSystemStatus { set { SystemStatuslbl.Text = value; } }
        public Color SetSystemStatusColor { set { SystemStatuslbl.ForeColor = value; } }
        public string SetGyrocompassStatus { set { GyrocompassStatuslbl.Text = value; } }
        public Color SetGyrocompassStatusColor { set { GyrocompassStatuslbl.ForeColor = value; } }
        public string SetGPSStatus { set { GPSStatuslbl.Text = value; } }
        public Color SetGPSStatusColor { set { GPSStatuslbl.ForeColor = value; } }
        public string SetWindStatus { set { WindStatuslbl.Text = value; } }
        public Color SetWindStatusColor { set { WindStatuslbl.ForeColor = value; } }

        /// <summary>
        /// Each Yes/No pair shares one group box, so checking one button clears its partner, while
        /// setting one to false does not check the other.
        /// </summary>
        public bool SetCRCIYrbtn { set { CRCIYrbtn.Checked = value; } }
        public bool SetCRCINrbtn { set { CRCINrbtn.Checked = value; } }
        public bool SetDVYrbtn { set { DVYrbtn.Checked = value; } }
        public bool SetDVNrbtn { set { DVNrbtn.Checked = value; } }
        public bool SetNMEAWIrbtn { set { NMEAWIrbtn.Checked = value; } }
        public bool SetNMEAIIrbtn { set { NMEAIIrbtn.Checked = value; } }
        public bool SetCRCOYrbtn { set { CRCOYrbtn.Checked = value; } }
        public bool SetCRCONrbtn { set { CRCONrbtn.Checked = value; } }
        public bool SetMWDrbtn { set { MWDrbtn.Checked = value; } }
        public bool SetMWVrbtn { set { MWVrbtn.Checked = value; } }

        public bool SetPJLGYP1rbtn { set { PJLGYP1rbtn.Checked = value; } }
        public bool SetPJLGNP1rbtn { set { PJLGNP1rbtn.Checked = value; } }
        public bool SetPJLGYP2rbtn { set { PJLGYP2rbtn.Checked = value; } }
        public bool SetPJLGNP2rbtn { set { PJLGNP2rbtn.Checked = value; } }
        public bool SetPJLGYP3rbtn { set { PJLGYP3rbtn.Checked = value; } }
        public bool SetPJLGNP3rbtn { set { PJLGNP3rbtn.Checked = value; } }
        public bool SetPJLGYP4rbtn { set { PJLGYP4rbtn.Checked = value; } }
        public bool SetPJLGNP4rbtn { set { PJLGNP4rbtn.Checked = value; } }

        public bool SetMWVRYP1rbtn { set { MWVRYP1rbtn.Checked = value; } }
        public bool SetMWVRNP1rbtn { set { MWVRNP1rbtn.Checked = value; } }
        public bool SetMWVRYP2rbtn { set { MWVRYP2rbtn.Checked = value; } }
        public bool SetMWVRNP2rbtn { set { MWVRNP2rbtn.Checked = value; } }
        public bool SetMWVRYP3rbtn { set { MWVRYP3rbtn.Checked = value; } }
        public bool SetMWVRNP3rbtn { set { MWVRNP3rbtn.Checked = value; } }
        public bool SetMWVRYP4rbtn { set { MWVRYP4rbtn.Checked = value; } }
        public bool SetMWVRNP4rbtn { set { MWVRNP4rbtn.Checked = value; } }
    }
}

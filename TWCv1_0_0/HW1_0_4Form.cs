/*
 * Adds the fifth port's rate list and its Port 5, PJLG and MWV choices to the GSC layout. The base
 * constructor has already built BaudRategbox, which BRP5cbox goes into.
 */
using System;

namespace TWCv1_0_0
{
    /// <summary>
    /// Settings form of hardware 1.0.4: the GSC form with a fifth port.
    /// </summary>
    public partial class HW1_0_4Form : HW1_0_2aForm
    {
        public static HW1_0_4Form _HW1_0_4Form = null;

        public HW1_0_4Form()
        {
            InitializeComponent();
            _HW1_0_4Form = this;
        }
        /// <summary>
        /// Like the base rate properties, setting a value sends no command.
        /// </summary>
        public string SetBRP5cbox { get { return Convert.ToString(BRP5cbox.SelectedItem); } set { BRP5cbox.SelectedItem = value; } }
        public bool SetPort5Onrbtn { set { Port5Onrbtn.Checked = value; } }
        public bool SetPort5Offrbtn { set { Port5Offrbtn.Checked = value; } }
        public bool SetPJLGYP5rbtn { set { PJLGYP5rbtn.Checked = value; } }
        public bool SetPJLGNP5rbtn { set { PJLGNP5rbtn.Checked = value; } }
        public bool SetMWVRYP5rbtn { set { MWVRYP5rbtn.Checked = value; } }
        public bool SetMWVRNP5rbtn { set { MWVRNP5rbtn.Checked = value; } }
    }
}

namespace TWCv1_0_0
{
    /// <summary>
    /// Settings form of a TWC unit: the GSC form with a third wind data choice, MWD and MWV both.
    /// </summary>
    public partial class HW1_0_2Form : HW1_0_2aForm
    {
        public static HW1_0_2Form _HW1_0_2Form = null;

        public HW1_0_2Form()
        {
            InitializeComponent();
            _HW1_0_2Form = this;
        }
        public bool SetMWBrbtn { set { MWBrbtn.Checked = value; } }
    }
}

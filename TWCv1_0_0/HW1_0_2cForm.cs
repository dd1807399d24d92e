namespace TWCv1_0_0
{
    /// <summary>
    /// Settings form of an SGC unit, with the controls of the GSC form.
    /// </summary>
    public partial class HW1_0_2cForm : HW1_0_2aForm
    {
        public static HW1_0_2cForm _HW1_0_2cForm = null;

        public HW1_0_2cForm()
        {
            InitializeComponent();
            _HW1_0_2cForm = this;
        }
    }
}

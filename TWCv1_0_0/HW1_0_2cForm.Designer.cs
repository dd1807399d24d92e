namespace TWCv1_0_0
{
    partial class HW1_0_2cForm
    {
        private void InitializeComponent()
        {
            this.Name = "HW1_0_2cForm";
        }
    }
}

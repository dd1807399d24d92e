using static TWCv1_0_0.SerialPortTwc;

namespace TWCv1_0_0
{
    partial class HW1_0_2Form
    {
        private System.Windows.Forms.RadioButton MWBrbtn;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.MWBrbtn = FormLayout.Radio("MWBrbtn", "Both", Send_Command.TRUE_MWB);
            this.MWBrbtn.Location = new System.Drawing.Point(120, 18);
            this.WindDatagbox.Controls.Add(this.MWBrbtn);
            this.Name = "HW1_0_2Form";
            this.ResumeLayout(false);
        }
    }
}

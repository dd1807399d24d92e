namespace TWCv1_0_0
{
    partial class MainForm
    {
        private System.Windows.Forms.TextBox Terminaltbox;
        private System.Windows.Forms.ComboBox COMPcbox;
        private System.Windows.Forms.Button Opentbtn;
        private System.Windows.Forms.Label Connectionlbl;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.COMPcbox = FormLayout.Captioned(this, "COM port", new System.Windows.Forms.ComboBox { Name = "COMPcbox", Width = 180 }, 10, 12, 70);
            this.Opentbtn = new System.Windows.Forms.Button { Name = "Opentbtn", Text = "Connect", Location = new System.Drawing.Point(270, 10), Size = new System.Drawing.Size(120, 25) };
            this.Opentbtn.Click += new System.EventHandler(this.Opentbtn_Click);
            this.Controls.Add(this.Opentbtn);
            this.Connectionlbl = new System.Windows.Forms.Label { Name = "Connectionlbl", Location = new System.Drawing.Point(10, 45), Size = new System.Drawing.Size(380, 20) };
            this.Controls.Add(this.Connectionlbl);
            this.Terminaltbox = FormLayout.Terminal(this, 10, 70, 380, 250);
            this.ClientSize = new System.Drawing.Size(400, 330);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "NDCU Configuration Tool";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using TWCv1_0_0;
using Xunit;

namespace NdcuTests
{
    public class ConnectionTests
    {
        [Fact]
        public void ConnectingToATwcUnitAt19200OpensTheTwcFormWithTheUnitsConfiguration()
        {
            using (Unit unit = new Unit("TWC", 19200))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    Connection.Seen(form.GetType().Name, form.Text, MainForm._MainForm.Visible,
                        Connection.Find<ComboBox>(form, "BRP1cbox").Text,
                        Connection.Find<RadioButton>(form, "CRCIYrbtn").Checked, Connection.Find<RadioButton>(form, "CRCINrbtn").Checked);
                });

                Assert.Equal(new[] { "HW1_0_2Form", "TWC, HW 1.0.2; SW 1.0.0", "False", "19200", "True", "False" }, seen);
                Assert.True(unit.Printed("another speed than 19200"));
            }
        }

        [Theory]
        [InlineData("GSC", "HW1_0_2aForm")]
        [InlineData("MUX", "HW1_0_2bForm")]
        [InlineData("SGC", "HW1_0_2cForm")]
        public void EachUnitTypeOpensItsOwnForm(string type, string form_class)
        {
            using (Unit unit = new Unit(type, 9600))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    Connection.Seen(form.GetType().Name, form.Text);
                });

                Assert.Equal(new[] { form_class, type + ", HW 1.0.2; SW 1.0.0" }, seen);
            }
        }

        [Fact]
        public void AnAlarmSentenceSetsTheStatusAndOneWithAWrongChecksumChangesNothing()
        {
            using (Unit unit = new Unit("TWC", 9600))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    Label system = Connection.Find<Label>(form, "SystemStatuslbl"), gps = Connection.Find<Label>(form, "GPSStatuslbl");
                    Connection.Unit.Type("$IIALR,Gyro OK,GPS lost,Wind OK,System error*");
                    Connection.Pump(() => system.Text == "System error");
                    string error = system.Text + "/" + system.ForeColor.Name + "/" + gps.Text + "/" + gps.ForeColor.Name;

                    // The wrong checksum, then a report that shows when the unit's lines before it are taken.
                    Connection.Unit.Type("$IIALR,Gyro OK,GPS OK,Wind OK,System OK*00");
                    Connection.Unit.Type("$EXCNF,1,5,1*");
                    Connection.Pump(() => Connection.Find<RadioButton>(form, "CRCINrbtn").Checked);
                    string after_wrong_checksum = system.Text;

                    Connection.Unit.Type("$IIALR,Gyro OK,GPS OK,Wind OK,System OK*");
                    Connection.Pump(() => system.Text == "System OK");
                    Connection.Seen(error, after_wrong_checksum, system.Text + "/" + system.ForeColor.Name + "/" + gps.Text);
                });

                Assert.Equal(new[] { "System error/Red/GPS lost/Red", "System error", "System OK/Green/" }, seen);
            }
        }

        [Fact]
        public void AMuxFilterFieldReportFillsItsTextBox()
        {
            using (Unit unit = new Unit("MUX", 9600))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    TextBox field12 = Connection.Find<TextBox>(form, "Filter12tbox");
                    Connection.Unit.Type("$EXCNF,3,12,AB,CD*");
                    Connection.Pump(() => field12.Text == "AB,CD");
                    Connection.Seen(field12.Text);
                });

                Assert.Equal(new[] { "AB,CD" }, seen);
            }
        }
    }
}

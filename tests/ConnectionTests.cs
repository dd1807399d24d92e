/*
 * Drives the main form against a unit process on its own link, with each scenario run in a fresh
 * AppDomain through Connection.Run. Run returns the strings the scenario passed to Seen, and the
 * assertions here check them. The tests cover which form opens for each unit type, the COM port
 * box at start, failed connections, Disconnect and a new search, and incoming alarm and filter
 * reports. The unit's own printed lines are counted after Run returns, from this domain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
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
                    // Open blocks until a settings form shows the port-1 rate, or throws after 15
                    // s.
                    Form form = Connection.Open();
                    // Seen turns every value into a string, so the booleans compare as "True" and
                    // "False" below.
                    Connection.Seen(form.GetType().Name, form.Text, MainForm._MainForm.Visible,
                        Connection.Find<ComboBox>(form, "BRP1cbox").Text,
                        Connection.Find<RadioButton>(form, "CRCIYrbtn").Checked, Connection.Find<RadioButton>(form, "CRCINrbtn").Checked);
                });

                // The third value, "False", means the main form is hidden once the settings form
                // shows.
                Assert.Equal(new[] { "HW1_0_2Form", "TWC, HW 1.0.2; SW 1.0.0", "False", "19200", "True", "False" }, seen);
                // The unit printed this at least once, so traffic at another speed reached it
                // before the 19200 connection.
                Assert.True(unit.Printed("another speed than 19200"));
            }
        }

        /// <summary>
        /// Each unit type maps to its own form class, and the title is the type followed by ", HW
        /// 1.0.2; SW 1.0.0".
        /// </summary>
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
        public void AtStartTheComPortBoxShowsTheFirstPortOrTheTerminalSaysThereIsNone()
        {
            string[] ports = SerialPort.GetPortNames();
            // Sorted, because the box is expected to show the first name in sort order.
            Array.Sort(ports);
            // No unit is needed, so Connection.Unit is null inside this scenario.
            string[] seen = Connection.Run(null, () =>
            {
                MainForm main = Connection.Start();
                ComboBox port = Connection.Find<ComboBox>(main, "COMPcbox");
                Connection.Seen(port.Text, port.Items.Count, Connection.Find<TextBox>(main, "Terminaltbox").Text);
            });

            // Which branch applies depends on the serial ports of the machine running the test.
            if (ports.Length == 0)
                Assert.Equal(new[] { "", "0", "No COM port has been found! Please check/ install drivers and restart the application." }, seen);
            else
                Assert.Equal(new[] { ports[0], ports.Length.ToString(), "" }, seen);
        }

        [Fact]
        public void APortThatCannotOpenOrAUnitNeverHeardShowsAMessageAndLeavesConnect()
        {
            // 230400 is a speed the connection never hears the unit at in this test, so the search
            // ends in failure.
            using (Unit unit = new Unit("TWC", 230400))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    MainForm main = Connection.Start();
                    Button button = Connection.Find<Button>(main, "Opentbtn");
                    // Installed before Connect, since the timer has to close message boxes while
                    // PerformClick is still running.
                    List<string> boxes = Connection.CloseMessageBoxes();
                    Connection.Connect(main, Path.Combine(Path.GetTempPath(), "ndcu-nothing-here"));
                    // Read as soon as Connect returns: the message box for the missing port has
                    // already shown and closed, so this is "1/Connect".
                    string no_port = boxes.Count + "/" + button.Text;

                    Connection.Connect(main, Connection.Unit.Link);
                    // While the search runs, the button reads Disconnect.
                    string searching = button.Text;
                    // Up to 30 s for the second message box, the one from the failed search.
                    Connection.Pump(() => boxes.Count == 2, 30000);
                    Connection.Pump(() => button.Text == "Connect");
                    Connection.Seen(no_port, searching, string.Join("|", boxes), button.Text);
                });

                Assert.Equal("1/Connect", seen[0]);
                Assert.Equal("Disconnect", seen[1]);
                // EndsWith, because the first entry is the message for the missing port.
                Assert.EndsWith("|Connection failed. Please try again.", seen[2]);
                Assert.Equal("Connect", seen[3]);
            }
        }

        [Fact]
        public void DisconnectDuringTheSearchOrAfterAUnitWasFoundLetsConnectFindAnotherUnit()
        {
            using (Unit unit = new Unit("TWC", 230400))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    MainForm main = Connection.Start();
                    Label connection = Connection.Find<Label>(main, "Connectionlbl");
                    Button button = Connection.Find<Button>(main, "Opentbtn");
                    Connection.Connect(main, Connection.Unit.Link);
                    // Two "not heard" lines from the unit show that the search is under way before
                    // Disconnect is pressed.
                    Connection.Pump(() => Connection.Unit.Count("not heard") > 1);
                    button.PerformClick();
                    Connection.Pump(() => connection.Text == "");
                    // Expected to be "/Connect": the label is empty and the button is back to
                    // Connect.
                    string stopped = connection.Text + "/" + button.Text;

                    // Connect again, then Disconnect and Connect at once, finds a unit of a type with no
                    // form; after Disconnect, Connect searches anew.
                    Connection.Connect(main, Connection.Unit.Link);
                    Connection.Pump(() => connection.Text != "");
                    button.PerformClick();
                    Connection.Connect(main, Connection.Unit.Link);
                    // A baseline, so the wait below needs two more attempts from the new search.
                    int tries = Connection.Unit.Count("not heard");
                    Connection.Pump(() => Connection.Unit.Count("not heard") > tries + 1);
                    Connection.Unit.Type("$EXCNF,2,1.0.2,XYZ,1.0.0*");
                    Connection.Pump(() => Connection.Find<TextBox>(main, "Terminaltbox").Text.Contains("FOUND"));
                    // Disconnect after FOUND, so the next Connect has to search again.
                    button.PerformClick();

                    // A second unit on a link of its own. Finding it opens the GSC form, as in
                    // EachUnitTypeOpensItsOwnForm.
                    using (Unit heard = new Unit("GSC", 9600))
                    {
                        Connection.Connect(main, heard.Link);
                        Connection.Seen(stopped, Connection.SettingsForm(main).GetType().Name);
                    }
                });

                Assert.Equal(new[] { "/Connect", "HW1_0_2aForm" }, seen);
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
                    // Both labels are expected to be red.
                    string error = system.Text + "/" + system.ForeColor.Name + "/" + gps.Text + "/" + gps.ForeColor.Name;

                    // The wrong checksum, then a report that shows when the unit's lines before it are taken.
                    Connection.Unit.Type("$IIALR,Gyro OK,GPS OK,Wind OK,System OK*00");
                    Connection.Unit.Type("$EXCNF,1,5,1*");
                    Connection.Pump(() => Connection.Find<RadioButton>(form, "CRCINrbtn").Checked);
                    // Still "System error", because the sentence with the wrong checksum changed
                    // nothing.
                    string after_wrong_checksum = system.Text;

                    Connection.Unit.Type("$IIALR,Gyro OK,GPS OK,Wind OK,System OK*");
                    Connection.Pump(() => system.Text == "System OK");
                    // With "GPS OK" the GPS label is left empty, as the third expected value,
                    // "System OK/Green/", shows.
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
                    // The field's text is everything after the field number, comma included, so
                    // field 12 becomes "AB,CD".
                    Connection.Unit.Type("$EXCNF,3,12,AB,CD*");
                    Connection.Pump(() => field12.Text == "AB,CD");
                    Connection.Seen(field12.Text);
                });

                Assert.Equal(new[] { "AB,CD" }, seen);
            }
        }
    }
}

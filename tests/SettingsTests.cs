/*
 * Checks that settings-form actions reach the unit as EXCNF commands and that the form shows what
 * the unit reports back. The actions covered are radio clicks, port-1 rate changes, the Default
 * and Reset buttons, MUX filter fields and closing the form. Each scenario runs in a fresh
 * AppDomain through Connection.Run. Afterwards the unit's printed lines are counted to check which
 * commands arrived and how often.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NdcuTests
{
    public class SettingsTests
    {
        [Fact]
        public void ARadioClickChangesTheUnitsItemAndTheTerminalShowsTheCommand()
        {
            using (Unit unit = new Unit("TWC", 9600))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    TextBox terminal = Connection.Find<TextBox>(form, "Terminaltbox");
                    Connection.Find<RadioButton>(form, "CRCINrbtn").PerformClick();
                    // The Pump result goes to Seen, so a timeout shows up as "False" in the
                    // assertion rather than as an exception.
                    Connection.Seen(Connection.Pump(() => terminal.Text.Contains("$EXCNF,0,5,1*4E\r\n")));
                });

                Assert.Equal(new[] { "True" }, seen);
                // The unit's line differs from the terminal line in its first field and its
                // checksum; both lines are checked.
                Assert.True(unit.Printed("> $EXCNF,1,5,1*4F"));
            }
        }

        [Fact]
        public void APjlgYesClickReadsBackAsYes()
        {
            using (Unit unit = new Unit("GSC", 9600))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    TextBox terminal = Connection.Find<TextBox>(form, "Terminaltbox");
                    Connection.Find<RadioButton>(form, "PJLGYP2rbtn").PerformClick();
                    Connection.Pump(() => terminal.Text.Contains("$EXCNF,1,10,"));
                    // After the command, the Yes button reads back checked and the No button
                    // unchecked.
                    Connection.Seen(Connection.Find<RadioButton>(form, "PJLGYP2rbtn").Checked, Connection.Find<RadioButton>(form, "PJLGNP2rbtn").Checked);
                });

                Assert.Equal(new[] { "True", "False" }, seen);
            }
        }

        [Fact]
        public void EachNewPort1RateMovesTheUnitAndTheProgramToIt()
        {
            using (Unit unit = new Unit("TWC", 9600))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    ComboBox rate = Connection.Find<ComboBox>(form, "BRP1cbox");
                    rate.SelectedItem = "19200";
                    // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                    // protected On method is invoked as a user's choice would invoke it.
                    Connection.Raise(rate, "OnSelectionChangeCommitted", EventArgs.Empty);
                    // Waits up to 10 s for the unit to print the command before the next change;
                    // the result is not checked.
                    Connection.Unit.Printed("> $EXCNF,1,18,5*");
                    rate.SelectedItem = "38400";
                    Connection.Raise(rate, "OnSelectionChangeCommitted", EventArgs.Empty);
                    Connection.Unit.Printed("> $EXCNF,1,18,4*");

                    TextBox terminal = Connection.Find<TextBox>(form, "Terminaltbox");
                    Connection.Find<RadioButton>(form, "CRCINrbtn").PerformClick();
                    // A CRC click after both rate changes must still reach the unit and show in
                    // the terminal.
                    Connection.Seen(Connection.Pump(() => terminal.Text.Contains("$EXCNF,1,5,1*4F")));
                });

                Assert.Equal(new[] { "True" }, seen);
                // The unit never reported hearing a speed other than 38400, so the program
                // followed the unit to each new rate.
                Assert.Equal(0, unit.Count("another speed than 38400"));
            }
        }

        [Fact]
        public void DefaultSettingsSetTheItemsTo255AndTheFormShowsThemReRead()
        {
            using (Unit unit = new Unit("TWC", 4800))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    RadioButton crc_yes = Connection.Find<RadioButton>(form, "CRCIYrbtn"), pjlg_no = Connection.Find<RadioButton>(form, "PJLGNP1rbtn");
                    Connection.Find<RadioButton>(form, "CRCINrbtn").PerformClick();
                    Connection.Find<RadioButton>(form, "PJLGYP1rbtn").PerformClick();
                    // Waiting for the command from the second click means both clicks have arrived
                    // before Default is pressed.
                    Connection.Pump(() => Connection.Unit.Count("> $EXCNF,1,9,1*") == 1);

                    Connection.Find<Button>(form, "Defaultbtn").PerformClick();
                    // Item 22 is set to 255 three times in all. The CRC Yes and PJLG No buttons
                    // show the re-read values.
                    Connection.Pump(() => Connection.Unit.Count("> $EXCNF,1,22,255*") == 3 && crc_yes.Checked && pjlg_no.Checked);
                    Connection.Seen(crc_yes.Checked, pjlg_no.Checked);
                });

                Assert.Equal(new[] { "True", "True" }, seen);
                // The unit sees this line twice in all during the scenario.
                Assert.Equal(2, unit.Count("< $EXCNF,1,0,0*"));
                Assert.Equal(3, unit.Count("> $EXCNF,1,5,255*"));
                Assert.Equal(3, unit.Count("> $EXCNF,1,9,255*"));
            }
        }

        [Fact]
        public void OnAMuxFilterFieldsAreStoredAndResetAndNmeaIIAndMwdTurnTheirSettingsOff()
        {
            using (Unit unit = new Unit("MUX", 4800))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Form form = Connection.Open();
                    GroupBox multiplexer = Connection.Find<GroupBox>(form, "Multiplexergbox");
                    TextBox field3 = Connection.Find<TextBox>(form, "Filter3tbox"), field11 = Connection.Find<TextBox>(form, "Filter11tbox");
                    // Captured before any change; it is expected to equal the unset text below.
                    string initial = field3.Text;
                    // Choosing MWV enables field 3.
                    Connection.Find<RadioButton>(form, "MWVrbtn").PerformClick();
                    Connection.Pump(() => field3.Enabled);

                    field3.Text = "ABCDE";
                    // Enter in field 3 sends its text to the unit.
                    Connection.Raise(field3, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                    field11.Text = "XY";
                    // Modified is set by hand, as typing would set it, before the leave is raised.
                    field11.Modified = true;
                    Connection.Raise(field11, "OnLeave", EventArgs.Empty);
                    Connection.Pump(() => Connection.Unit.Count("> $EXCNF,3,11,XY*") == 1);

                    Connection.Find<RadioButton>(form, "MWDrbtn").PerformClick();
                    Connection.Pump(() => !field3.Enabled);
                    Connection.Find<RadioButton>(form, "NMEAIIrbtn").PerformClick();
                    // NMEA II disables the whole multiplexer group.
                    Connection.Pump(() => !multiplexer.Enabled);
                    string off = field3.Enabled + "/" + multiplexer.Enabled;
                    Connection.Find<RadioButton>(form, "NMEAWIrbtn").PerformClick();
                    Connection.Pump(() => multiplexer.Enabled);
                    // NMEA WI enables the group again, while field 3 stays disabled: "True/False".
                    string multiplexer_on = multiplexer.Enabled + "/" + field3.Enabled;

                    Connection.Find<Button>(form, "Defaultbtn").PerformClick();
                    // Default brings both fields back to their first text.
                    Connection.Pump(() => field3.Text == initial && field11.Text == initial);
                    Connection.Seen(initial, off, multiplexer_on, field3.Text, field11.Text);
                });

                // Five U+00FF characters. The unit's output is read as ISO-8859-1, so each of
                // those bytes compares as this character.
                string unset = "\u00FF\u00FF\u00FF\u00FF\u00FF";
                Assert.Equal(new[] { unset, "False/False", "True/False", unset, unset }, seen);
                Assert.Equal(1, unit.Count("> $EXCNF,3,3,ABCDE*"));
                // The unset text reaches field 3 twice.
                Assert.Equal(2, unit.Count("> $EXCNF,3,3," + unset + "*"));
            }
        }

        [Fact]
        public void ResetSendsTheResetCommand()
        {
            using (Unit unit = new Unit("SGC", 9600))
            {
                Connection.Run(unit, () =>
                {
                    Connection.Find<Button>(Connection.Open(), "Resetbtn").PerformClick();
                    // Waiting inside the domain makes sure the command reaches the unit before Run
                    // closes the connection.
                    Connection.Unit.Printed("< $EXCNF,255,0,0*48");
                });

                Assert.Equal(1, unit.Count("< $EXCNF,255,0,0*48"));
            }
        }

        [Fact]
        public void ClosingTheSettingsFormEndsTheProgram()
        {
            using (Unit unit = new Unit("MUX", 9600))
            {
                string[] seen = Connection.Run(unit, () =>
                {
                    Connection.Open().Close();
                    // The joined names are expected to be empty, since no forms are left open.
                    Connection.Seen(Connection.Pump(() => Application.OpenForms.Count == 0), string.Join(",", Application.OpenForms.Cast<Form>().Select(form => form.Name)));
                });

                Assert.Equal(new[] { "True", "" }, seen);
            }
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace TWCv1_0_0
{
    /// <summary>
    /// Builds the controls that the forms share: the terminal, captioned fields, baud-rate
    /// lists and the group boxes that hold one setting's radio buttons each.
    /// </summary>
    internal static class FormLayout
    {
        private static readonly object[] baud_rates = { "2400", "4800", "9600", "19200", "38400", "57600", "115200", "230400" };

        public static TextBox Terminal(Control form, int x, int y, int width, int height)
        {
            TextBox terminal = new TextBox { Name = "Terminaltbox", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            form.Controls.Add(new Label { Text = "Terminal", Location = new Point(x, y), AutoSize = true });
            terminal.Location = new Point(x, y + 20);
            terminal.Size = new Size(width, height - 20);
            form.Controls.Add(terminal);
            return terminal;
        }
        /// <summary>
        /// Adds a caption at (x, y) and the field to its right.
        /// </summary>
        public static T Captioned<T>(Control container, string caption, T field, int x, int y, int caption_width) where T : Control
        {
            container.Controls.Add(new Label { Text = caption, Location = new Point(x, y + 3), Size = new Size(caption_width - 5, 20) });
            field.Location = new Point(x + caption_width, y);
            container.Controls.Add(field);
            return field;
        }
        /// <summary>
        /// Adds a "Port n" row with a drop-down list of the baud rates the unit knows. A rate the
        /// user chooses is sent with the command that send_command looks up for it.
        /// </summary>
        public static ComboBox BaudRate(Control container, string name, int port, int x, int y, Func<string, string> send_command)
        {
            ComboBox rates = new ComboBox { Name = name, DropDownStyle = ComboBoxStyle.DropDownList, Width = 90 };
            rates.Items.AddRange(baud_rates);
            rates.SelectionChangeCommitted += (sender, e) => SerialPortTwc.SendData(send_command(Convert.ToString(rates.SelectedItem)));
            return Captioned(container, "Port " + port + " baud rate", rates, x, y, 120);
        }
        /// <summary>
        /// A radio button that sends its setting's command when the user clicks it. The program
        /// checking it, when the unit reports, sends nothing.
        /// </summary>
        public static RadioButton Radio(string name, string text, string command)
        {
            RadioButton radio = new RadioButton { Name = name, Text = text, Size = new Size(52, 20) };
            radio.Click += (sender, e) => SerialPortTwc.SendData(command);
            return radio;
        }
        /// <summary>
        /// Adds the "Default settings" and "Reset" buttons.
        /// </summary>
        public static void Buttons(Control form, int x, int y)
        {
            Button defaults = new Button { Name = "Defaultbtn", Text = "Default settings", Location = new Point(x, y), Size = new Size(120, 25) };
            defaults.Click += (sender, e) => SerialPortTwc.SetDefaultValues();
            Button reset = new Button { Name = "Resetbtn", Text = "Reset", Location = new Point(x + 130, y), Size = new Size(120, 25) };
            reset.Click += (sender, e) => SerialPortTwc.SendData(SerialPortTwc.Send_Command.RESET_UC);
            form.Controls.Add(defaults);
            form.Controls.Add(reset);
        }
        /// <summary>
        /// Adds a group box for one setting, its radio buttons side by side.
        /// </summary>
        public static GroupBox Group(Control form, string caption, int x, int y, params RadioButton[] radios)
        {
            GroupBox group = new GroupBox { Text = caption, Location = new Point(x, y), Size = new Size(180, 45) };
            for (int i = 0; i < radios.Length; i++)
            {
                radios[i].Location = new Point(10 + 55 * i, 18);
                group.Controls.Add(radios[i]);
            }
            form.Controls.Add(group);
            return group;
        }
    }
}

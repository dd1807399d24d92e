/*
 * Finds the baud rate of a device on one serial port, then exchanges comma-separated sentences
 * with it and mirrors its replies into whichever device form is open. Start opens the port and a
 * 500 ms timer. Each tick sends a version request and, while the search runs, steps through
 * com_baud until a reply with a valid checksum is parsed on the UI thread. That parse stops the
 * timer and opens the form named in the reply. After that, DataReceived reads whole lines and
 * queues each one to the open form, where received_action matches it against filter prefixes, the
 * commands_actions table or a status header and sets controls. The port, the form references, the
 * counters and the flags are static and are used from the serial, timer and UI threads, with
 * BeginInvoke moving work from the first two onto the UI thread.
 */
using System;
using System.IO.Ports;
using System.Timers;
using System.Drawing;

namespace TWCv1_0_0
{
    /// <summary>
    /// Every member is static, so the program shares one port and one set of search counters.
    /// Methods that reach a device form test the form references in the fixed order HW1_0_2, 2a,
    /// 2b, 2c, 4 and act on the first non-null one.
    /// </summary>
    public static class SerialPortTwc
    {
        /// <summary>
        /// Serial port. Used for communication with device.
        /// </summary>
        private static SerialPort ComPort = null;

        /// <summary>
        /// Tells the timer handler what to do on each tick. SearchBaudRate steps the rate while the
        /// port is open. ReinitSearchBaudRate reopens a closed port and then switches back to
        /// SearchBaudRate. StopSearchBaudRate closes an open port. A tick whose state and port-open
        /// test match no branch only sends the handshake, and only if the port is open.
        /// </summary>
        private enum StateBaudRateSearch { SearchBaudRate, ReinitSearchBaudRate, StopSearchBaudRate };
        /// <summary>
        /// The search order starts at 4800 and tries 2400 last. baud_rate_index indexes into this
        /// array, and reaching its end completes one pass of the search.
        /// </summary>
        private static int[] com_baud = { 4800, 9600, 19200, 38400, 57600, 115200, 2400 };

        /// <summary>
        /// Kept so the reinit branch of the timer handler can reopen the same port. Start sets it
        /// on every call that does not fail to open the port.
        /// </summary>
        public static String com_port_name = null;
        /// <summary>
        /// Written by Start, Close and the timer handler, and read only by the timer handler, so a
        /// change takes effect on the next tick, up to 500 ms later.
        /// </summary>
        private static StateBaudRateSearch com_baud_rate_state = StateBaudRateSearch.SearchBaudRate;

        /// <summary>
        /// Created once by the first successful Start and afterwards only enabled and disabled:
        /// Start enables it, and the parse that accepts a handshake reply disables it.
        /// </summary>
        private static Timer TimerFoundBaudRate = null;
        private static System.Collections.Hashtable commands = new System.Collections.Hashtable();

        /// <summary>
        /// Each of these is set by StartTWC when the reply names its form, and nothing in this
        /// class sets one back to null. Routing tests them in declaration order, so the first
        /// non-null one receives incoming lines, echoes and control updates.
        /// </summary>
        private static HW1_0_2Form HW1_0_2formob = null;
        private static HW1_0_2aForm HW1_0_2aformob = null;
        private static HW1_0_2bForm HW1_0_2bformob = null;
        private static HW1_0_2cForm HW1_0_2cformob = null;
        private static HW1_0_4Form HW1_0_4formob = null;

        /// <summary>
        /// Set by StartTWC once a device form opens, and not reset anywhere in this class. While it
        /// is true, text for the main terminal is dropped and ReceiveData stops queuing search
        /// text. Echoes to the device form need it to be true.
        /// </summary>
        private static bool main_form_closed = false;
        /// <summary>
        /// Stays true until a first Start call opens the port. A failed first open leaves it true,
        /// so the next Start repeats the full setup with the same SerialPort object.
        /// </summary>
        private static bool start_timer = true;
        /// <summary>
        /// False while the rate search runs. The parse that accepts a handshake reply sets it. From
        /// then on ReceiveData reads whole lines, the tick stops stepping the rate, and Close
        /// closes the port at once. Start's second path sets it back to false.
        /// </summary>
        private static bool found_baud_rate = false;

        /// <summary>
        /// Position in com_baud, from 0 to 6. The tick moves it on when no '$' is being held and
        /// wraps it to 0 past the last entry, counting one finished pass.
        /// </summary>
        private static int baud_rate_index = 0;
        /// <summary>
        /// Raw text appended on the UI thread between ticks. The tick checks it for '$', and
        /// ComCallbackFindBaudRate splits it, parses it and then empties it.
        /// </summary>
        private static String search_received_text = "";
        /// <summary>
        /// Count of consecutive ticks that saw '$', from 0 to 5. While it is above 0 the current
        /// rate is kept. A tick without '$', or a sixth tick with one, resets it to 0 and lets the
        /// rate advance. Example: counts 1, 2, 3, 4 and 5 over five ticks hold one rate for 2.5 s,
        /// and the next tick moves on.
        /// </summary>
        private static int repeat_found_dollar = 0;
        /// <summary>
        /// Number of complete passes through com_baud without success. Start and
        /// MaximumNumTryFindBaudRate reset it to 0.
        /// </summary>
        public static int repeat_found_baud_rate = 0;
        /// <summary>
        /// Passes allowed before the search gives up. With seven rates and one rate per 500 ms
        /// tick, a link that never shows '$' fails after 5 × 7 = 35 ticks, about 17.5 s.
        /// </summary>
        private static int MAX_NUMBER_TRY_FOUND_BAUD_RATE = 5;
        /// <summary>
        /// clear_twc_terminal counts its calls in terminal_lines and empties the device terminal on
        /// the 17th call, since its test is greater than 16.
        /// </summary>
        private static int MAX_TERMINAL_LINES = 16;
        private static int terminal_lines = 0;

        /// <summary>
        /// The main terminal works the same way: clear_main_terminal empties it on its 49th call,
        /// and the count restarts at 0.
        /// </summary>
        private static int MAX_MAIN_TERMINAL_LINES = 48;
        private static int terminal_main_lines = 0;

        /// <summary>
        /// Returned unchanged by the getter below; nothing in this class assigns it after its
        /// initial "n/a".
        /// </summary>
        private static String ndcu_soft_ver = "n/a";
        /// <summary>
        /// Start listening on the specified port.
        /// </summary>
        /// <param name="com_port">Serial port.</param> 
        public static bool Start(String com_port)
        {
            // The port, the timer and the DataReceived subscription are created only on the first
            // call. Later calls set ReinitSearchBaudRate and restart the timer, which reopens the
            // port on its next tick.
            if (start_timer)
            {
                /// < Port configuration
                try
                {
                    // The port object is created only on the first setup. After a failed open, the
                    // next call reuses the same object.
                    if (ComPort == null)
                        ComPort = new SerialPort();

                    // SerialPort accepts a new PortName only while the port is closed, which holds
                    // here because Open comes after all the settings.
                    ComPort.PortName = com_port;
                    // On the first call baud_rate_index is 0, so the search starts at 4800.
                    ComPort.BaudRate = com_baud[baud_rate_index];
                    // Eight data bits, one stop bit, no parity and no flow control. The device has
                    // to use this framing at every rate that is tried.
                    ComPort.DataBits = 8;
                    ComPort.StopBits = StopBits.One;
                    ComPort.Handshake = Handshake.None;
                    ComPort.Parity = Parity.None;
                    // ISO-8859-1 maps each character from U+0000 to U+00FF to one byte and back.
                    // The five U+00FF filter characters therefore go out as 0xFF bytes, and every
                    // received byte becomes one character for the parser and the checksum.
                    ComPort.Encoding = System.Text.Encoding.GetEncoding("iso-8859-1");

                    // Open throws when the name is unknown or the port is busy. The catch then
                    // shows the message and returns false before the timer is created or
                    // ReceiveData is subscribed.
                    ComPort.Open();
                }
                catch (Exception e)
                {
                    System.Windows.Forms.MessageBox.Show(e.Message, "NDCU Configuration Tool");
                    return false;
                }

                // The timer ticks every 500 ms on a thread-pool thread, so all UI work in its handler
                // goes through BeginInvoke.
                TimerFoundBaudRate = new Timer(500);

                // Only this first-call path subscribes the tick handler, so later Start calls do
                // not add a second one.
                TimerFoundBaudRate.Elapsed += new ElapsedEventHandler(OnTimerFoundBaudRateElapsed);
                TimerFoundBaudRate.Enabled = true;

                MainForm._MainForm.SetConnectionlbl = "Establishing connection please wait...";
                /// Reset output buffer.
                ComPort.DiscardOutBuffer();
                /// Reset input buffer.
                ComPort.DiscardInBuffer();
                /// Register the event handler that will process the incoming data.
                ComPort.DataReceived += new SerialDataReceivedEventHandler(ReceiveData);

                // From here on, the tick handler runs the search. Start itself sends nothing. The
                // first handshake goes out on the first tick, after the rate has already moved to
                // 9600 unless '$' was seen, and its reply is parsed on the tick after that.
                com_baud_rate_state = StateBaudRateSearch.SearchBaudRate;

                // The timer is never recreated. A second Start reuses it and enables it again,
                // since a found rate disables it.
                start_timer = false;
            }
            else
            {
                // A stop that the timer has not carried out yet leaves the port open, where the
                // reinit branch never acts. It is closed here, as the stop branch does, before the
                // reinit state lets the timer reopen it.
                if (ComPort.IsOpen)
                {
                    // This removes the handler added earlier, because a new delegate for the same
                    // static method compares equal to it.
                    ComPort.DataReceived -= new SerialDataReceivedEventHandler(ReceiveData);
                    ComPort.Close();
                }
                // In this state the tick finds the port closed, reopens it under com_port_name and
                // subscribes ReceiveData again.
                com_baud_rate_state = StateBaudRateSearch.ReinitSearchBaudRate;
                // A rate found earlier stopped the timer and the rate search; both start again.
                TimerFoundBaudRate.Enabled = true;
                // The rate is not reset. The reopened port keeps the BaudRate it last had, and
                // baud_rate_index keeps its place, so the search resumes from there.
                found_baud_rate = false;
            }
                        
            // A different name given on a later call takes effect when the tick reopens the port,
            // because the first-call setup is skipped.
            com_port_name = com_port;
            // Every call restarts the limit of five passes.
            repeat_found_baud_rate = 0;

            // True only means that the search was started. The outcome shows up later, either as
            // the device form opening or as the failure message from MaximumNumTryFindBaudRate.
            return true;
        }
        /// <summary>
        /// Stop listening on the selected port.
        /// </summary>
        public static void Close()
        {
            // Stop checking for baud rate but don't close the port yet.
            com_baud_rate_state = StateBaudRateSearch.StopSearchBaudRate;

            // When the device was found, the timer is disabled and no tick would act on the stop
            // state, so the port is closed here. During a search, the next tick closes it instead,
            // removes ReceiveData and clears the status label.
            if (found_baud_rate == true)
            {
                ComPort.Close();
            }
        }
        /// <summary>
        /// This function gets all COM ports.
        /// </summary>
        public static void GetComPorts()
        {
            // Starts at -1 because the loop body increments before use, so the first pass reads
            // ports[0].
            int i = -1;

            /// Clear all Items.
            MainForm._MainForm.ClearComItems();
            // Names are added to the list in the order GetPortNames returns them, and only the
            // default choice comes from the sorted array. Example: {"COM10", "COM2"} are listed in
            // that order, and the string sort puts "COM10" first, so it is selected.
            String[] ports = SerialPort.GetPortNames();

            // With no ports, ports[0] throws IndexOutOfRangeException on the first pass, and the
            // catch prints the message instead of choosing a port.
            try
            {
                do
                {
                    i++;
                    /// Add a new Item.
                    MainForm._MainForm.AddComItem(ports[i]);
                }
                while (i != ports.GetUpperBound(0));
                /// Sort an array of strings.
                Array.Sort(ports);
                /// Set COM ports list.
                MainForm._MainForm.SetCOMPcbox = ports[0];
            }
            catch
            {
                // false, true selects assignment, so the message replaces the main terminal's
                // text. It is dropped once a device form has opened.
                set_text_main_terminal("No COM port has been found! Please check/ install drivers and restart the application.", false, true);
            }
        }
        /// <summary>
        /// Opens the device form that matches the software name from the handshake reply, titles it
        /// with both versions, hides the main form and then requests the stored settings. Example:
        /// ("1.0", "GSC", "2.3") opens HW1_0_2aForm titled "GSC, HW 1.0; SW 2.3". The settings
        /// request is sent even when no name matched.
        /// </summary>
        public static void StartTWC(String HWv, String Swname, String SWv) 
        {            
            // Names other than TWC, GSC, MUX and SGC open no form. The main form then stays shown,
            // and SendData finds no form to echo to.
            if (Swname.Equals("TWC"))
            {
                // Storing the reference is what routes later incoming lines, echoes and control
                // updates to this form.
                HW1_0_2formob = new HW1_0_2Form();
                HW1_0_2formob.Text = "TWC" + ", HW " + HWv + "; SW " + SWv;
                HW1_0_2formob.Show();
                main_form_closed = true;
            }
            else if (Swname.Equals("GSC"))
            {
                HW1_0_2aformob = new HW1_0_2aForm();
                HW1_0_2aformob.Text = "GSC" + ", HW " + HWv + "; SW " + SWv;
                HW1_0_2aformob.Show();
                main_form_closed = true;
            }
            else if (Swname.Equals("MUX"))
            {
                HW1_0_2bformob = new HW1_0_2bForm();
                HW1_0_2bformob.Text = "MUX" + ", HW " + HWv + "; SW " + SWv;
                HW1_0_2bformob.Show();
                main_form_closed = true;
            }
            else if (Swname.Equals("SGC"))
            {
                HW1_0_2cformob = new HW1_0_2cForm();
                HW1_0_2cformob.Text = "SGC" + ", HW " + HWv + "; SW " + SWv;
                HW1_0_2cformob.Show();
                main_form_closed = true;
            }
            // The caller runs this only while main_form_closed is false, so here it is true only
            // if one of the four names matched.
            if (main_form_closed)
                MainForm._MainForm.Hide();
            // CMD to read the NDCU settings
            SendData(Send_Command.READ_EEPROM_CONF);
        }
        /// <summary>
        /// This function receives data during reception.
        /// </summary>
        public static void ReceiveData(object sender, SerialDataReceivedEventArgs e)
        {
            // Runs on a SerialPort worker thread for each DataReceived event, so it reaches forms
            // only through BeginInvoke.
            String content = String.Empty;

            if (!ComPort.IsOpen)
                return;

            // Any exception from the read or the queuing ends the call with nothing done. An
            // example is the port closing between the IsOpen test and the read.
            try
            {
                // During the search, ReadExisting takes whatever bytes are buffered, with or
                // without a line ending, and the UI thread appends them to search_received_text.
                if (found_baud_rate == false)
                {
                    content = ComPort.ReadExisting();
                    // Output Data to listViewMessage.
                    if (content != String.Empty && main_form_closed == false)
                        MainForm._MainForm.BeginInvoke(new SetDataCallback(ReceivedDataCallbackFindBaudRate), new object[] { content });
                }
                else
                {
                    // ReadLine waits for the port's NewLine, "\n" by default, and returns the text
                    // without it. A CRLF-terminated sentence therefore arrives ending in '\r',
                    // which parsepacket uses when no '*' is present.
                    content = ComPort.ReadLine();
                    if (content != String.Empty)
                    {
                        // The form tested decides both which form's thread runs the callback and
                        // which callback runs. The five callbacks do the same work.
                        if (HW1_0_2formob != null)
                            HW1_0_2Form._HW1_0_2Form.BeginInvoke(new SetDataCallback(ReceivedDataCallback_1_0_2), new object[] { content });
                        else if (HW1_0_2aformob != null)
                            HW1_0_2aForm._HW1_0_2aForm.BeginInvoke(new SetDataCallback(ReceivedDataCallback_1_0_2a), new object[] { content });
                        else if (HW1_0_2bformob != null)
                            HW1_0_2bForm._HW1_0_2bForm.BeginInvoke(new SetDataCallback(ReceivedDataCallback_1_0_2b), new object[] { content });
                        else if (HW1_0_2cformob != null)
                            HW1_0_2cForm._HW1_0_2cForm.BeginInvoke(new SetDataCallback(ReceivedDataCallback_1_0_2c), new object[] { content });
                        else if (HW1_0_4formob != null)
                            HW1_0_4Form._HW1_0_4Form.BeginInvoke(new SetDataCallback(ReceivedDataCallback_1_0_4), new object[] { content });
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// This function changes baud rate during communication.
        /// </summary>
        private static void OnTimerFoundBaudRateElapsed(Object source, ElapsedEventArgs e)
        {
            // Each tick takes one step for the current state and then sends the handshake if the
            // port is open. The search branch looks for '$', queues the parse, updates the hold
            // counter, steps the rate if nothing is held, and gives up after
            // MAX_NUMBER_TRY_FOUND_BAUD_RATE passes.
            if (ComPort.IsOpen == true && com_baud_rate_state == StateBaudRateSearch.SearchBaudRate)
            {
                // Any '$' counts here, whatever its checksum, so stray text containing '$' also
                // holds the current rate. An empty buffer gives -1.
                int dollar_index = search_received_text.IndexOf('$');

                // The parse is queued to the UI thread before the '$' check below uses
                // search_received_text. That check therefore sees the text as it was before this
                // tick's parse clears it.
                MainForm._MainForm.BeginInvoke(new SetBaudRateCallbackVoid(ComCallbackFindBaudRate));

                // Example: ticks that see '$' take the count to 1, 2, 3, 4 and 5. The next tick
                // with '$' fails the test 5 < 5, resets the count to 0, and the rate advances.
                if (dollar_index >= 0 && repeat_found_dollar < 5)
                    repeat_found_dollar++;
                else
                    repeat_found_dollar = 0;

                // found_baud_rate keeps the index still if a tick runs while the parse that
                // disables the timer is finishing.
                if (repeat_found_dollar == 0 && found_baud_rate == false) baud_rate_index++;
                // Example: from index 6 (2400), the step gives 7, which equals com_baud.Length.
                // The index wraps to 0 (4800) and one more pass is counted.
                if (baud_rate_index >= com_baud.Length)
                {
                    baud_rate_index = 0;
                    repeat_found_baud_rate++;
                }

                /// Reset output buffer.
                ComPort.DiscardOutBuffer();
                /// Reset input buffer.
                ComPort.DiscardInBuffer();
                // The buffers were emptied just above, so bytes still waiting in the driver from
                // the old rate are dropped. The rate changes only if the index moved on this tick.
                if (repeat_found_dollar == 0 && found_baud_rate == false)
                    ComPort.BaudRate = com_baud[baud_rate_index];

                // Checked after the new rate is set. Example: the 35th tick without '$' completes
                // the fifth pass, the count reaches 5 and the search ends. The early return skips
                // this tick's handshake.
                if (repeat_found_baud_rate >= MAX_NUMBER_TRY_FOUND_BAUD_RATE)
                {
                    MaximumNumTryFindBaudRate();
                    return;
                }
            }
            else if (ComPort.IsOpen == false && com_baud_rate_state == StateBaudRateSearch.ReinitSearchBaudRate)
            {
                // Start closed the port and set this state. The port is reopened under the saved
                // name at its current BaudRate.
                try
                {
                    ComPort.PortName = com_port_name;
                    ComPort.Open();
                }
                catch (Exception e1)
                {
                    // On failure the state goes back to SearchBaudRate with the port still closed,
                    // so later ticks match no branch until Start is called again. The connect
                    // button's text is restored.
                    com_baud_rate_state = StateBaudRateSearch.SearchBaudRate;
                    System.Windows.Forms.MessageBox.Show(e1.Message, "NDCU Configuration Tool");
                    MainForm._MainForm.BeginInvoke(new SetBaudRateCallbackVoid(ClearButtonConnection));
                    return;
                }
                // Subscribed only after a successful open, which pairs with the removal in Start
                // or in the stop branch.
                ComPort.DataReceived += new SerialDataReceivedEventHandler(ReceiveData);

                /// Reset output buffer.
                ComPort.DiscardOutBuffer();
                /// Reset input buffer.
                ComPort.DiscardInBuffer();
                // The search resumes on the next tick. This tick still falls through to send the
                // handshake below.
                com_baud_rate_state = StateBaudRateSearch.SearchBaudRate;

                // Puts the waiting text back on the main form's label, which the stop branch
                // cleared.
                MainForm._MainForm.BeginInvoke(new SetBaudRateCallbackVoid(SetEstablishConnection));
            }
            else if (ComPort.IsOpen == true && com_baud_rate_state == StateBaudRateSearch.StopSearchBaudRate)
            {
                // Reached after Close or after the pass limit. The handler is removed before the
                // close, and the status label is cleared afterwards.
                ComPort.DataReceived -= new SerialDataReceivedEventHandler(ReceiveData);
                ComPort.Close();

                MainForm._MainForm.BeginInvoke(new SetBaudRateCallbackVoid(ClearEstablishConnection));
            }
            // Every tick that finds the port open ends by sending the version request, including a
            // tick that has just reopened the port. Its reply is what the next parse looks for.
            // Example: "$EXCNF,2,0,0*" goes out as "$EXCNF,2,0,0*48" followed by CRLF.
            if (ComPort.IsOpen == true)/// Handshake: request hardware and software version.
                ComPort.Write(Send_Command.READ_HW_SW_V + getChecksum(Send_Command.READ_HW_SW_V) + "\r\n");
        }
        /// <summary>
        /// Called on the tick thread when the pass limit is reached. While found_baud_rate is
        /// false, Close only sets the stop state, so the next tick closes the port. The message box
        /// blocks this thread until it is dismissed.
        /// </summary>
        private static void MaximumNumTryFindBaudRate()
        {
            repeat_found_baud_rate = 0;
            Close();
            System.Windows.Forms.MessageBox.Show("Connection failed. Please try again.", "NDCU Configuration Tool");
            MainForm._MainForm.BeginInvoke(new SetBaudRateCallbackVoid(ClearButtonConnection));
        }
        /// <summary>
        /// Runs through BeginInvoke from the tick thread and restores the connect button's text
        /// after a failed reopen or search.
        /// </summary>
        public static void ClearButtonConnection()
        {
            MainForm._MainForm.SetOpentbtn = "Connect";
        }
        /// <summary>
        /// Empties the status label after the stop branch has closed the port.
        /// </summary>
        public static void ClearEstablishConnection()
        {
            MainForm._MainForm.SetConnectionlbl = "";
        }
        /// <summary>
        /// Used after a successful reopen in the reinit branch.
        /// </summary>
        public static void SetEstablishConnection()
        {
            MainForm._MainForm.SetConnectionlbl = "Establishing connection please wait...";
        }
        /// <summary>
        /// The function is called from another thread. This thread is independed.
        /// It is therefore necessary to avoid cross-thread operation exceptions. 
        /// Because communication and control operate on different threads
        /// </summary> 
        public static void ComCallbackFindBaudRate()
        {
            // Runs on the UI thread, so baud_rate_index is read when the queued call executes, and
            // the tick that queued it may already have stepped it. Example output: ">9600<",
            // followed by the raw text.
            set_text_main_terminal(">" + com_baud[baud_rate_index].ToString() + "<", true, false);

            // The raw text is appended as received, including any CR and LF characters.
            set_text_main_terminal(search_received_text, true, false);

            // Each parse counts as one call toward the 48-call limit of the main terminal.
            clear_main_terminal();

            // The accumulated text is split on "\r\n", so a reply cut across two timer ticks fails
            // the checksum in both halves. The end of this method then discards the buffer, so such
            // a reply is lost rather than completed later.
            String[] packets = search_received_text.Split(new String[] { "\r\n" }, StringSplitOptions.None);

            // These are declared outside the loop and passed by ref, so a packet that parsepacket
            // cannot split keeps the previous packet's values.
            String _header = "", _payload = "", _crc = "", hw_ver = "", sw_name = "", sw_ver = "";

            foreach (string packet in packets)
            {
                parsepacket(packet, ref _header, ref _payload, ref _crc);

                // Only a checksum-valid "$EXCNF" sentence is accepted. Example: payload
                // "2,1.0,TWC,1.1" rebuilds "$EXCNF,2,1.0,TWC,1.1*", whose checksum has to equal
                // the two hex digits after '*'.
                if (_header.Equals("$EXCNF") && getChecksum(_header + "," + _payload + "*").Equals(_crc))
                {
                    // Split on ',' only, and empty fields still count. So "2,,TWC,1.1" still has
                    // four fields and gives an empty hardware version.
                    String[] words = _payload.Split(new char[] { ',' });

                    // The handshake reply is taken as exactly four comma-separated fields;
                    // words[0] is skipped. With any other count, hw_ver, sw_name and sw_ver stay
                    // empty, and StartTWC opens no form and leaves the main form shown.
                    if (words.Length - 1 == 3)
                    {
                        hw_ver = words[1];
                        sw_name = words[2];
                        sw_ver = words[3];
                    }

                    // Once StartTWC has opened a form, main_form_closed is true and any further
                    // accepted reply in the same text is skipped.
                    if (main_form_closed == false)
                    {
                        // Stopping the timer here, on the UI thread, ends the search.
                        // found_baud_rate switches ReceiveData to line reads from its next event.
                        TimerFoundBaudRate.Enabled = false;
                        search_received_text = "";
                        found_baud_rate = true;
                        
                        set_text_main_terminal("FOUND", true, false);
                        
                        // words[1] is shown after "HW" and words[3] after "SW" in the form title.
                        StartTWC(hw_ver, sw_name, sw_ver);
                    }
                }
            }
            // Cleared whether or not a reply was found, so each parse sees only text that arrived
            // after the previous one.
            search_received_text = "";            
        }
        /// <summary>
        /// Runs on the UI thread through BeginInvoke from ReceiveData, so appends happen on one
        /// thread only. The tick thread only reads the text.
        /// </summary>
        public static void ReceivedDataCallbackFindBaudRate(string packet)
        {
            search_received_text += packet;
        }
        /// <summary>
        /// Splits a sentence such as "$ABC,1,2*3F\r" into header "$ABC", payload "1,2" and crc
        /// "3F". Without '*', the payload runs to the first '\r' and crc is left as it was. Without
        /// '\r' as well, only the header changes. Without a comma, nothing changes.
        /// </summary>
        public static void parsepacket(string packet, ref string _header, ref string _payload, ref string _crc)
        {
            int index_comma = packet.IndexOf(',');            
            if (index_comma > -1)
            {
                _header = packet.Substring(0, index_comma);
                String temp = packet.Substring(index_comma + 1);
                int index_asterisk = temp.IndexOf('*');
                int index_new_line = temp.IndexOf("\r");
                if (index_asterisk > -1)
                {
                    _payload = temp.Substring(0, index_asterisk);

                    // Needs two characters after '*'. With temp "1,2*3F", the star is at 3 and
                    // length 6 meets 3 + 3, giving "3F". With "1,2*3", crc is left unchanged.
                    if (temp.Length >= index_asterisk + 3)
                        _crc = temp.Substring(index_asterisk + 1).Substring(0, 2);
                }
                else if (index_new_line > -1)
                {
                    // Example: "$ABC,1,2\r" gives payload "1,2" and no crc. received_action
                    // rejects such a line for "$EXCNF" but accepts it as a status line.
                    _payload = temp.Substring(0, index_new_line);
                }
            }            
        }
        /// <summary>
        /// Handles one parsed line on the UI thread. Filter replies go to HW1_0_2bformob's filter
        /// setters, and checksum-valid "$EXCNF" sentences run their commands_actions entry. A
        /// header of six or more characters with "ALR" at indexes 3 to 5 feeds SetSystemStatus.
        /// </summary>
        public static void received_action(string _header, string _payload, string _crc, string packet)
        {            
                        
            String two_digit_field_prefix = "";
            String one_digit_field_prefix = "";
            // two_digit_field_prefix holds the first four payload characters, such as "3,10", and
            // one_digit_field_prefix holds three, such as "3,1". The two-digit filter fields 10..15
            // are tested first because "3,10" also starts with "3,1".
            if (_payload.Length >= 5)
                two_digit_field_prefix = _payload.Substring(0, 4);
            if (_payload.Length >= 4)
                one_digit_field_prefix = _payload.Substring(0, 3);

            // These filter branches look only at the header and the prefix, and they run without
            // the checksum test below. HW1_0_2bformob has to be set when such a line arrives.
            // Example: payload "3,10,abcde" passes "abcde" to SetFilter10.
            if (_header.Equals("$EXCNF") && two_digit_field_prefix.Equals("3,10"))
            {
                HW1_0_2bformob.SetFilter10(_payload.Substring(5, _payload.Length-5));
            }
            else if (_header.Equals("$EXCNF") && two_digit_field_prefix.Equals("3,11"))
            {
                HW1_0_2bformob.SetFilter11(_payload.Substring(5, _payload.Length-5));
            }
            else if (_header.Equals("$EXCNF") && two_digit_field_prefix.Equals("3,12"))
            {
                HW1_0_2bformob.SetFilter12(_payload.Substring(5, _payload.Length-5));
            }
            else if (_header.Equals("$EXCNF") && two_digit_field_prefix.Equals("3,13"))
            {
                HW1_0_2bformob.SetFilter13(_payload.Substring(5, _payload.Length-5));
            }
            else if (_header.Equals("$EXCNF") && two_digit_field_prefix.Equals("3,14"))
            {
                HW1_0_2bformob.SetFilter14(_payload.Substring(5, _payload.Length-5));
            }
            else if (_header.Equals("$EXCNF") && two_digit_field_prefix.Equals("3,15"))
            {
                HW1_0_2bformob.SetFilter15(_payload.Substring(5, _payload.Length-5));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,1"))
            {
                // Single-digit fields drop four characters. Example: for "3,1,abcde" the two-digit
                // prefix "3,1," matches none of the branches above, so this branch passes "abcde"
                // to SetFilter1.
                HW1_0_2bformob.SetFilter1(_payload.Substring(4, _payload.Length-4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,2"))
            {
                HW1_0_2bformob.SetFilter2(_payload.Substring(4, _payload.Length-4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,3"))
            {
                HW1_0_2bformob.SetFilter3(_payload.Substring(4, _payload.Length-4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,4"))
            {
                HW1_0_2bformob.SetFilter4(_payload.Substring(4, _payload.Length-4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,5"))
            {
                HW1_0_2bformob.SetFilter5(_payload.Substring(4, _payload.Length-4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,6"))
            {
                HW1_0_2bformob.SetFilter6(_payload.Substring(4, _payload.Length-4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,7"))
            {
                HW1_0_2bformob.SetFilter7(_payload.Substring(4, _payload.Length - 4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,8"))
            {
                HW1_0_2bformob.SetFilter8(_payload.Substring(4, _payload.Length - 4));
            }
            else if (_header.Equals("$EXCNF") && one_digit_field_prefix.Equals("3,9"))
            {
                HW1_0_2bformob.SetFilter9(_payload.Substring(4, _payload.Length - 4));
            }

            // Every "$EXCNF" line, including filter replies, is also looked up as a whole
            // sentence. Filter payloads start with "3,", so they match none of the keys, which all
            // start with "1,".
            if (_header.Equals("$EXCNF"))
            {
                String sentence = _header + "," + _payload + "*";
                // A missing or wrong checksum drops the line without notice. An empty crc cannot
                // equal the two hex digits that getChecksum returns.
                if (getChecksum(sentence).Equals(_crc))
                {                    
                    // Example: "$EXCNF,1,13,6*" with a valid checksum runs SetBRP2("9600").
                    if (commands_actions.ContainsKey(sentence))
                        commands_actions[sentence]();
                }
            }
            else
            {
                // The header is tested by position: length 6 or more, '$' first and "ALR" at
                // indexes 3, 4 and 5. Indexes 1 and 2 can hold anything.
                if (_header.Length >= 6)
                {
                    if (_header[0].Equals('$'))
                    {
                        if (_header[3].Equals('A'))
                        {
                            if (_header[4].Equals('L'))
                            {
                                if (_header[5].Equals('R'))
                                {
                                    String sentence = _header + "," + _payload + "*";
                                    String[] words = _payload.Split(new char[] { ',' });

                                    // Needs at least four comma fields, and any extra fields are
                                    // ignored. The first three become the detail texts and the
                                    // fourth the overall status.
                                    if (words.Length >= 4)
                                    {
                                        // Unlike "$EXCNF", a status line without a checksum is
                                        // accepted. One that has a checksum has to match it.
                                        if (_crc.Equals(""))
                                        {
                                            SetSystemStatus(words[0], words[1], words[2], words[3]);
                                        }
                                        else if (getChecksum(sentence).Equals(_crc))
                                        {
                                            SetSystemStatus(words[0], words[1], words[2], words[3]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The function is called from another thread. This thread is independed.
        /// It is therefore necessary to avoid cross-thread operation exceptions. 
        /// Because communication and control operate on different threads
        /// </summary> 
        public static void ReceivedDataCallback_1_0_2(string packet)
        {
            // Fresh empty values for each line, so parts that parsepacket cannot find stay empty
            // instead of carrying over from the last line.
            string _header = "", _payload = "", _crc = "";

            parsepacket(packet, ref _header, ref _payload, ref _crc);
            
            // received_action runs before the echo, so controls change before the line appears in
            // the terminal.
            received_action(_header, _payload, _crc, packet);

            show_form_receive(_header, _payload, _crc);
        }
        /// <summary>
        /// The function is called from another thread. This thread is independed.
        /// It is therefore necessary to avoid cross-thread operation exceptions. 
        /// Because communication and control operate on different threads
        /// </summary> 
        public static void ReceivedDataCallback_1_0_2a(string packet)
        {
            // Same steps as ReceivedDataCallback_1_0_2. Only the form whose BeginInvoke queued it
            // differs.
            string _header = "", _payload = "", _crc = "";

            parsepacket(packet, ref _header, ref _payload, ref _crc);

            received_action(_header, _payload, _crc, packet);

            show_form_receive(_header, _payload, _crc);
        }
        /// <summary>
        /// The function is called from another thread. This thread is independed.
        /// It is therefore necessary to avoid cross-thread operation exceptions. 
        /// Because communication and control operate on different threads
        /// </summary> 
        public static void ReceivedDataCallback_1_0_2b(string packet)
        {
            // Same steps as ReceivedDataCallback_1_0_2, queued through HW1_0_2bForm.
            string _header = "", _payload = "", _crc = "";

            parsepacket(packet, ref _header, ref _payload, ref _crc);

            received_action(_header, _payload, _crc, packet);

            show_form_receive(_header, _payload, _crc);
        }
        /// <summary>
        /// The function is called from another thread. This thread is independed.
        /// It is therefore necessary to avoid cross-thread operation exceptions. 
        /// Because communication and control operate on different threads
        /// </summary> 
        public static void ReceivedDataCallback_1_0_2c(string packet)
        {
            // Same steps as ReceivedDataCallback_1_0_2, queued through HW1_0_2cForm.
            string _header = "", _payload = "", _crc = "";

            parsepacket(packet, ref _header, ref _payload, ref _crc);

            received_action(_header, _payload, _crc, packet);

            show_form_receive(_header, _payload, _crc);
        }
        /// <summary>
        /// The function is called from another thread. This thread is independed.
        /// It is therefore necessary to avoid cross-thread operation exceptions. 
        /// Because communication and control operate on different threads
        /// </summary> 
        public static void ReceivedDataCallback_1_0_4(string packet)
        {
            // Same steps as ReceivedDataCallback_1_0_2, queued through HW1_0_4Form.
            string _header = "", _payload = "", _crc = "";

            parsepacket(packet, ref _header, ref _payload, ref _crc);

            received_action(_header, _payload, _crc, packet);
            
            show_form_receive(_header, _payload, _crc);
        }
        /// <summary>
        /// The function is called from another thread. This thread is independed.
        /// It is therefore necessary to avoid cross-thread operation exceptions. 
        /// Because communication and control operate on different threads
        /// </summary> 
        public static void SendData(string send_command)
        {
            // The echo is queued through the chosen form's BeginInvoke and runs later on the UI
            // thread. This lets SendData be called from the threads that SetDefaultValues starts.
            if (HW1_0_2formob != null)
                HW1_0_2Form._HW1_0_2Form.BeginInvoke(new SetDataCallback(ShowFormDataCallback), new object[] { send_command });
            else if (HW1_0_2aformob != null)
                HW1_0_2aForm._HW1_0_2aForm.BeginInvoke(new SetDataCallback(ShowFormDataCallback), new object[] { send_command });
            else if (HW1_0_2bformob != null)
                HW1_0_2bForm._HW1_0_2bForm.BeginInvoke(new SetDataCallback(ShowFormDataCallback), new object[] { send_command });
            else if (HW1_0_2cformob != null)
                HW1_0_2cForm._HW1_0_2cForm.BeginInvoke(new SetDataCallback(ShowFormDataCallback), new object[] { send_command });
            else if (HW1_0_4formob != null)
                HW1_0_4Form._HW1_0_4Form.BeginInvoke(new SetDataCallback(ShowFormDataCallback), new object[] { send_command });
            
            // send_command has to end with '*', because the checksum covers the text between '$'
            // and '*'. An empty command, such as a GetBDP result for an unknown rate, is not
            // written.
            if (send_command.Length > 0 && ComPort.IsOpen == true)
            {
                // Example: READ_EEPROM_CONF goes out as "$EXCNF,1,0,0*4B" followed by CRLF. Write
                // runs on whichever thread called SendData.
                ComPort.Write(send_command + getChecksum(send_command) + "\r\n");
            }
        }
        /// <summary>
        /// XORs the character codes after the first '$' up to the first '*' and returns the result
        /// as two upper-case hex digits. Example: "$EXCNF,1,0,0*" gives 0x4B, "4B", and "$AB*"
        /// gives 0x41 ^ 0x42 = 0x03, "03".
        /// </summary>
        private static String getChecksum(String sentence)
        {
            // Starts from the first character after '$'. With no '$', IndexOf gives -1 and the sum
            // starts at index 0. Convert.ToByte(char) throws for a code above 255, so the text has
            // to stay within ISO-8859-1.
            int checksum = Convert.ToByte(sentence[sentence.IndexOf('$') + 1]);

            // IndexOf('*') is evaluated on every pass. With no '*' it gives -1, the loop body does
            // not run, and only the first character is counted.
            for (int i = sentence.IndexOf('$') + 2; i < sentence.IndexOf('*'); i++)
                checksum ^= Convert.ToByte(sentence[i]);

            // X2 pads the result to two digits, and an XOR of bytes stays between 0 and 255, so
            // the result always has exactly two digits.
            return checksum.ToString("X2");
        }
        public static String GetNDCUSoftVer()
        {
            return ndcu_soft_ver;
        }       
        /// <summary>
        /// Reopens the port at the rate chosen in the open form's SetBRP1cbox, and keeps the
        /// current rate when that text is empty. Convert.ToInt32 throws FormatException for
        /// non-numeric text, and Open throws if the port cannot be reopened. Both exceptions reach
        /// the caller after ReceiveData has been removed.
        /// </summary>
        public static void RestartTWC()
        {
            // The handler is removed before the close and added back after the open, so on success
            // the number of subscriptions is the same as before.
            ComPort.DataReceived -= new SerialDataReceivedEventHandler(ReceiveData);
            ComPort.Close();

            if (HW1_0_2formob != null)
            {
                if (HW1_0_2Form._HW1_0_2Form.SetBRP1cbox.Length > 0)
                    ComPort.BaudRate = Convert.ToInt32(HW1_0_2Form._HW1_0_2Form.SetBRP1cbox);
            }
            else if (HW1_0_2aformob != null)
            {
                if (HW1_0_2aForm._HW1_0_2aForm.SetBRP1cbox.Length > 0)
                    ComPort.BaudRate = Convert.ToInt32(HW1_0_2aForm._HW1_0_2aForm.SetBRP1cbox);
            }
            else if (HW1_0_2bformob != null)
            {
                if (HW1_0_2bForm._HW1_0_2bForm.SetBRP1cbox.Length > 0)
                    ComPort.BaudRate = Convert.ToInt32(HW1_0_2bForm._HW1_0_2bForm.SetBRP1cbox);
            }
            else if (HW1_0_2cformob != null)
            {
                if (HW1_0_2cForm._HW1_0_2cForm.SetBRP1cbox.Length > 0)
                    ComPort.BaudRate = Convert.ToInt32(HW1_0_2cForm._HW1_0_2cForm.SetBRP1cbox);
            }
            else if (HW1_0_4formob != null)
            {
                if (HW1_0_4Form._HW1_0_4Form.SetBRP1cbox.Length > 0)
                    ComPort.BaudRate = Convert.ToInt32(HW1_0_4Form._HW1_0_4Form.SetBRP1cbox);
            }

            // The buffers are emptied before ReceiveData is attached, so its first event sees only
            // data that arrived after the restart.
            ComPort.Open();
            /// Reset output buffer.
            ComPort.DiscardOutBuffer();
            /// Reset input buffer.
            ComPort.DiscardInBuffer();
            ComPort.DataReceived += new SerialDataReceivedEventHandler(ReceiveData);
        }        
        /// <summary>
        /// Runs on its own thread from SetDefaultValues. It writes one filter sentence for each
        /// field from 1 to 15, 60 ms apart, and then sends READ_EEPROM_CONF.
        /// </summary>
        public static void SendDefaultValuesfieldsform2b()
        {
            // Counting the first pause, the fifteen pauses in the loop and the last one, the
            // method sleeps 17 × 60 ms, about 1 s in total.
            int start_index = 1, end_index = 15;
           
            // During Sleep, the data send by the RDP is deleted.
            System.Threading.Thread.Sleep(60);

            for (int i = start_index; i <= end_index; i++)
            {
                // Example: i = 7 sends "$EXCNF,3,7," with five U+00FF characters and '*', which
                // ISO-8859-1 turns into five 0xFF bytes.
                SendData("$EXCNF,3," + i.ToString() + ",\u00FF\u00FF\u00FF\u00FF\u00FF*");
                // During Sleep, the data send by the RDP is deleted.
                System.Threading.Thread.Sleep(60);
            }
            // SendDefaultValues skips this request when HW1_0_2bformob is set, and this method
            // always sends it. With that form open, exactly one of the two threads requests the
            // settings.
            SendData(Send_Command.READ_EEPROM_CONF);

            // During Sleep, the data send by the RDP is deleted.
            System.Threading.Thread.Sleep(60);
        }
        /// <summary>
        /// Writes "$EXCNF,0,i,255*" for each allowed field number, 60 ms apart, on a thread of its
        /// own. It then requests the stored settings unless HW1_0_2bformob is set.
        /// </summary>
        public static void SendDefaultValues()
        {
            // The defaults 4 and 22 match the first four form branches. Only HW1_0_4formob widens
            // the range to 3 to 23.
            int start_index = 4, end_index = 22;

            // Only 16 and 17 fall inside the range 4 to 22. These forms therefore get fields 4 to
            // 15 and 18 to 22, seventeen sentences.
            int[] excludeItem_1_0_2_1_0_2a_1_0_2c = { 3, 16, 17, 23 };
            // Inside 4 to 22 this list allows 4, 5, 6, 13, 14, 15 and 18, seven sentences for
            // HW1_0_2bformob. The entry 3 lies outside the range.
            int[] includeItem_1_0_2b = { 3, 4, 5, 6, 13, 14, 15, 18 };
            
            // true sends the field. The lists only clear it, or set it back for HW1_0_2bformob,
            // and the loop resets it after every field, so each decision starts fresh.
            bool valid = true;

            // During Sleep, the data send by the RDP is deleted.
            System.Threading.Thread.Sleep(60);

            if (HW1_0_2formob != null)
            {
                start_index = 4;
                end_index = 22;
            }
            else if (HW1_0_2aformob != null)
            {
                start_index = 4;
                end_index = 22;
            }
            else if (HW1_0_2bformob != null)
            {
                start_index = 4;
                end_index = 22;
            }
            else if (HW1_0_2cformob != null)
            {
                start_index = 4;
                end_index = 22;
            }
            else if (HW1_0_4formob != null)
            {
                // HW1_0_4formob has no list, so all 21 fields from 3 to 23 are sent.
                start_index = 3;
                end_index = 23;
            }

            // One pass per field, each followed by a 60 ms pause whether or not a sentence was
            // sent.
            for (int i = start_index; i <= end_index; i++)
            {
                if (HW1_0_2formob != null)
                {
                    for (int j = 0; j < excludeItem_1_0_2_1_0_2a_1_0_2c.Length; j++)
                    {
                        if (i == excludeItem_1_0_2_1_0_2a_1_0_2c[j])
                            valid = false;
                    }
                }
                else if (HW1_0_2aformob != null)
                {
                    for (int j = 0; j < excludeItem_1_0_2_1_0_2a_1_0_2c.Length; j++)
                    {
                        if (i == excludeItem_1_0_2_1_0_2a_1_0_2c[j])
                            valid = false;
                    }
                }
                else if (HW1_0_2bformob != null)
                {
                    // Starts false, so only the listed fields are sent.
                    valid = false;
                    for (int j = 0; j < includeItem_1_0_2b.Length; j++)
                    {
                        if (i == includeItem_1_0_2b[j])
                            valid = true;
                    }
                }
                else if (HW1_0_2cformob != null)
                {
                    for (int j = 0; j < excludeItem_1_0_2_1_0_2a_1_0_2c.Length; j++)
                    {
                        if (i == excludeItem_1_0_2_1_0_2a_1_0_2c[j])
                            valid = false;
                    }
                }
                // Example for HW1_0_2formob: i = 16 is in the exclusion list, so nothing is sent
                // for it, while i = 18 sends "$EXCNF,0,18,255*".
                if (valid == true)
                    SendData("$EXCNF,0," + i.ToString() + ",255*");
                /// Reset.
                valid = true;
                // During Sleep, the data send by the RDP is deleted.
                System.Threading.Thread.Sleep(60);
            }
            // For HW1_0_2bformob, SendDefaultValuesfieldsform2b sends this request instead.
            if (HW1_0_2bformob == null)
                SendData(Send_Command.READ_EEPROM_CONF);

            // During Sleep, the data send by the RDP is deleted.
            System.Threading.Thread.Sleep(60);
        }
        /// <summary>
        /// Sends filter field 7 with five U+00FF characters, the same value that
        /// SendDefaultValuesfieldsform2b writes to every filter field.
        /// </summary>
        public static void clear()
        {
            SendData(Send_Command.FILTER_FIELD_7 + "\u00FF\u00FF\u00FF\u00FF\u00FF*");
        }
        /// <summary>
        /// Starts the writes on new threads so the 60 ms pauses do not block the caller. It returns
        /// at once, before any sentence is written.
        /// </summary>
        public static void SetDefaultValues()
        {
            System.Threading.Thread thread_send_default_values = new System.Threading.Thread(new System.Threading.ThreadStart(SendDefaultValues));
            thread_send_default_values.Start();
            // default values for filter fields
            if (HW1_0_2bformob != null)
            {
                // For HW1_0_2bformob a second thread writes the filter fields at the same time.
                // The writes of the two threads interleave on the port, and each thread keeps its
                // own 60 ms spacing.
                System.Threading.Thread thread_send_default_values_fieldsform2b = new System.Threading.Thread(new System.Threading.ThreadStart(SendDefaultValuesfieldsform2b));
                thread_send_default_values_fieldsform2b.Start();
            }
        }
        /// <summary>
        /// Echoes an outgoing sentence, with its checksum and CRLF, into the device form's
        /// terminal, but only after the device was found and its form opened.
        /// </summary>
        public static void ShowFormDataCallback(string send_command)
        {
            if (main_form_closed && found_baud_rate)
            {
                set_text_twc_terminal(send_command + getChecksum(send_command) + "\r\n", true, false);
            }
            // Counted even when nothing was echoed, so the terminal is emptied every 17 calls
            // either way.
            clear_twc_terminal();
        }
        /// <summary>
        /// Rebuilds the line from its parts instead of echoing the raw text, so a '\r' or anything
        /// after the two checksum digits is not shown. Example: header "$ABC", payload "1,2" and
        /// crc "3F" show "$ABC,1,2*3F" with CRLF.
        /// </summary>
        public static void show_form_receive(string header, string payload, string crc)
        {
            if (main_form_closed && found_baud_rate)
            {
                if (header.Length > 0 && payload.Length > 0 && crc.Length > 0)
                {
                    set_text_twc_terminal(header + "," + payload + "*" + crc + "\r\n", true, false);
                }
                else if (header.Length > 0 && payload.Length > 0)
                {
                    // Without a crc the line is shown without '*'. An empty header or payload
                    // shows nothing.
                    set_text_twc_terminal(header + "," + payload + "\r\n", true, false);
                }
                // Only lines that pass the outer test count toward the 17-call limit.
                clear_twc_terminal();
            }            
        }
        /// <summary>
        /// add appends through += on the SetText property and takes precedence over assign. assign
        /// replaces the text, and with both false nothing happens. Both are ignored once
        /// main_form_closed is true.
        /// </summary>
        public static void set_text_main_terminal(string set_text, bool add, bool assign)
        {
            if (add)
            {
                if (main_form_closed == false)
                    MainForm._MainForm.SetText += set_text;
            }
            else if (assign)
            {
                if (main_form_closed == false)
                    MainForm._MainForm.SetText = set_text;                
            }
        }
        public static void clear_main_terminal()
        {            
            terminal_main_lines++;
            // Example: the 49th call takes the count to 49, which is above 48, so the text is
            // replaced by "" and the count restarts at 0.
            if (terminal_main_lines > MAX_MAIN_TERMINAL_LINES)
            {
                /// clear textbox
                set_text_main_terminal("", false, true);
                terminal_main_lines = 0;
            }
        }
        /// <summary>
        /// Same add and assign rules as set_text_main_terminal, applied to the first non-null
        /// device form. With no device form set, nothing happens.
        /// </summary>
        public static void set_text_twc_terminal(string set_text, bool add, bool assign)
        {
            if (add)
            {
                if (HW1_0_2formob != null)
                    HW1_0_2Form._HW1_0_2Form.SetText += set_text;
                else if (HW1_0_2aformob != null)
                    HW1_0_2aForm._HW1_0_2aForm.SetText += set_text;
                else if (HW1_0_2bformob != null)
                    HW1_0_2bForm._HW1_0_2bForm.SetText += set_text;
                else if (HW1_0_2cformob != null)
                    HW1_0_2cForm._HW1_0_2cForm.SetText += set_text;
                else if (HW1_0_4formob != null)
                    HW1_0_4Form._HW1_0_4Form.SetText += set_text;
            }
            else if (assign)
            {
                if (HW1_0_2formob != null)
                    HW1_0_2Form._HW1_0_2Form.SetText = set_text;
                else if (HW1_0_2aformob != null)
                    HW1_0_2aForm._HW1_0_2aForm.SetText = set_text;
                else if (HW1_0_2bformob != null)
                    HW1_0_2bForm._HW1_0_2bForm.SetText = set_text;
                else if (HW1_0_2cformob != null)
                    HW1_0_2cForm._HW1_0_2cForm.SetText = set_text;
                else if (HW1_0_4formob != null)
                    HW1_0_4Form._HW1_0_4Form.SetText = set_text;
            }
        }
        public static void clear_twc_terminal()
        {
            terminal_lines++;
            // Example: the 17th call takes the count to 17, which is above 16, so the device
            // terminal is emptied and counting starts again.
            if (terminal_lines > MAX_TERMINAL_LINES)
            {
                /// clear textbox
                set_text_twc_terminal("", false, true);
                terminal_lines = 0;
            }
        }
        /// <summary>
        /// Shows the status texts on the open device form. An exact, case-sensitive "System OK"
        /// turns the overall status green and empties the three detail texts without changing their
        /// colours. Any other value turns all four red and shows each text. There is no
        /// HW1_0_2bformob branch, so that form shows nothing here.
        /// </summary>
        public static void SetSystemStatus(string gyrocompass_status, string gps_status, string wind_status, string system_status)
        {
            /// HW1_0_2 and HW1_0_2A form
            if(HW1_0_2formob != null)
            {
                if (system_status.Equals("System OK"))
                {
                    HW1_0_2Form._HW1_0_2Form.SetSystemStatusColor = Color.Green;
                    HW1_0_2Form._HW1_0_2Form.SetSystemStatus = system_status;
                    HW1_0_2Form._HW1_0_2Form.SetGyrocompassStatus = "";
                    HW1_0_2Form._HW1_0_2Form.SetGPSStatus = "";
                    HW1_0_2Form._HW1_0_2Form.SetWindStatus = "";
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetSystemStatusColor = Color.Red;
                    HW1_0_2Form._HW1_0_2Form.SetSystemStatus = system_status;
                    HW1_0_2Form._HW1_0_2Form.SetGyrocompassStatusColor = Color.Red;
                    HW1_0_2Form._HW1_0_2Form.SetGyrocompassStatus = gyrocompass_status;
                    HW1_0_2Form._HW1_0_2Form.SetGPSStatusColor = Color.Red;
                    HW1_0_2Form._HW1_0_2Form.SetGPSStatus = gps_status;
                    HW1_0_2Form._HW1_0_2Form.SetWindStatusColor = Color.Red;
                    HW1_0_2Form._HW1_0_2Form.SetWindStatus = wind_status;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (system_status.Equals("System OK"))
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetSystemStatusColor = Color.Green;
                    HW1_0_2aForm._HW1_0_2aForm.SetSystemStatus = system_status;
                    HW1_0_2aForm._HW1_0_2aForm.SetGyrocompassStatus = "";
                    HW1_0_2aForm._HW1_0_2aForm.SetGPSStatus = "";
                    HW1_0_2aForm._HW1_0_2aForm.SetWindStatus = "";
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetSystemStatusColor = Color.Red;
                    HW1_0_2aForm._HW1_0_2aForm.SetSystemStatus = system_status;
                    HW1_0_2aForm._HW1_0_2aForm.SetGyrocompassStatusColor = Color.Red;
                    HW1_0_2aForm._HW1_0_2aForm.SetGyrocompassStatus = gyrocompass_status;
                    HW1_0_2aForm._HW1_0_2aForm.SetGPSStatusColor = Color.Red;
                    HW1_0_2aForm._HW1_0_2aForm.SetGPSStatus = gps_status;
                    HW1_0_2aForm._HW1_0_2aForm.SetWindStatusColor = Color.Red;
                    HW1_0_2aForm._HW1_0_2aForm.SetWindStatus = wind_status;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (system_status.Equals("System OK"))
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetSystemStatusColor = Color.Green;
                    HW1_0_2cForm._HW1_0_2cForm.SetSystemStatus = system_status;
                    HW1_0_2cForm._HW1_0_2cForm.SetGyrocompassStatus = "";
                    HW1_0_2cForm._HW1_0_2cForm.SetGPSStatus = "";
                    HW1_0_2cForm._HW1_0_2cForm.SetWindStatus = "";
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetSystemStatusColor = Color.Red;
                    HW1_0_2cForm._HW1_0_2cForm.SetSystemStatus = system_status;
                    HW1_0_2cForm._HW1_0_2cForm.SetGyrocompassStatusColor = Color.Red;
                    HW1_0_2cForm._HW1_0_2cForm.SetGyrocompassStatus = gyrocompass_status;
                    HW1_0_2cForm._HW1_0_2cForm.SetGPSStatusColor = Color.Red;
                    HW1_0_2cForm._HW1_0_2cForm.SetGPSStatus = gps_status;
                    HW1_0_2cForm._HW1_0_2cForm.SetWindStatusColor = Color.Red;
                    HW1_0_2cForm._HW1_0_2cForm.SetWindStatus = wind_status;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (system_status.Equals("System OK"))
                {
                    HW1_0_4Form._HW1_0_4Form.SetSystemStatusColor = Color.Green;
                    HW1_0_4Form._HW1_0_4Form.SetSystemStatus = system_status;
                    HW1_0_4Form._HW1_0_4Form.SetGyrocompassStatus = "";
                    HW1_0_4Form._HW1_0_4Form.SetGPSStatus = "";
                    HW1_0_4Form._HW1_0_4Form.SetWindStatus = "";
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetSystemStatusColor = Color.Red;
                    HW1_0_4Form._HW1_0_4Form.SetSystemStatus = system_status;
                    HW1_0_4Form._HW1_0_4Form.SetGyrocompassStatusColor = Color.Red;
                    HW1_0_4Form._HW1_0_4Form.SetGyrocompassStatus = gyrocompass_status;
                    HW1_0_4Form._HW1_0_4Form.SetGPSStatusColor = Color.Red;
                    HW1_0_4Form._HW1_0_4Form.SetGPSStatus = gps_status;
                    HW1_0_4Form._HW1_0_4Form.SetWindStatusColor = Color.Red;
                    HW1_0_4Form._HW1_0_4Form.SetWindStatus = wind_status;
                }
            }
        }
        /// <summary>
        /// Selects a rate string such as "9600" in the open form's SetBRP1cbox. commands_actions
        /// calls it for field 18 replies, and RestartTWC reads the box back to set the port rate.
        /// </summary>
        public static void SetBRP1(string value)
        {
            if (HW1_0_2formob != null)
                HW1_0_2Form._HW1_0_2Form.SetBRP1cbox = value;
            else if (HW1_0_2aformob != null)
                HW1_0_2aForm._HW1_0_2aForm.SetBRP1cbox = value;
            else if (HW1_0_2bformob != null)
                HW1_0_2bForm._HW1_0_2bForm.SetBRP1cbox = value;
            else if (HW1_0_2cformob != null)
                HW1_0_2cForm._HW1_0_2cForm.SetBRP1cbox = value;
            else if (HW1_0_4formob != null)
                HW1_0_4Form._HW1_0_4Form.SetBRP1cbox = value;
        }
        /// <summary>
        /// Same as SetBRP1, for field 13 replies and SetBRP2cbox.
        /// </summary>
        public static void SetBRP2(string value)
        {
            if (HW1_0_2formob != null)
                HW1_0_2Form._HW1_0_2Form.SetBRP2cbox = value;
            else if (HW1_0_2aformob != null)
                HW1_0_2aForm._HW1_0_2aForm.SetBRP2cbox = value;
            else if (HW1_0_2bformob != null)
                HW1_0_2bForm._HW1_0_2bForm.SetBRP2cbox = value;
            else if (HW1_0_2cformob != null)
                HW1_0_2cForm._HW1_0_2cForm.SetBRP2cbox = value;
            else if (HW1_0_4formob != null)
                HW1_0_4Form._HW1_0_4Form.SetBRP2cbox = value;
        }
        /// <summary>
        /// Same as SetBRP1, for field 14 replies and SetBRP3cbox.
        /// </summary>
        public static void SetBRP3(string value)
        {
            if (HW1_0_2formob != null)
                HW1_0_2Form._HW1_0_2Form.SetBRP3cbox = value;
            else if (HW1_0_2aformob != null)
                HW1_0_2aForm._HW1_0_2aForm.SetBRP3cbox = value;
            else if (HW1_0_2bformob != null)
                HW1_0_2bForm._HW1_0_2bForm.SetBRP3cbox = value;
            else if (HW1_0_2cformob != null)
                HW1_0_2cForm._HW1_0_2cForm.SetBRP3cbox = value;
            else if (HW1_0_4formob != null)
                HW1_0_4Form._HW1_0_4Form.SetBRP3cbox = value;
        }
        /// <summary>
        /// Same as SetBRP1, for field 15 replies and SetBRP4cbox.
        /// </summary>
        public static void SetBRP4(string value)
        {
            if (HW1_0_2formob != null)
                HW1_0_2Form._HW1_0_2Form.SetBRP4cbox = value;
            else if (HW1_0_2aformob != null)
                HW1_0_2aForm._HW1_0_2aForm.SetBRP4cbox = value;
            else if (HW1_0_2bformob != null)
                HW1_0_2bForm._HW1_0_2bForm.SetBRP4cbox = value;
            else if (HW1_0_2cformob != null)
                HW1_0_2cForm._HW1_0_2cForm.SetBRP4cbox = value;
            else if (HW1_0_4formob != null)
                HW1_0_4Form._HW1_0_4Form.SetBRP4cbox = value;
        }
        /// <summary>
        /// Only HW1_0_4formob is handled, so a field 3 reply changes nothing on any other form.
        /// </summary>
        public static void SetBRP5(string value)
        {
            if (HW1_0_4formob != null)
                HW1_0_4Form._HW1_0_4Form.SetBRP5cbox = value;
        }
        /// <summary>
        /// Each of the paired setters below checks one radio button and unchecks its partner: true
        /// checks the Y button and false the N button. This one is driven by field 5 replies, where
        /// 255 gives true.
        /// </summary>
        public static void SetCRCIYCRCIN(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetCRCIYrbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetCRCINrbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetCRCIYrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetCRCINrbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCIYrbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCINrbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCIYrbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCINrbtn = true;
                }
            }
            else if (HW1_0_2bformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2bForm._HW1_0_2bForm.SetCRCIYrbtn = true;
                    HW1_0_2bForm._HW1_0_2bForm.SetCRCINrbtn = false;
                }
                else
                {
                    HW1_0_2bForm._HW1_0_2bForm.SetCRCIYrbtn = false;
                    HW1_0_2bForm._HW1_0_2bForm.SetCRCINrbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCIYrbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCINrbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCIYrbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCINrbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetCRCIYrbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetCRCINrbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetCRCIYrbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetCRCINrbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 7 replies, where 255 gives true. There is no HW1_0_2bformob branch, so that form
        /// is left unchanged.
        /// </summary>
        public static void SetDVYDVN(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetDVYrbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetDVNrbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetDVYrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetDVNrbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetDVYrbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetDVNrbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetDVYrbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetDVNrbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetDVYrbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetDVNrbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetDVYrbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetDVNrbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetDVYrbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetDVNrbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetDVYrbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetDVNrbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 6 replies: 255 checks WI and 1 checks II.
        /// </summary>
        public static void SetNMEAWINMEAII(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetNMEAWIrbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetNMEAIIrbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetNMEAWIrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetNMEAIIrbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetNMEAWIrbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetNMEAIIrbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetNMEAWIrbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetNMEAIIrbtn = true;
                }
            }
            else if (HW1_0_2bformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2bForm._HW1_0_2bForm.SetNMEAWIrbtn = true;
                    HW1_0_2bForm._HW1_0_2bForm.SetNMEAIIrbtn = false;                    
                    // For HW1_0_2bformob, the flag is set before the matching call: WI enables the
                    // multiplexer settings and II disables them.
                    HW1_0_2bForm._HW1_0_2bForm.disable_multiplexer_settings = false;
                    HW1_0_2bForm._HW1_0_2bForm.enable_multiplexer();
                }
                else
                {
                    HW1_0_2bForm._HW1_0_2bForm.SetNMEAWIrbtn = false;
                    HW1_0_2bForm._HW1_0_2bForm.SetNMEAIIrbtn = true;
                    HW1_0_2bForm._HW1_0_2bForm.disable_multiplexer_settings = true;
                    HW1_0_2bForm._HW1_0_2bForm.disable_multiplexer();
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetNMEAWIrbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetNMEAIIrbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetNMEAWIrbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetNMEAIIrbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetNMEAWIrbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetNMEAIIrbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetNMEAWIrbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetNMEAIIrbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 8 replies, where 255 gives true. Like SetDVYDVN, it has no HW1_0_2bformob branch.
        /// </summary>
        public static void SetCRCOYCRCON(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetCRCOYrbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetCRCONrbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetCRCOYrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetCRCONrbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCOYrbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCONrbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCOYrbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetCRCONrbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCOYrbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCONrbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCOYrbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetCRCONrbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetCRCOYrbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetCRCONrbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetCRCOYrbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetCRCONrbtn = true;
                }
            }
        }
        /// <summary>
        /// true checks the YP1 button. In commands_actions, field 9 value 255 passes false and
        /// value 1 passes true, the reverse of fields 5 to 8. Fields 10 to 12 and 17 map the same
        /// way for their ports.
        /// </summary>
        public static void SetPJLGNP1PJLGYP1(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP1rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP1rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP1rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP1rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP1rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP1rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP1rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP1rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP1rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP1rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP1rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP1rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP1rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP1rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP1rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP1rbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 10 replies, with the same mapping as port 1, and no HW1_0_2bformob branch.
        /// </summary>
        public static void SetPJLGNP2PJLGYP2(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP2rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP2rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP2rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP2rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP2rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP2rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP2rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP2rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP2rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP2rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP2rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP2rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP2rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP2rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP2rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP2rbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 11 replies, with the same mapping as port 1.
        /// </summary>
        public static void SetPJLGNP3PJLGYP3(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP3rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP3rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP3rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP3rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP3rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP3rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP3rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP3rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP3rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP3rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP3rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP3rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP3rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP3rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP3rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP3rbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 12 replies, with the same mapping as port 1.
        /// </summary>
        public static void SetPJLGNP4PJLGYP4(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP4rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP4rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetPJLGYP4rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetPJLGNP4rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP4rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP4rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGYP4rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetPJLGNP4rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP4rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP4rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGYP4rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetPJLGNP4rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP4rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP4rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP4rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP4rbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 17 replies. Only HW1_0_4formob has these buttons.
        /// </summary>
        public static void SetPJLGNP5PJLGYP5(bool enable)
        {
            if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP5rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP5rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetPJLGYP5rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetPJLGNP5rbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 16 replies: 255 checks Off and 1 checks On. Only HW1_0_4formob has these buttons.
        /// </summary>
        public static void SetPort5OnOff(bool enable)
        {
            if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetPort5Onrbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetPort5Offrbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetPort5Onrbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetPort5Offrbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 4 replies: 255 gives Mwd, 1 gives Mwv and 2 gives Both. Only HW1_0_2formob has a
        /// third button for Both, and the other forms check their MWV button for any mode other
        /// than Mwd.
        /// </summary>
        public static void SetMWDMWV(WindDataMode mode)
        {
            if (HW1_0_2formob != null)
            {
                if (mode == WindDataMode.Mwd)
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWDrbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetMWVrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWBrbtn = false;
                }
                else if (mode == WindDataMode.Mwv)
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWDrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWVrbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetMWBrbtn = false;
                }
                else
                {
                    // Reached by WindDataMode.Both or any value other than Mwd and Mwv.
                    HW1_0_2Form._HW1_0_2Form.SetMWDrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWVrbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWBrbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (mode == WindDataMode.Mwd)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWDrbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVrbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWDrbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVrbtn = true;
                }
            }
            else if (HW1_0_2bformob != null)
            {
                if (mode == WindDataMode.Mwd)
                {
                    HW1_0_2bForm._HW1_0_2bForm.SetMWDrbtn = true;
                    HW1_0_2bForm._HW1_0_2bForm.SetMWVrbtn = false;
                    // For HW1_0_2bformob, Mwd also disables the filter settings and any other mode
                    // enables them, with the flag set before the call.
                    HW1_0_2bForm._HW1_0_2bForm.disable_filter_settings = true;                    
                    HW1_0_2bForm._HW1_0_2bForm.disable_all_filter_settings();
                }
                else
                {
                    HW1_0_2bForm._HW1_0_2bForm.SetMWDrbtn = false;
                    HW1_0_2bForm._HW1_0_2bForm.SetMWVrbtn = true;
                    HW1_0_2bForm._HW1_0_2bForm.disable_filter_settings = false;
                    HW1_0_2bForm._HW1_0_2bForm.enable_all_filter_settings();
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (mode == WindDataMode.Mwd)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWDrbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVrbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWDrbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVrbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (mode == WindDataMode.Mwd)
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWDrbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetMWVrbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWDrbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetMWVrbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 19 replies: 255 checks the Y button and 1 the N button. There is no HW1_0_2bformob
        /// branch. Fields 20 to 22 drive ports 2 to 4 the same way.
        /// </summary>
        public static void SetMWVRYP1rbtn(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP1rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP1rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP1rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP1rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP1rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP1rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP1rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP1rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP1rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP1rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP1rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP1rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP1rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP1rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP1rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP1rbtn = true;
                }
            }
        }
        public static void SetMWVRYP2rbtn(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP2rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP2rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP2rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP2rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP2rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP2rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP2rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP2rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP2rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP2rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP2rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP2rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP2rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP2rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP2rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP2rbtn = true;
                }
            }
        }
        public static void SetMWVRYP3rbtn(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP3rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP3rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP3rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP3rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP3rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP3rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP3rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP3rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP3rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP3rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP3rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP3rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP3rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP3rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP3rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP3rbtn = true;
                }
            }
        }
        public static void SetMWVRYP4rbtn(bool enable)
        {
            if (HW1_0_2formob != null)
            {
                if (enable == true)
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP4rbtn = true;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP4rbtn = false;
                }
                else
                {
                    HW1_0_2Form._HW1_0_2Form.SetMWVRYP4rbtn = false;
                    HW1_0_2Form._HW1_0_2Form.SetMWVRNP4rbtn = true;
                }
            }
            else if (HW1_0_2aformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP4rbtn = true;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP4rbtn = false;
                }
                else
                {
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRYP4rbtn = false;
                    HW1_0_2aForm._HW1_0_2aForm.SetMWVRNP4rbtn = true;
                }
            }
            else if (HW1_0_2cformob != null)
            {
                if (enable == true)
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP4rbtn = true;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP4rbtn = false;
                }
                else
                {
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRYP4rbtn = false;
                    HW1_0_2cForm._HW1_0_2cForm.SetMWVRNP4rbtn = true;
                }
            }
            else if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP4rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP4rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP4rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP4rbtn = true;
                }
            }
        }
        /// <summary>
        /// Field 23 replies. Only HW1_0_4formob has these buttons.
        /// </summary>
        public static void SetMWVRYP5rbtn(bool enable)
        {
            if (HW1_0_4formob != null)
            {
                if (enable == true)
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP5rbtn = true;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP5rbtn = false;
                }
                else
                {
                    HW1_0_4Form._HW1_0_4Form.SetMWVRYP5rbtn = false;
                    HW1_0_4Form._HW1_0_4Form.SetMWVRNP5rbtn = true;
                }
            }
        }
        /// <summary>
        /// Turns a rate string from a combo box into the write command for field 18. Text that is
        /// not listed yields "", which SendData keeps off the port.
        /// </summary>
        public static string GetBDP1SendCommand(string value)
        {
            /// 0 is Baudrate 2400, 1 is Baudrate 230400, 2 is Baudrate 115200, 3 is Baudrate 57600, 4 is Baudrate 38400, 5 is Baudrate 19200, 6 is Baudrate 9600, 255 is Baudrate 4800.
            switch (value)
            {
                case "2400":
                    return Send_Command.BAUDRATE_PORT1_2400;
                case "230400":
                    return Send_Command.BAUDRATE_PORT1_230400;
                case "115200":
                    return Send_Command.BAUDRATE_PORT1_115200;
                case "57600":
                    return Send_Command.BAUDRATE_PORT1_57600;
                case "38400":
                    return Send_Command.BAUDRATE_PORT1_38400;
                case "19200":
                    return Send_Command.BAUDRATE_PORT1_19200;
                case "9600":
                    return Send_Command.BAUDRATE_PORT1_9600;
                case "4800":
                    return Send_Command.BAUDRATE_PORT1_4800;
                    
                default:
                    return "";
            }
        }
        /// <summary>
        /// Same as GetBDP1SendCommand, for field 13.
        /// </summary>
        public static string GetBDP2SendCommand(string value)
        {
            /// 0 is Baudrate 2400, 1 is Baudrate 230400, 2 is Baudrate 115200, 3 is Baudrate 57600, 4 is Baudrate 38400, 5 is Baudrate 19200, 6 is Baudrate 9600, 255 is Baudrate 4800.
            switch (value)
            {
                case "2400":
                    return Send_Command.BAUDRATE_PORT2_2400;
                case "230400":
                    return Send_Command.BAUDRATE_PORT2_230400;
                case "115200":
                    return Send_Command.BAUDRATE_PORT2_115200;
                case "57600":
                    return Send_Command.BAUDRATE_PORT2_57600;
                case "38400":
                    return Send_Command.BAUDRATE_PORT2_38400;
                case "19200":
                    return Send_Command.BAUDRATE_PORT2_19200;
                case "9600":
                    return Send_Command.BAUDRATE_PORT2_9600;
                case "4800":
                    return Send_Command.BAUDRATE_PORT2_4800;

                default:
                    return "";
            }
        }
        /// <summary>
        /// Same as GetBDP1SendCommand, for field 14.
        /// </summary>
        public static string GetBDP3SendCommand(string value)
        {
            /// 0 is Baudrate 2400, 1 is Baudrate 230400, 2 is Baudrate 115200, 3 is Baudrate 57600, 4 is Baudrate 38400, 5 is Baudrate 19200, 6 is Baudrate 9600, 255 is Baudrate 4800.
            switch (value)
            {
                case "2400":
                    return Send_Command.BAUDRATE_PORT3_2400;
                case "230400":
                    return Send_Command.BAUDRATE_PORT3_230400;
                case "115200":
                    return Send_Command.BAUDRATE_PORT3_115200;
                case "57600":
                    return Send_Command.BAUDRATE_PORT3_57600;
                case "38400":
                    return Send_Command.BAUDRATE_PORT3_38400;
                case "19200":
                    return Send_Command.BAUDRATE_PORT3_19200;
                case "9600":
                    return Send_Command.BAUDRATE_PORT3_9600;
                case "4800":
                    return Send_Command.BAUDRATE_PORT3_4800;

                default:
                    return "";
            }
        }
        /// <summary>
        /// Same as GetBDP1SendCommand, for field 15.
        /// </summary>
        public static string GetBDP4SendCommand(string value)
        {
            /// 0 is Baudrate 2400, 1 is Baudrate 230400, 2 is Baudrate 115200, 3 is Baudrate 57600, 4 is Baudrate 38400, 5 is Baudrate 19200, 6 is Baudrate 9600, 255 is Baudrate 4800.
            switch (value)
            {
                case "2400":
                    return Send_Command.BAUDRATE_PORT4_2400;
                case "230400":
                    return Send_Command.BAUDRATE_PORT4_230400;
                case "115200":
                    return Send_Command.BAUDRATE_PORT4_115200;
                case "57600":
                    return Send_Command.BAUDRATE_PORT4_57600;
                case "38400":
                    return Send_Command.BAUDRATE_PORT4_38400;
                case "19200":
                    return Send_Command.BAUDRATE_PORT4_19200;
                case "9600":
                    return Send_Command.BAUDRATE_PORT4_9600;
                case "4800":
                    return Send_Command.BAUDRATE_PORT4_4800;

                default:
                    return "";
            }
        }
        /// <summary>
        /// Same shape as the other four, using the field 3 constants.
        /// </summary>
        public static string GetBDP5SendCommand(string value)
        {
            /// 0 is Baudrate 2400, 1 is Baudrate 230400, 255 is Baudrate 115200, 3 is Baudrate 57600, 4 is Baudrate 38400, 5 is Baudrate 19200, 6 is Baudrate 9600, 7 is Baudrate 4800.
            switch (value)
            {
                case "2400":
                    return Send_Command.BAUDRATE_PORT5_2400;
                case "230400":
                    return Send_Command.BAUDRATE_PORT5_230400;
                case "115200":
                    return Send_Command.BAUDRATE_PORT5_115200;
                case "57600":
                    return Send_Command.BAUDRATE_PORT5_57600;
                case "38400":
                    return Send_Command.BAUDRATE_PORT5_38400;
                case "19200":
                    return Send_Command.BAUDRATE_PORT5_19200;
                case "9600":
                    return Send_Command.BAUDRATE_PORT5_9600;
                case "4800":
                    return Send_Command.BAUDRATE_PORT5_4800;

                default:
                    return "";
            }
        }
        /// <summary>
        /// Sentences without their checksum. Each ends in '*' so SendData can append it, except the
        /// FILTER_FIELD prefixes, which callers complete with a value and '*'. The first field
        /// after "$EXCNF" is 0 in setting writes, 1 in READ_EEPROM_CONF and the commands_actions
        /// keys, 2 in the version request, 3 in filter sentences and 255 in RESET_UC.
        /// </summary>
        public static class Send_Command
        {
            // TWC Commands
            public const String READ_EEPROM_CONF = "$EXCNF,1,0,0*";
            /// <summary>
            /// Sent on every tick while the port is open. The parse accepts a reply to it only when
            /// the reply carries four comma fields.
            /// </summary>
            public const String READ_HW_SW_V = "$EXCNF,2,0,0*";
            public const String RESET_UC = "$EXCNF,255,0,0*";

            /// <summary>
            /// Field 3 codes. No constant uses code 2.
            /// </summary>
            public const String BAUDRATE_PORT5_2400 = "$EXCNF,0,3,0*";
            public const String BAUDRATE_PORT5_230400 = "$EXCNF,0,3,1*";
            public const String BAUDRATE_PORT5_57600 = "$EXCNF,0,3,3*";
            public const String BAUDRATE_PORT5_38400 = "$EXCNF,0,3,4*";
            public const String BAUDRATE_PORT5_19200 = "$EXCNF,0,3,5*";
            public const String BAUDRATE_PORT5_9600 = "$EXCNF,0,3,6*";
            public const String BAUDRATE_PORT5_4800 = "$EXCNF,0,3,7*";
            public const String BAUDRATE_PORT5_115200 = "$EXCNF,0,3,255*";

            /// <summary>
            /// Field 4. commands_actions maps the same codes in replies to Mwd, Mwv and Both.
            /// </summary>
            public const String TRUE_MWD = "$EXCNF,0,4,255*";
            public const String TRUE_MWV = "$EXCNF,0,4,1*";
            public const String TRUE_MWB = "$EXCNF,0,4,2*";

            public const String CHECKSUM_INPUT_ENABLED = "$EXCNF,0,5,255*";
            public const String CHECKSUM_INPUT_DISABLED = "$EXCNF,0,5,1*";
            public const String NMEA_OUTPUT_WIXXX = "$EXCNF,0,6,255*";
            public const String NMEA_OUTPUT_IIXXX = "$EXCNF,0,6,1*";
            public const String DATA_VAL_ENABLED = "$EXCNF,0,7,255*";
            public const String DATA_VAL_DISABLED = "$EXCNF,0,7,1*";
            public const String CHECKSUM_OUTPUT_ENABLED = "$EXCNF,0,8,255*";
            public const String CHECKSUM_OUTPUT_DISABLED = "$EXCNF,0,8,1*";
            public const String PJLG_PORT1_ENABLED = "$EXCNF,0,9,255*";
            public const String PJLG_PORT1_DISABLED = "$EXCNF,0,9,1*";
            public const String PJLG_PORT2_ENABLED = "$EXCNF,0,10,255*";
            public const String PJLG_PORT2_DISABLED = "$EXCNF,0,10,1*";
            public const String PJLG_PORT3_ENABLED = "$EXCNF,0,11,255*";
            public const String PJLG_PORT3_DISABLED = "$EXCNF,0,11,1*";
            public const String PJLG_PORT4_ENABLED = "$EXCNF,0,12,255*";
            public const String PJLG_PORT4_DISABLED = "$EXCNF,0,12,1*";

            /// <summary>
            /// The GetBDP methods choose among these by rate string. The commands_actions keys for
            /// the same fields use the same codes, with 1 in place of 0 as the first field.
            /// </summary>
            public const String BAUDRATE_PORT2_2400 = "$EXCNF,0,13,0*";
            public const String BAUDRATE_PORT2_230400 = "$EXCNF,0,13,1*";
            public const String BAUDRATE_PORT2_115200 = "$EXCNF,0,13,2*";
            public const String BAUDRATE_PORT2_57600 = "$EXCNF,0,13,3*";
            public const String BAUDRATE_PORT2_38400 = "$EXCNF,0,13,4*";
            public const String BAUDRATE_PORT2_19200 = "$EXCNF,0,13,5*";
            public const String BAUDRATE_PORT2_9600 = "$EXCNF,0,13,6*";
            public const String BAUDRATE_PORT2_4800 = "$EXCNF,0,13,255*";
            public const String BAUDRATE_PORT3_2400 = "$EXCNF,0,14,0*";
            public const String BAUDRATE_PORT3_230400 = "$EXCNF,0,14,1*";
            public const String BAUDRATE_PORT3_115200 = "$EXCNF,0,14,2*";
            public const String BAUDRATE_PORT3_57600 = "$EXCNF,0,14,3*";
            public const String BAUDRATE_PORT3_38400 = "$EXCNF,0,14,4*";
            public const String BAUDRATE_PORT3_19200 = "$EXCNF,0,14,5*";
            public const String BAUDRATE_PORT3_9600 = "$EXCNF,0,14,6*";
            public const String BAUDRATE_PORT3_4800 = "$EXCNF,0,14,255*";
            public const String BAUDRATE_PORT4_2400 = "$EXCNF,0,15,0*";
            public const String BAUDRATE_PORT4_230400 = "$EXCNF,0,15,1*";
            public const String BAUDRATE_PORT4_115200 = "$EXCNF,0,15,2*";
            public const String BAUDRATE_PORT4_57600 = "$EXCNF,0,15,3*";
            public const String BAUDRATE_PORT4_38400 = "$EXCNF,0,15,4*";
            public const String BAUDRATE_PORT4_19200 = "$EXCNF,0,15,5*";
            public const String BAUDRATE_PORT4_9600 = "$EXCNF,0,15,6*";
            public const String BAUDRATE_PORT4_4800 = "$EXCNF,0,15,255*";
            /// <summary>
            /// Field 16: a reply of 255 also checks the Off button, through SetPort5OnOff(false).
            /// </summary>
            public const String PORT5_OFF = "$EXCNF,0,16,255*";
            public const String PORT5_ON = "$EXCNF,0,16,1*";
            public const String PJLG_PORT5_ENABLED = "$EXCNF,0,17,255*";
            public const String PJLG_PORT5_DISABLED = "$EXCNF,0,17,1*";
            public const String BAUDRATE_PORT1_2400 = "$EXCNF,0,18,0*";
            public const String BAUDRATE_PORT1_230400 = "$EXCNF,0,18,1*";
            public const String BAUDRATE_PORT1_115200 = "$EXCNF,0,18,2*";
            public const String BAUDRATE_PORT1_57600 = "$EXCNF,0,18,3*";
            public const String BAUDRATE_PORT1_38400 = "$EXCNF,0,18,4*";
            public const String BAUDRATE_PORT1_19200 = "$EXCNF,0,18,5*";
            public const String BAUDRATE_PORT1_9600 = "$EXCNF,0,18,6*";
            public const String BAUDRATE_PORT1_4800 = "$EXCNF,0,18,255*";
            /// <summary>
            /// Fields 19 to 23 use 255 for ENABLED, and a reply of 255 for these fields checks the
            /// Y button.
            /// </summary>
            public const String MWV_PORT1_ENABLED = "$EXCNF,0,19,255*";
            public const String MWV_PORT1_DISABLED = "$EXCNF,0,19,1*";
            public const String MWV_PORT2_ENABLED = "$EXCNF,0,20,255*";
            public const String MWV_PORT2_DISABLED = "$EXCNF,0,20,1*";
            public const String MWV_PORT3_ENABLED = "$EXCNF,0,21,255*";
            public const String MWV_PORT3_DISABLED = "$EXCNF,0,21,1*";
            public const String MWV_PORT4_ENABLED = "$EXCNF,0,22,255*";
            public const String MWV_PORT4_DISABLED = "$EXCNF,0,22,1*";
            public const String MWV_PORT5_ENABLED = "$EXCNF,0,23,255*";
            public const String MWV_PORT5_DISABLED = "$EXCNF,0,23,1*";

            /// <summary>
            /// Prefixes without a value or '*'. A caller has to append both before SendData, as
            /// clear does.
            /// </summary>
            public const String FILTER_FIELD_1 = "$EXCNF,3,1,";
            public const String FILTER_FIELD_2 = "$EXCNF,3,2,";
            public const String FILTER_FIELD_3 = "$EXCNF,3,3,";
            public const String FILTER_FIELD_4 = "$EXCNF,3,4,";
            public const String FILTER_FIELD_5 = "$EXCNF,3,5,";
            public const String FILTER_FIELD_6 = "$EXCNF,3,6,";
            public const String FILTER_FIELD_7 = "$EXCNF,3,7,";
            public const String FILTER_FIELD_8 = "$EXCNF,3,8,";
            public const String FILTER_FIELD_9 = "$EXCNF,3,9,";
            public const String FILTER_FIELD_10 = "$EXCNF,3,10,";
            public const String FILTER_FIELD_11 = "$EXCNF,3,11,";
            public const String FILTER_FIELD_12 = "$EXCNF,3,12,";
            public const String FILTER_FIELD_13 = "$EXCNF,3,13,";
            public const String FILTER_FIELD_14 = "$EXCNF,3,14,";
            public const String FILTER_FIELD_15 = "$EXCNF,3,15,";
        }
        /// <summary>
        /// This delegate function is used for data received.
        /// </summary>
        internal delegate void SerialDataReceivedEventHandlerDelegate(
            object sender, SerialDataReceivedEventArgs e);
        /// <summary>
        /// Callback without parameters invoked on the UI thread.
        /// </summary>
        private delegate void SetBaudRateCallbackVoid();
        /// <summary>
        /// Callback with a text parameter invoked on the UI thread.
        /// </summary>
        private delegate void SetDataCallback(string text);

        /// <summary>
        /// Maps each exact reply sentence, without its checksum, to the control update it causes.
        /// received_action looks a line up only after its checksum matches. A key has to match
        /// character for character, so "$EXCNF,1,4,01*" finds no entry. Keys use 1 as the first
        /// field, the same as READ_EEPROM_CONF.
        /// </summary>
        public static System.Collections.Generic.Dictionary<string, Action> commands_actions = new System.Collections.Generic.Dictionary<string, Action>
        {
            {"$EXCNF,1,3,0*", () => { SetBRP5("2400"); } },
            {"$EXCNF,1,3,1*", () => { SetBRP5("230400"); } },
            {"$EXCNF,1,3,3*", () => { SetBRP5("57600"); } },
            {"$EXCNF,1,3,4*", () => { SetBRP5("38400"); } },
            {"$EXCNF,1,3,5*", () => { SetBRP5("19200"); } },
            {"$EXCNF,1,3,6*", () => { SetBRP5("9600"); } },
            {"$EXCNF,1,3,7*", () => { SetBRP5("4800"); } },
            {"$EXCNF,1,3,255*", () => { SetBRP5("115200"); } },

            {"$EXCNF,1,4,255*", () => { SetMWDMWV(WindDataMode.Mwd); } },
            {"$EXCNF,1,4,1*", () => { SetMWDMWV(WindDataMode.Mwv); } },
            {"$EXCNF,1,4,2*", () => { SetMWDMWV(WindDataMode.Both); } },

            {"$EXCNF,1,5,255*", () => { SetCRCIYCRCIN(true); } },
            {"$EXCNF,1,5,1*", () => { SetCRCIYCRCIN(false); } },
            {"$EXCNF,1,6,255*", () => { SetNMEAWINMEAII(true); } },
            {"$EXCNF,1,6,1*", () => { SetNMEAWINMEAII(false); } },
            {"$EXCNF,1,7,255*", () => { SetDVYDVN(true); } },
            {"$EXCNF,1,7,1*", () => { SetDVYDVN(false); } },
            {"$EXCNF,1,8,255*", () => { SetCRCOYCRCON(true); } },
            {"$EXCNF,1,8,1*", () => { SetCRCOYCRCON(false); } },

            {"$EXCNF,1,9,255*", () => { SetPJLGNP1PJLGYP1(false); } },
            {"$EXCNF,1,9,1*", () => { SetPJLGNP1PJLGYP1(true); } },
            {"$EXCNF,1,10,255*", () => { SetPJLGNP2PJLGYP2(false); } },
            {"$EXCNF,1,10,1*", () => { SetPJLGNP2PJLGYP2(true); } },
            {"$EXCNF,1,11,255*", () => { SetPJLGNP3PJLGYP3(false); } },
            {"$EXCNF,1,11,1*", () => { SetPJLGNP3PJLGYP3(true); } },
            {"$EXCNF,1,12,255*", () => { SetPJLGNP4PJLGYP4(false); } },
            {"$EXCNF,1,12,1*", () => { SetPJLGNP4PJLGYP4(true); } },

            {"$EXCNF,1,13,0*", () => { SetBRP2("2400"); } },
            {"$EXCNF,1,13,1*", () => { SetBRP2("230400"); } },
            {"$EXCNF,1,13,2*", () => { SetBRP2("115200"); } },
            {"$EXCNF,1,13,3*", () => { SetBRP2("57600"); } },
            {"$EXCNF,1,13,4*", () => { SetBRP2("38400"); } },
            {"$EXCNF,1,13,5*", () => { SetBRP2("19200"); } },
            {"$EXCNF,1,13,6*", () => { SetBRP2("9600"); } },
            {"$EXCNF,1,13,255*", () => { SetBRP2("4800"); } },

            {"$EXCNF,1,14,0*", () => { SetBRP3("2400"); } },
            {"$EXCNF,1,14,1*", () => { SetBRP3("230400"); } },
            {"$EXCNF,1,14,2*", () => { SetBRP3("115200"); } },
            {"$EXCNF,1,14,3*", () => { SetBRP3("57600"); } },
            {"$EXCNF,1,14,4*", () => { SetBRP3("38400"); } },
            {"$EXCNF,1,14,5*", () => { SetBRP3("19200"); } },
            {"$EXCNF,1,14,6*", () => { SetBRP3("9600"); } },
            {"$EXCNF,1,14,255*", () => { SetBRP3("4800"); } },

            {"$EXCNF,1,15,0*", () => { SetBRP4("2400"); } },
            {"$EXCNF,1,15,1*", () => { SetBRP4("230400"); } },
            {"$EXCNF,1,15,2*", () => { SetBRP4("115200"); } },
            {"$EXCNF,1,15,3*", () => { SetBRP4("57600"); } },
            {"$EXCNF,1,15,4*", () => { SetBRP4("38400"); } },
            {"$EXCNF,1,15,5*", () => { SetBRP4("19200"); } },
            {"$EXCNF,1,15,6*", () => { SetBRP4("9600"); } },
            {"$EXCNF,1,15,255*", () => { SetBRP4("4800"); } },           
            {"$EXCNF,1,16,255*", () => { SetPort5OnOff(false); } },
            {"$EXCNF,1,16,1*", () => { SetPort5OnOff(true); } },
            {"$EXCNF,1,17,255*", () => { SetPJLGNP5PJLGYP5(false); } },
            {"$EXCNF,1,17,1*", () => { SetPJLGNP5PJLGYP5(true); } },

            {"$EXCNF,1,18,0*", () => { SetBRP1("2400"); } },
            {"$EXCNF,1,18,1*", () => { SetBRP1("230400"); } },
            {"$EXCNF,1,18,2*", () => { SetBRP1("115200"); } },
            {"$EXCNF,1,18,3*", () => { SetBRP1("57600"); } },
            {"$EXCNF,1,18,4*", () => { SetBRP1("38400"); } },
            {"$EXCNF,1,18,5*", () => { SetBRP1("19200"); } },
            {"$EXCNF,1,18,6*", () => { SetBRP1("9600"); } },
            {"$EXCNF,1,18,255*", () => { SetBRP1("4800"); } },
            {"$EXCNF,1,19,255*", () => { SetMWVRYP1rbtn(true); } },
            {"$EXCNF,1,19,1*", () => { SetMWVRYP1rbtn(false); } },

            {"$EXCNF,1,20,255*", () => { SetMWVRYP2rbtn(true); } },
            {"$EXCNF,1,20,1*", () => { SetMWVRYP2rbtn(false); } },
            {"$EXCNF,1,21,255*", () => { SetMWVRYP3rbtn(true); } },
            {"$EXCNF,1,21,1*", () => { SetMWVRYP3rbtn(false); } },
            {"$EXCNF,1,22,255*", () => { SetMWVRYP4rbtn(true); } },
            {"$EXCNF,1,22,1*", () => { SetMWVRYP4rbtn(false); } },
            {"$EXCNF,1,23,255*", () => { SetMWVRYP5rbtn(true); } },
            {"$EXCNF,1,23,1*", () => { SetMWVRYP5rbtn(false); } },     
        };
    }
}

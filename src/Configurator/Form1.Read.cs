/*
 * Reads a configuration device's settings record by record and shows each reply on the form; it
 * also connects to the device and writes owner-notification and iButton rows back.
 * read_from_device runs the read_* helpers in a fixed order. Each helper builds one request and
 * passes it to sendReadCommand, which adds a checksum and line end, sends it over the serial port
 * or the GPRS stream, and waits on ev. process_message runs on the UI thread, picks the show_*
 * routine by reply prefix, sets readDeviceResult and signals ev. The serial receive handlers
 * append incoming text to serial_port_result and restart replyTimer on every chunk.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using ComCommunicator;

namespace Configurator
{
    public partial class Form1 : Form
    {
        #region показ полученных данных на форме

        /// <summary>
        /// Id is a zero-based row index used for both grids, and that row must already exist, or
        /// the row indexer throws. The row number shown is Id+1. Bit k of sms_notiffs drives the
        /// k-th check box. For example, sms_notiffs = 5 (binary 101) checks columns 87 and 89 and
        /// clears the rest.
        /// </summary>
        private void show_owner_notifs(string message)
        {
            Encoders.Multizone_HW1.OwnerNotiffs data = new Encoders.Multizone_HW1.OwnerNotiffs(message);
            int num = data.Id;
            int notiff = data.sms_notiffs;
            dataGridView14.Rows[num].Cells["sms_owner_number"].Value = (num+1);
            // (int)Math.Pow(2, k) is the mask 1<<k. The AND is nonzero only when that bit is set,
            // and Convert.ToBoolean maps nonzero to true.
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn87"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 0));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn88"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 1));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn89"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 2));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn90"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 3));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn91"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 4));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn92"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 5));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn93"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 6));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn94"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 7));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn95"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 8));
            dataGridView14.Rows[num].Cells["dataGridViewCheckBoxColumn96"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 9));
            // Bit 10 is the eleventh and last flag, so only the low 11 bits of the value are
            // shown.
            dataGridView14.Rows[num].Cells["smsUnknownNotiffs"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 10));

            // call_notiffs uses the same 11-bit layout, written to the same row index of
            // dataGridView5.
            notiff = data.call_notiffs;
            dataGridView5.Rows[num].Cells["dtmf_owner_number"].Value = (num+1);
            dataGridView5.Rows[num].Cells["dtmf_1"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 0));
            dataGridView5.Rows[num].Cells["dtmf_2"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 1));
            dataGridView5.Rows[num].Cells["dtmf_3"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 2));
            dataGridView5.Rows[num].Cells["dtmf_4"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 3));
            dataGridView5.Rows[num].Cells["dtmf_5"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 4));
            dataGridView5.Rows[num].Cells["dtmf_6"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 5));
            dataGridView5.Rows[num].Cells["dtmf_7"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 6));
            dataGridView5.Rows[num].Cells["dtmf_8"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 7));
            dataGridView5.Rows[num].Cells["dtmf_9"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 8));
            dataGridView5.Rows[num].Cells["dtmf_10"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 9));
            dataGridView5.Rows[num].Cells["dtmf_11"].Value = Convert.ToBoolean(notiff & (int)Math.Pow(2, 10));
        }

        /// <summary>
        /// Fills the controls for the single "others" record. IgnoreTime, OnGuardDelayTime,
        /// SMS_TO_BE_SEND, CALLS_TO_BE_MADE and CALL_TIME are form members rather than controls, so
        /// other code sees these values.
        /// </summary>
        private void show_others(string message)
        {
            Encoders.Multizone_HW1.Others data = new Encoders.Multizone_HW1.Others(message);
            txbMoneyPhone.Text = data.money_phone;
            mtbPinCode.Text = data.pin_code;
            chbMoneyCheckIsOn.Checked = data.moneyCheckIsOn;
            mtbMoneyTreshold.Text = data.moneyTreshold.ToString();
            IgnoreTime = data.ignore_time;
            OnGuardDelayTime = data.on_guard_delay;
            txtAP_name.Text = data.AP_name;

            // The version text is built as MAJOR.MINOR.BUILD_SWType. For example, 3, 1, 7 and type
            // "A" give "3.1.7_A".
            int packedVersion = data.VERSION_MAJOR;
            txbProgramVersion.Text = packedVersion.ToString() + ".";
            packedVersion = data.VERSION_MINOR;
            txbProgramVersion.Text += packedVersion.ToString() + ".";
            packedVersion = data.VERSION_BUILD;
            txbProgramVersion.Text += packedVersion.ToString();
            txbProgramVersion.Text += "_";
            txbProgramVersion.Text += data.SWType;

            SMS_TO_BE_SEND = data.sms_to_be_send;
            CALLS_TO_BE_MADE = data.calls_to_be_made.ToString();
            CALL_TIME = data.call_time;
            // The "00000" format pads to five digits, so only a zero counter gives exactly
            // "00000". For example, 12 becomes "00012" and raises the warning.
            txtWDTCounter.Text = data.WATCHDOG_COUNTER.ToString("00000");
            if (txtWDTCounter.Text != "00000")
                MessageBox.Show("Есть сработки вотчдога " + txtWDTCounter.Text, "Multizone III", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Decodes a sign-magnitude byte: bit 7 is the sign and bits 0–6 are the magnitude. 0x85
        /// gives -5, 0x05 gives 5, and 0x80 gives 0. Bits above bit 7 are ignored.
        /// </summary>
        private int unpackTempValue(int packedValue)
        {
            int temp = 0;
            if ((packedValue & 0x80) == 0x80)
            {
                temp = packedValue & 0x7F;
                temp *= (-1);
            }
            else
            {
                temp = (packedValue & 0x7F);
            }
            return temp;
        }

        /// <summary>
        /// Id 0 gets the low-temperature label and any other Id gets the high-temperature label.
        /// The read loop requests two temperature records. Group and voice-message bytes are turned
        /// into display values by the encoder helpers, and the other fields are stored as they are.
        /// </summary>
        private void show_temp_data(string message)
        {
            Encoders.Multizone_HW1.TempZone data = new Encoders.Multizone_HW1.TempZone(message);
            int num = data.Id;
            dataGridView8.Rows[num].Cells["temp_number"].Value = (num + 1);
            if (num == 0)
            {
                dataGridView8.Rows[num].Cells["temp_name"].Value = "LowTemp";
                dataGridView8.Rows[num].Cells["temp_text"].Value = "Низкая температура";
            }
            else
            {
                dataGridView8.Rows[num].Cells["temp_name"].Value = "HighTemp";
                dataGridView8.Rows[num].Cells["temp_text"].Value = "Высокая температура";
            }
            dataGridView8.Rows[num].Cells["temp_state"].Value = data.on_guard;
            dataGridView8.Rows[num].Cells["temp_treshold"].Value = data.treshold;
            dataGridView8.Rows[num].Cells["temp_call_time"].Value = data.call;
            dataGridView8.Rows[num].Cells["temp_sms"].Value = data.sms;
            dataGridView8.Rows[num].Cells["temp_on_guard"].Value = data.on_guard_monitor;
            dataGridView8.Rows[num].Cells["temp_off_guard"].Value = data.off_guard_monitor;
            dataGridView8.Rows[num].Cells["temp_should_be_closed"].Value = data.should_be_closed;
            dataGridView8.Rows[num].Cells["temp_filter_time"].Value = data.filter_time;
            dataGridView8.Rows[num].Cells["temp_filter_units"].Value = data.filter_units;
            dataGridView8.Rows[num].Cells["temp_ignore_on"].Value = data.ignore_time_is_on;
            dataGridView8.Rows[num].Cells["temp_curr"].Value = data.curr_temp;
            dataGridView8.Rows[num].Cells["TempGroup"].Value = Encoders.Multizone_HW1.GetGroupsStringFromByte(data.groups_no);
            dataGridView8.Rows[num].Cells["temp_voice_message"].Value = Encoders.Multizone_HW1.GetVoiceMsgFromByte(data.voice_msg);
            dataGridView8.Rows[num].Cells["temp_activation"].Value = data.treshold_act;
        }

        /// <summary>
        /// Same layout as show_temp_data for the two signal records: Id 0 is labelled low signal
        /// and any other Id is labelled signal loss.
        /// </summary>
        private void show_signals(string message)
        {
            Encoders.Multizone_HW1.SignalZone data = new Encoders.Multizone_HW1.SignalZone(message);
            int num = data.Id;
            dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn8"].Value = (num + 1);
            if (num == 0)
            {
                dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn9"].Value = "LowSignal";
                dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn15"].Value = "Слабый сигнал";
            }
            else
            {
                dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn9"].Value = "NoSignal";
                dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn15"].Value = "Было пропадание сигнала";
            }
            dataGridView6.Rows[num].Cells["dataGridViewCheckBoxColumn7"].Value = data.on_guard;
            dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn10"].Value = data.treshold;
            dataGridView6.Rows[num].Cells["dataGridViewComboBoxColumn3"].Value = data.call;
            dataGridView6.Rows[num].Cells["dataGridViewCheckBoxColumn8"].Value = data.sms;
            dataGridView6.Rows[num].Cells["dataGridViewCheckBoxColumn9"].Value = data.on_guard_monitor;
            dataGridView6.Rows[num].Cells["dataGridViewCheckBoxColumn10"].Value = data.off_guard_monitor;
            dataGridView6.Rows[num].Cells["dataGridViewCheckBoxColumn11"].Value = data.should_be_closed;
            dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn11"].Value = data.filter_time;
            dataGridView6.Rows[num].Cells["dataGridViewComboBoxColumn4"].Value = data.filter_units;
            dataGridView6.Rows[num].Cells["sig_ignore_on"].Value = data.ignore_time_is_on;
            dataGridView6.Rows[num].Cells["dataGridViewTextBoxColumn14"].Value = data.curr_signal;
            dataGridView6.Rows[num].Cells["SigGroup"].Value = Encoders.Multizone_HW1.GetGroupsStringFromByte(data.groups_no);
            dataGridView6.Rows[num].Cells["sig_voice_message"].Value = Encoders.Multizone_HW1.GetVoiceMsgFromByte(data.voice_msg);
        }

        #endregion

        //*******************************//
        //метод обработки полученых данных//
        //*******************************//

        private void process_message(string curr_str)
        {
            // Invoke runs the call on the UI thread and blocks the caller until it finishes. Both
            // the serial path and the GPRS path in sendReadCommand can therefore call this method
            // from a worker thread.
            if (this.InvokeRequired)
            {
                string_delegate del = new string_delegate(process_message);
                Invoke(del, curr_str);
            }
            else
            {
                // The result is cleared first, so a reply with no known prefix counts as a failed
                // attempt and sendReadCommand sends again.
                readDeviceResult = false;
                if (curr_str.StartsWith(Encoders.Multizone_HW1.Owner.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.WiredZone.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.ADCZone.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.Exit.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.OwnerNotiffs.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.Others.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.SignalZone.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.TempZone.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.RadioZone.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.PowerZone.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.IButton.Filter) ||
                  curr_str.StartsWith(Encoders.Multizone_HW1.Brelok.Filter) ||
                  curr_str.StartsWith("DONE!"))
                {
                    // Each accepted reply, "DONE!" included, moves the bar by one. Going past the
                    // bar's Maximum makes the Value setter throw.
                    progressBar1.Value += 1;
                    // Each prefix is tested on its own rather than with else-if. If one filter
                    // were a prefix of another, both show routines would run for the same reply.
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.Owner.Filter))
                        show_owner_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.WiredZone.Filter))
                        show_zone_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.ADCZone.Filter))
                        show_adc_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.Exit.Filter))
                        show_exit_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.OwnerNotiffs.Filter))
                        show_owner_notifs(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.Others.Filter))
                        show_others(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.SignalZone.Filter))
                        show_signals(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.TempZone.Filter))
                        show_temp_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.RadioZone.Filter))
                        show_wireless_zone_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.IButton.Filter))
                        show_iButton_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.PowerZone.Filter))
                        show_power_data(curr_str);
                    if (curr_str.StartsWith(Encoders.Multizone_HW1.Brelok.Filter))
                        show_brelok_data(curr_str);
                    // Set only after the matching show routine returns. If that routine throws,
                    // the exception leaves before ev.Set below.
                    readDeviceResult = true;
                }
                // Signalled for every reply, recognised or not, so the waiting sender can check
                // readDeviceResult and retry instead of waiting out its 6 s timeout.
                ev.Set();
            }
        }

        /// <summary>
        /// CRC-16 with polynomial 0x1021, initial value 0xFFFF, most significant bit first. It
        /// starts at character index 3 and returns the value as five decimal digits. For example,
        /// 0x1234 becomes "04660".
        /// </summary>
        private string Crc16(string message)
        {
            UInt16 crc = 0xFFFF;
            UInt16 polynom = 0x1021;

            for (int pos = 3; pos < message.Length; pos++)
            {
                // The cast to UInt16 keeps only the low byte of each character in the high half.
                // Characters above 0xFF lose their upper bits.
                crc ^= (UInt16)(message[pos] << 8);
                for (int i = 8; i != 0; i--)
                {
                    if ((crc & 0x8000) != 0)
                        crc = (UInt16)((crc << 1) ^ polynom);
                    else
                        crc = (UInt16)(crc << 1);
                }
            }
            return crc.ToString("00000");
        }

        private bool sendReadCommand(string command,SerialPort sp)
        {
            // Frame layout is the command, the separator, a five-digit decimal CRC of the command
            // from index 3, then the line end.
            command += Encoders.Multizone_HW1.CheckSumSeparator + CheckSumCalculator.GetCRC16(command, 3).ToString("00000");
            command += Encoders.Multizone_HW1.NewLine;
            ev.Set();
            ev.WaitOne();
            readDeviceResult = false;
            // i counts attempts. The first send (i = 0) adds no error, and each resend adds one to
            // WritingErrors. At i = 10 the method gives up, so at most ten sends are made, and
            // stopCommunicating ends the loop before the next send.
            int i = -1;
            do
            {
                i++;
                if (i > 0)
                    WritingErrors++;
                if (i >= 10 || stopCommunicating == true)
                    return false;
                if (!GPRS_connected)
                {
                    // Stale input and output are dropped before each send. The 100 ms pause comes
                    // before writing, then the method waits up to 6 s for process_message, fed by
                    // the receive handlers, to signal ev. On timeout readDeviceResult is still
                    // false, so the loop sends again.
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                    System.Threading.Thread.Sleep(100);
                    sp.Write(command);
                    ev.WaitOne(6000, false);
                }
                else
                {
                    // In GPRS mode the reply is read straight from the stream, packet by packet
                    // until its line end, and it is limited to 1024 bytes.
                    byte[] readBuffer = new byte[1024];
                    byte[] writeBuffer = System.Text.Encoding.ASCII.GetBytes(command);
                    stream.Write(writeBuffer, 0, writeBuffer.Length);
                    int count = 0, read;
                    do
                    {
                        // Each read appends at count. The loop ends when the stream returns 0, the
                        // buffer fills, or the last byte received is '\n'.
                        read = stream.Read(readBuffer, count, readBuffer.Length - count);
                        count += read;
                    } while (read > 0 && count < readBuffer.Length && readBuffer[count - 1] != '\n');
                    // The whole 1024-byte buffer is decoded, so any unused space after count
                    // appears as NUL characters after the reply text. Prefix matching in
                    // process_message is not affected.
                    string answer = System.Text.Encoding.ASCII.GetString(readBuffer);
                    // Called on this thread. process_message marshals to the UI thread and sets
                    // readDeviceResult before the loop condition is checked.
                    process_message(answer);
                }
            } while (readDeviceResult == false);
            return true;
        }

        /// <summary>
        /// Requests one owner record by its 1-based position. It returns false only when
        /// sendReadCommand runs out of attempts or stopCommunicating is set. The other read_*
        /// helpers follow the same pattern.
        /// </summary>
        bool read_owner(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.Owner.RequestOwner(start_pos);
            return sendReadCommand(com, sp);
        }

        bool read_owner_notiffs(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.OwnerNotiffs.RequestOwnerNotiffs(start_pos);
            return sendReadCommand(com, sp);
        }

        bool read_zone(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.WiredZone.RequestZone(start_pos);
            return sendReadCommand(com, sp);
        }

        bool read_wireless_zone(int start_pos,SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.RadioZone.RequestZone(start_pos);
            return sendReadCommand(com, sp);
        }

        bool read_adc(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.ADCZone.RequestADCZone(start_pos);
            return sendReadCommand(com, sp);
        }

        bool read_exit(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.Exit.RequestExit(start_pos);
            return sendReadCommand(com, sp);
        }
        /// <summary>
        /// The "others" record is requested without a position because it holds a single set of
        /// settings.
        /// </summary>
        bool read_others(SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.Others.RequestOthers();
            return sendReadCommand(com, sp);
        }
        bool read_signal(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.SignalZone.RequestSignalZone(start_pos);
            return sendReadCommand(com, sp);
        }
        bool read_temp(int start_pos,SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.TempZone.RequestTempZone(start_pos);
            return sendReadCommand(com,sp);
        }
        bool read_buttons(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.IButton.RequestIButton(start_pos);
            return sendReadCommand(com,sp);
        }

        bool read_power(int start_pos, SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.PowerZone.Request(start_pos);
            return sendReadCommand(com, sp);
        }

        bool read_brelok(SerialPort sp)
        {
            string com = Encoders.Multizone_HW1.Brelok.Request();
            return sendReadCommand(com,sp);
        }

        /// <summary>
        /// Reads in a fixed order: 10 owners, 20 iButtons, 4 wired zones, 12 wireless zones, 2 ADC,
        /// 4 power, 2 temperature, 2 signal, 4 exits, 10 notification rows, then the "others" and
        /// brelok records, 72 requests in all. The first failed request throws, skips the rest and
        /// shows "Ошибка чтения".
        /// </summary>
        void read_from_device()
        {
            Exception ex = new Exception("Ошибка чтения");
            // In GPRS mode this port is created but never opened. sendReadCommand uses the stream
            // in that case and does not touch sp.
            SerialPort sp = new SerialPort();

            if (!GPRS_connected)
                sp.PortName = com_port;

            try
            {
                if (!GPRS_connected)
                {
                    // If serialPort1 is closed, a new port copies its parity, baud rate, handshake
                    // and line end, and gets its receive and error handlers and a 5 s read
                    // timeout. If serialPort1 is already open, it is used directly.
                    if (serialPort1.IsOpen == false)
                    {
                        sp.Parity = serialPort1.Parity;
                        sp.BaudRate = serialPort1.BaudRate;
                        sp.Handshake = serialPort1.Handshake;
                        sp.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived_1);
                        sp.ErrorReceived += new SerialErrorReceivedEventHandler(serialPort1_ErrorReceived);
                        sp.NewLine = serialPort1.NewLine;
                        sp.ReadTimeout = 5000;
                        sp.Open();
                    }
                    else
                    {
                        sp = serialPort1;
                    }
                }

                for (int i = 1; i < 11; i++)
                    if (read_owner(i, sp) == false)
                        throw ex;

                for (int i = 1; i < 21; i++)
                    if (read_buttons(i, sp) == false)
                        throw ex;       
            
               for (int i = 1; i < 5; i++)
                    if (read_zone(i, sp) == false)
                        throw ex;

                for (int i = 1; i < 13; i++)
                    if (read_wireless_zone(i, sp) == false)
                        throw ex;

                for (int i = 1; i < 3; i++)
                    if (read_adc(i, sp) == false)
                        throw ex;

                for (int i = 1; i < 5; i++)
                    if (read_power(i, sp) == false)
                        throw ex;
          

                for (int i = 1; i < 3; i++)
                    if (read_temp(i, sp) == false)
                        throw ex;
                for (int i = 1; i < 3; i++)
                    if (read_signal(i,sp) == false)
                        throw ex;
                for (int i = 1; i < 5; i++)
                    if (read_exit(i, sp) == false)
                        throw ex;

                for (int i = 1; i < 11; i++)
                    if (read_owner_notiffs(i, sp) == false)
                        throw ex;

                if (read_others(sp) == false)
                    throw ex;

                if (read_brelok(sp) == false)
                    throw ex;
              }

            catch (Exception err)
            {              
                // Every exception, including one from sp.Open, ends up here as a message box, and
                // the method then returns normally.
                MessageBox.Show(err.Message);                
            }
            finally
            {
                // Only the port opened here is closed, also when the read was stopped or the
                // thread aborted. serialPort1 is left open when it was borrowed.
                if (!serialPort1.IsOpen)
                    sp.Close();
            }
        }

        /// <summary>
        /// Each chunk stops replyTimer, appends the available text and restarts the timer, so the
        /// timer measures the silence since the last chunk. It runs on the serial port's event
        /// thread, and stop_timer and start_timer marshal to the UI thread.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            stop_timer();
            serial_port_result += ((SerialPort)(sender)).ReadExisting();
            start_timer();
        }

        void button1_Click(object sender, EventArgs e)
        {
            // Sums the per-section request counts and passes the total to set_progress_bar_value
            // before the read starts. process_message adds one for each accepted reply.
            set_progress_bar_value(owner_num_sms + zone_num_sms + adc_num_sms + 
                exit_num_sms + owner_num_notiffs + others_num_sms + signal_num_sms + 
                temp_num_sms + wireless_num_sms + brelok_num_sms + buttons_num_sms + power_num_sms);
            read_data();
        }

        //************************************************/
        //методы работы с потоком данных от устройства:///
        //************************************************/

        void stop_timer()
        {
            // Invoke is synchronous, so the receive handler waits until the timer has actually
            // stopped before it appends data.
            if (InvokeRequired)
            {
                empty_delegate del = new empty_delegate(stop_timer);
                Invoke(del);
            }
            else
            {
                //прекращаем ждать данных
                replyTimer.Stop();
            }
        }

        void start_timer()
        {
            if (InvokeRequired)
            {
                empty_delegate del = new empty_delegate(start_timer);
                Invoke(del);
            }
            else
            {
                replyTimer.Start();
            }
        }

        /// <summary>
        /// Reads serialPort1 directly rather than the sender. It only handles data arriving on that
        /// port.
        /// </summary>
        void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            //если данные поступают то мы останавливаем
            //таймер и добавляем данные в итоговую строку
            stop_timer();
            serial_port_result += serialPort1.ReadExisting();
            //читаем по таймаутам
            start_timer();
        }

        /// <summary>
        /// Sends STATE and blocks in ReadLine until a line arrives or ReadTimeout expires. It
        /// returns true only for a reply that starts with "OK". A timeout or any other exception
        /// gives false.
        /// </summary>
        private bool checkCurrentState()
        {
            bool result = false;
            try
            {
                string info = "";
                serialPort1.Write("STATE\r\n");
                info = serialPort1.ReadLine();
                if (info.StartsWith("OK"))
                    result = true;
            }
            catch (Exception) { /*Timeout*/};

            return result;
        }

        /// <summary>
        /// If the device does not answer STATE, the method sends PROG, waits 1 s, drops both
        /// buffers and polls STATE up to ten times. The port is closed after this branch whether or
        /// not polling succeeded. When the first check succeeds, the port stays open here.
        /// </summary>
        private bool connectToDevice()
        {
            bool result = false;
            result = checkCurrentState();
            if (!result)
            {
                serialPort1.Write("PROG\r\n");
                System.Threading.Thread.Sleep(1000);
                serialPort1.DiscardOutBuffer();
                serialPort1.DiscardInBuffer();
                // With the 5000 ms ReadTimeout set in button5_Click, ten timed-out polls can take
                // about 50 s, plus the first check and the 1 s pause.
                for (int i = 0; i < 10; i++)
                {
                    if (checkCurrentState() == true)
                    {
                        result = true;
                        break;
                    }
                }
                serialPort1.Close();
            }

            return result;
        }

        /// <summary>
        /// After this call both thread fields are null, so other code can tell that neither worker
        /// exists.
        /// </summary>
        void stopThreads()
        {
            // IsAlive: a thread waiting for the device is aborted as well as a running one.
            if (readerThread != null)
            {
                if (readerThread.IsAlive)
                    readerThread.Abort();
                readerThread = null;
            }

            if (writerThread != null)
            {
                if (writerThread.IsAlive)
                    writerThread.Abort();
                writerThread = null;
            }
        }

        /// <summary>
        /// The button caption is the connection state: "Отключиться" means connected, so a click
        /// disconnects, stops the workers and disables the read and write buttons. Otherwise the
        /// click configures serialPort1 and runs the device handshake.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // Removing a handler by a new delegate instance works through delegate equality. If
            // that handler was never attached, this does nothing.
            serialPort1.DataReceived -= new SerialDataReceivedEventHandler(serialPort1_DataReceived_1);
            textBox1.Text = "";

            if (button5.Text == "Отключиться")
            {
                stopThreads();
                button5.Text = "Подключитсья";
                button1.Enabled = false;
                button2.Enabled = false;
                return;
            }

            try
            {
                serialPort1.PortName = comboBox1.Text;
                serialPort1.ReadTimeout = 5000;
                serialPort1.WriteTimeout = 5000;
                // RTS handshake, CRLF line end and 5 s timeouts apply to this port and are also
                // copied by read_from_device when it opens its own port.
                serialPort1.Handshake = Handshake.RequestToSend;
                serialPort1.NewLine = "\r\n";
                serialPort1.Open();
                if (connectToDevice() == true)
                {
                    button1.Enabled = true;
                    button2.Enabled = true;
                    button5.Text = "Отключиться";
                    textBox1.Text = "OK";
                    stopThreads();
                }
                else
                {
                    MessageBox.Show("Ошибка подключения.\r\nВозможно неисправен кабель.\r\nПодкючаться можно после окончания мигания светодиода на устройстве");
                    serialPort1.Close();
                    button5.Text = "Подключитсья";
                }
            }
          catch(Exception ex)
            {
              MessageBox.Show(ex.Message);
          }
              finally
            {
           // Runs on every path, success included, so serialPort1 is closed when this method
           // returns. read_from_device then opens its own port with the copied settings.
           serialPort1.Close();     
            }
        }

        /// <summary>
        /// start is 1-based and selects row start-1. Cells 2–12 are read by index and map to bits
        /// 0–10, so the grid's column order must match the bit layout used by show_owner_notifs.
        /// For example, with cells 2 and 4 checked the value is 1+4 = 5. A null cell converts to
        /// false.
        /// </summary>
        private bool write_owner_notiffs(int start, SerialPort sp)
        {
            Encoders.Multizone_HW1.OwnerNotiffs data = new Encoders.Multizone_HW1.OwnerNotiffs(start - 1);
           
            UInt16 packed_value = 0;
            for (int i = 2; i < 13; i++) if (Convert.ToBoolean(dataGridView5.Rows[start - 1].Cells[i].Value) == true) packed_value += (UInt16)Math.Pow(2, (i - 2));
            data.call_notiffs = packed_value;
            packed_value = 0;
            for (int i = 2; i < 13; i++) if (Convert.ToBoolean(dataGridView14.Rows[start - 1].Cells[i].Value) == true) packed_value += (UInt16)Math.Pow(2, (i - 2));
            data.sms_notiffs = packed_value;

            string com = data.ToString();
            // Sent through sendReadCommand, so success means the device's reply started with one
            // of the known prefixes, not just that the write finished.
            return sendReadCommand(com, sp);
        }

        /// <summary>
        /// start is 1-based. Convert.ToString turns a null owner cell into "", which maps to owner
        /// 0 just like "нет". Any other text goes through Convert.ToByte, which throws for
        /// non-numeric text or values above 255.
        /// </summary>
        private bool write_ibutton_data(int start, SerialPort sp)
        {
            Encoders.Multizone_HW1.IButton iBtn = new Encoders.Multizone_HW1.IButton(start - 1);
            iBtn.button = Convert.ToString(dgvIButtons.Rows[start - 1].Cells["iBtn_Code"].Value);
            string temp_str = Convert.ToString(dgvIButtons.Rows[start - 1].Cells["iBtn_owner_num"].Value);
            if (temp_str == "" || temp_str == "нет")
            {
                iBtn.owner_num = 0;
            }
            else
            {
                iBtn.owner_num = Convert.ToByte(temp_str);
            }
            iBtn.on_off_guard = Convert.ToBoolean(dgvIButtons.Rows[start - 1].Cells["iBtn_on_off_guard"].Value);
            iBtn.exit1 = Convert.ToBoolean(dgvIButtons.Rows[start - 1].Cells["iBtn_exit1"].Value);
            iBtn.exit2 = Convert.ToBoolean(dgvIButtons.Rows[start - 1].Cells["iBtn_exit2"].Value);
            iBtn.exit3 = Convert.ToBoolean(dgvIButtons.Rows[start - 1].Cells["iBtn_exit3"].Value);
            iBtn.exit4 = Convert.ToBoolean(dgvIButtons.Rows[start - 1].Cells["iBtn_exit4"].Value);

            string com = iBtn.ToString();
            return sendReadCommand(com, sp);
        }
    }
}

/*
 * Customizes the header painting of several DataGridViews so that one column in each group passes
 * a caption and a column count to MergedCell.DrawMergedCell, while the other columns in that group
 * skip their default header drawing. Value-change handlers copy edited delay and ignore times into
 * the shared OnGuardDelayTime and IgnoreTime members. They also mirror some checkbox columns
 * across the first two rows and keep the iButton guard and exit flags mutually exclusive. A worker
 * thread opens serialPort1, dials with AT commands and then waits on ev, which the serial event
 * handlers and form closing set. Voice cells build a WHAT command and reuse button2_Click, and
 * group cells open a formGroups popup under the clicked cell.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace Configurator
{
    public partial class Form1 : Form
    {
        #region zones
        #region memo cell merge plot
        /// <summary>
        /// Runs for every cell, header and data alike. The background is painted first, and only
        /// the header cells (RowIndex -1) of the named columns are marked handled. In each pair,
        /// the first column passes the count 2 and a caption to MergedCell.DrawMergedCell, and the
        /// second only sets Handled, so the grid does not draw its own header text there. Data
        /// cells fall through with Handled false and get default painting on top of the background.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dataGridView1.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);

            if ((name == "unit") && (e.RowIndex == -1))
            {
                // The count 2 equals this anchor plus the one partner column (offset) that only
                // sets Handled below. Changing a group's width means changing both the count and
                // the set of suppressed names.
                MergedCell.DrawMergedCell(dataGridView1, e.ColumnIndex, 2, "Фильтр ложных срабатываний", e);
                e.Handled = true;
            }
            if ((name == "offset") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "zone_notification_delay_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView1, e.ColumnIndex, 2, "Задержка оповещения", e);
                e.Handled = true;
            }
            if ((name == "zone_notification_delay") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "zone_guard_delay") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView1, e.ColumnIndex, 2, "Задержка постановки", e);
                e.Handled = true;
            }
            if ((name == "zone_alarm_offset") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }


            if ((name == "z_auto_check_time_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView1, e.ColumnIndex, 2, "Время игнорир-я", e);
                e.Handled = true;
            }
            if ((name == "z_auto_check_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Same pattern as dataGridView1, with four pairs. Each anchor passes 2 and a caption to
        /// MergedCell.DrawMergedCell, and its partner only suppresses default header drawing.
        /// </summary>
        private void dataGridView3_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dataGridView3.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);

            if ((name == "minsec") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView3, e.ColumnIndex, 2, "Фильтр ложных срабатываний", e);
                e.Handled = true;
            }
            if ((name == "dataGridViewTextBoxColumn3") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "adc_notification_offset_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView3, e.ColumnIndex, 2, "Задержка оповещения", e);
                e.Handled = true;
            }
            if ((name == "adc_notification_offset") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "adc_guard_offset") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView3, e.ColumnIndex, 2, "Задержка постановки", e);
                e.Handled = true;
            }
            if ((name == "adc_guard_offset_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }


            if ((name == "a_auto_check_time_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView3, e.ColumnIndex, 2, "Время игнорир-я", e);
                e.Handled = true;
            }
            if ((name == "a_auto_check_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// Two pairs here: the ignore-time group comes first and the false-alarm filter group
        /// second. Each anchor passes the count 2 and its partner only sets Handled.
        /// </summary>
        private void dataGridView6_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dataGridView6.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);

            if ((name == "sig_ignore_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView6, e.ColumnIndex, 2, "Время игнорир-я", e);
                e.Handled = true;
            }
            if ((name == "dataGridViewTextBoxColumn13") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "dataGridViewComboBoxColumn4") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView6, e.ColumnIndex, 2, "Фильтр ложных срабатываний", e);
                e.Handled = true;
            }
            if ((name == "dataGridViewTextBoxColumn11") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
        }

        private void dataGridView7_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dataGridView7.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);


            // Two groups of different width. c_set passes 3, and c_on_alarm and c_off_alarm are
            // suppressed. c_on_4 passes 6, and five more names are suppressed. Each count equals
            // the number of names in its group.
            if ((name == "c_set") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView7, e.ColumnIndex, 3, "Уровни доступа хозяев", e);
                e.Handled = true;
            }
            if ((name == "c_on_alarm") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "c_off_alarm") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "c_on_4") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView7, e.ColumnIndex, 6, "Действие при входящем звонке", e);
                e.Handled = true;
            }
            if ((name == "c_on_3") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "c_on_2") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "c_on_1") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "c_auto_answer") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "c_on_off_alarm") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Three pairs, each anchor passing 2 and a caption, with its partner header suppressed:
        /// ignore time, temperature, and false-alarm filter.
        /// </summary>
        private void dataGridView8_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dataGridView8.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);


            if ((name == "temp_ignore_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView8, e.ColumnIndex, 2, "Время игнорир-я", e);
                e.Handled = true;
            }
            if ((name == "temp_ignore_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "temp_activation") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView8, e.ColumnIndex, 2, "Температура ˚С", e);
                e.Handled = true;
            }
            if ((name == "temp_treshold") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "temp_filter_units") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView8, e.ColumnIndex, 2, "Фильтр ложных срабатываний", e);
                e.Handled = true;
            }
            if ((name == "temp_filter_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Four pairs for the wireless grid, following the same anchor-plus-partner scheme with a
        /// count of 2 each.
        /// </summary>
        private void dgvWirelessZones_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dgvWirelessZones.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);

            if ((name == "wireless_filter_units") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvWirelessZones, e.ColumnIndex, 2, "Фильтр ложных срабатываний", e);
                e.Handled = true;
            }
            if ((name == "wireless_filter_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "wireless_alarm_delay_time_is_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvWirelessZones, e.ColumnIndex, 2, "Задержка оповещения", e);
                e.Handled = true;
            }
            if ((name == "wireless_alarm_delay_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "wireless_on_guard_delay_time_is_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvWirelessZones, e.ColumnIndex, 2, "Задержка постановки", e);
                e.Handled = true;
            }
            if ((name == "wireless_on_guard_delay_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "wireless_ignore_time_is_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvWirelessZones, e.ColumnIndex, 2, "Время игнорир-я", e);
                e.Handled = true;
            }
            if ((name == "wireless_ignore_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Copies the edited zone_alarm_offset or z_auto_check_time cell into the form-wide
        /// OnGuardDelayTime or IgnoreTime. Convert.ToString turns a null cell into an empty string,
        /// and int.TryParse then leaves 0. So an empty or non-numeric entry such as "abc" stores 0
        /// instead of throwing. The same members are written by the other grids' value handlers, so
        /// they hold whichever value was edited last.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string name = dataGridView1.Columns[e.ColumnIndex].Name;

            if (name == "zone_alarm_offset")
            {
                int def_del_time = 0;
                int.TryParse(Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out def_del_time);
                OnGuardDelayTime = def_del_time;
            }
            if (name == "z_auto_check_time")
            {
                int time = 0;
                int.TryParse(Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out time);
                IgnoreTime = time;
            }
        }
        /// <summary>
        /// Same mapping for the wireless grid. The guard-delay column feeds OnGuardDelayTime and
        /// the ignore-time column feeds IgnoreTime, with unparsable text stored as 0.
        /// </summary>
        private void dgvWirelessZones_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string name = dgvWirelessZones.Columns[e.ColumnIndex].Name;

            if (name == "wireless_on_guard_delay_time")
            {
                int def_del_time = 0;
                int.TryParse(Convert.ToString(dgvWirelessZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out def_del_time);
                OnGuardDelayTime = def_del_time;
            }
            if (name == "wireless_ignore_time")
            {
                int time = 0;
                int.TryParse(Convert.ToString(dgvWirelessZones.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out time);
                IgnoreTime = time;
            }
        }
        /// <summary>
        /// Besides updating the shared time members, this keeps three checkbox columns identical in
        /// rows 0 and 1. Toggling the box in either row writes the same value to both, e.g. ticking
        /// dataGridViewCheckBoxColumn1 in row 1 also ticks it in row 0.
        /// </summary>
        private void dataGridView3_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string name = dataGridView3.Columns[e.ColumnIndex].Name;

            if (name == "adc_guard_offset_time")
            {
                int def_del_time = 0;
                int.TryParse(Convert.ToString(dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out def_del_time);
                OnGuardDelayTime = def_del_time;
            }
            if (name == "a_auto_check_time")
            {
                int time = 0;
                int.TryParse(Convert.ToString(dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out time);
                IgnoreTime = time;
            }
            if ((name == "dataGridViewCheckBoxColumn1") || (name == "dataGridViewCheckBoxColumn3") || (name == "dataGridViewCheckBoxColumn4"))
            {
                // Convert.ToBoolean yields false for a null cell value, so an unset box counts as
                // unticked and both rows become false.
                bool check = Convert.ToBoolean(dataGridView3.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // Detached while the two rows are written, so the writes do not re-enter it.
                dataGridView3.CellValueChanged -= dataGridView3_CellValueChanged;
                dataGridView3.Rows[0].Cells[name].Value = check;
                dataGridView3.Rows[1].Cells[name].Value = check;
                dataGridView3.CellValueChanged += dataGridView3_CellValueChanged;
            }
        }
        /// <summary>
        /// Only dataGridViewTextBoxColumn13 updates IgnoreTime here, with 0 for unparsable text.
        /// Its three checkbox columns are mirrored across rows 0 and 1 as in dataGridView3. The
        /// handler is detached during the two writes so they do not call back into it.
        /// </summary>
        private void dataGridView6_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string name = dataGridView6.Columns[e.ColumnIndex].Name;

            if (name == "dataGridViewTextBoxColumn13")
            {
                int time = 0;
                int.TryParse(Convert.ToString(dataGridView6.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out time);
                IgnoreTime = time;
            }

            if ((name == "dataGridViewCheckBoxColumn7") || (name == "dataGridViewCheckBoxColumn9") || (name == "dataGridViewCheckBoxColumn10"))
            {
                bool check = Convert.ToBoolean(dataGridView6.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                dataGridView6.CellValueChanged -= dataGridView6_CellValueChanged;
                dataGridView6.Rows[0].Cells[name].Value = check;
                dataGridView6.Rows[1].Cells[name].Value = check;
                dataGridView6.CellValueChanged += dataGridView6_CellValueChanged;
            }
        }
        
        /// <summary>
        /// Only temp_ignore_time is tracked; it overwrites the shared IgnoreTime with the parsed
        /// value, or 0.
        /// </summary>
        private void dataGridView8_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string name = dataGridView8.Columns[e.ColumnIndex].Name;

            if (name == "temp_ignore_time")
            {
                int time = 0;
                int.TryParse(Convert.ToString(dataGridView8.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out time);
                IgnoreTime = time;
            }
        }
        #endregion
        #region connect
        /// <summary>
        /// Runs on CSDThread, started by button20_Click, and performs the whole dial sequence off
        /// the UI thread. Button and label changes from here therefore go through setButtonText.
        /// The port name comes from com_port, not from the combo box that the caller checks.
        /// </summary>
        private void CSDWaiter()
        {
            try
            {
                serialPort1.PortName = com_port;
                serialPort1.Handshake = System.IO.Ports.Handshake.RequestToSend;
                // The 1000 ms read timeout makes ReadLine in serialPort1_DataReceived_1 throw when
                // no full line arrives in time. That handler's catch sets ev and wakes this
                // thread.
                serialPort1.ReadTimeout = 1000;
                serialPort1.Open();
            }
            catch (Exception exc)
            {
                // If the port cannot be opened, the error text is shown and the thread ends
                // without touching ev or the buttons.
                MessageBox.Show(exc.Message);
                return;
            }
            // Setting ev right before waiting on it lets the following WaitOne pass without
            // needing another thread to signal.
            ev.Set();

            ev.WaitOne();
            // The receive handler is detached while the modem is commanded, so its ReadLine does
            // not consume the replies. The input buffer is emptied after each command, dropping
            // any leftover text before the answer that matters.
            serialPort1.DataReceived -= serialPort1_DataReceived_1;

            // ATE0 turns off command echo, so later replies do not begin with the echoed command
            // text.
            serialPort1.Write("ATE0" + "\r\n");
            serialPort1.DiscardOutBuffer();
            serialPort1.DiscardInBuffer();
            // Dials the number from maskedTextBox1, whose length the caller has checked to be 13,
            // followed by the literal "i" and CR LF.
            serialPort1.Write("ATD" + maskedTextBox1.Text + "i" + "\r\n");
            serialPort1.DiscardOutBuffer();
            serialPort1.DiscardInBuffer();
            // The pause comes before the handler is reattached. The end of the reply is then
            // detected through ev, not by a fixed delay.
            Thread.Sleep(200);

            serialPort1.DataReceived += serialPort1_DataReceived_1;
            // Wakes when the receive handler fails to read a line within the timeout or
            // ErrorReceived fires. Whatever is still buffered is then read in one piece and shown.
            ev.WaitOne();
            string a = serialPort1.ReadExisting();
            MessageBox.Show(a);
            // Only an exact match, with the leading and trailing CR LF, counts as connected and
            // enables the link buttons. Any other text, such as a partial reply or a different
            // modem result line, closes the port.
            if (a == "\r\nCONNECT 9600\r\n")
            {
                setButtonText("Отключиться");
            }
            else
            {
                serialPort1.Close();
            }
            
        }
        /// <summary>
        /// When called from CSDThread, InvokeRequired is true and the method re-invokes itself
        /// through string_delegate with Invoke. Invoke blocks the caller until the UI thread has
        /// run it. Whatever text is passed, the UI branch also sets the status label to connected
        /// and enables button1 and button2.
        /// </summary>
        private void setButtonText(string text)
        {
            if (this.InvokeRequired)
            {
                string_delegate d = new string_delegate(setButtonText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                button20.Text = text;
                label20.Text = "Подключено";
                button1.Enabled = true;
                button2.Enabled = true;
            }
        }
        /// <summary>
        /// Uses the button's own caption as connection state. After a successful dial,
        /// setButtonText sets the caption "Отключиться". Clicking then closes the port, disables
        /// button1 and button2, and restores the caption and status label. Any other caption leads
        /// to input checks and a new dial thread.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            if (button20.Text == "Отключиться")
            {
                serialPort1.Close();
                button1.Enabled = false;
                button2.Enabled = false;
                button20.Text = "Подключится";
                label20.Text = "Отключено";
            }
            else
            {
                // An empty COM-port choice, or a phone-number text that is not exactly 13
                // characters long, is rejected with a message before any thread starts.
                if (comboBox1.Text != "")
                {
                    if (maskedTextBox1.Text.Length == 13)
                    {
                        // CSDWaiter blocks on serial reads and ev, so it gets its own thread and
                        // the UI keeps running during the dial.
                        CSDThread = new Thread(CSDWaiter);
                        CSDThread.Start();
                    }
                    else
                    {
                        MessageBox.Show("Неправильный номер телефона");
                    }
                }
                else
                {
                    MessageBox.Show("Не выбран COM порт");
                }
            }
        }
        #endregion
        #region serialport slots
        /// <summary>
        /// Called on a SerialPort event thread when data arrives, and each complete line goes to
        /// process_message. Any exception sets ev so that a thread blocked on it, such as
        /// CSDWaiter, continues. One example is the TimeoutException that ReadLine throws when no
        /// newline comes within ReadTimeout.
        /// </summary>
        private void serialPort1_DataReceived_1(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                string str_mes = ((SerialPort)sender).ReadLine();
                // получение и обработка всех остальных типов посылок
                process_message(str_mes);
            }
            catch (Exception)
            {
                ev.Set();
                return;
            }
        }
        /// <summary>
        /// A serial error only sets ev, waking a waiter the same way a failed read does; the error
        /// type is not inspected.
        /// </summary>
        private void serialPort1_ErrorReceived(object sender, System.IO.Ports.SerialErrorReceivedEventArgs e)
        {
            ev.Set();
            return;
        }
        #endregion
        #region closing project
        /// <summary>
        /// stopCommunicating is raised and ev is set so that a thread blocked on ev wakes and can
        /// see the flag. Each thread then gets up to 10000 ms to finish. Join simply returns after
        /// that time and closing continues either way. loader.StopWriting is called
        /// unconditionally, even when neither thread exists.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (readerThread != null)
            {
                stopCommunicating = true;
                ev.Set();
                readerThread.Join(10000);
            }
            if (writerThread != null)
            {
                stopCommunicating = true;
                ev.Set();
                writerThread.Join(10000);
            }
            loader.StopWriting();
        }
        #endregion
        #region voice
        /// <summary>
        /// A click in the write or play column of a data row sets the shared WHAT command and calls
        /// button2_Click directly with a dummy sender. The command ends in the one-based row
        /// number, padded to at least two digits. Clicking row index 4 gives "WriteVoiceSETvC05" or
        /// "PlayVoiceGETvC05", and header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dgvVoiceWired_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((dgvVoiceWired.Columns[e.ColumnIndex].Name == "voiceWiredWrite") && (e.RowIndex > -1))
            {
                WHAT = "WriteVoiceSETvC" + (e.RowIndex+1).ToString("00");
                button2_Click(new object(), new EventArgs());
            }

            if ((dgvVoiceWired.Columns[e.ColumnIndex].Name == "voiceWiredPlay") && (e.RowIndex > -1))
            {
                WHAT = "PlayVoiceGETvC" + (e.RowIndex+1).ToString("00");
                button2_Click(new object(), new EventArgs());
            }
        }
        /// <summary>
        /// Same scheme as the wired voice grid, with vA instead of vC; e.g. play on row index 0
        /// gives "PlayVoiceGETvA01". Row index 99 would give "100", since the "00" format only sets
        /// a minimum width.
        /// </summary>
        private void dgvVoiceRadio_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((dgvVoiceRadio.Columns[e.ColumnIndex].Name == "voiceRadioWrite") && (e.RowIndex > -1))
            {
                WHAT = "WriteVoiceSETvA" + (e.RowIndex+1).ToString("00");
                button2_Click(new object(), new EventArgs());
            }

            if ((dgvVoiceRadio.Columns[e.ColumnIndex].Name == "voiceRadioPlay") && (e.RowIndex > -1))
            {
                WHAT = "PlayVoiceGETvA" + (e.RowIndex+1).ToString("00");
                button2_Click(new object(), new EventArgs());
            }
        }
        #endregion
        #region groups
        /// <summary>
        /// Creates a new formGroups for the grid's current cell and places it directly under that
        /// cell. The cell rectangle is in grid client coordinates, and PointToScreen converts its
        /// left-bottom corner into the screen position that a top-level form needs. The popup gets
        /// the column's width so it lines up with the cell. Each call replaces the frmGroups
        /// reference with a fresh form.
        /// </summary>
        private void showGroupsForm(DataGridView dgv)
        {
            DataGridViewCell cell = dgv.CurrentCell;
            frmGroups = new formGroups(cell);
            
            // With cutOverflow false, the whole cell rectangle is returned rather than only its
            // visible part. So the popup aligns with the cell's real left and bottom edges even
            // when the cell is partly scrolled out of view.
            int x = dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Left; ;
            int y = dgv.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, false).Bottom;
            frmGroups.Location = dgv.PointToScreen(
                new Point(x, y)
            );
            frmGroups.Width = dgv.Columns[cell.ColumnIndex].Width;
            frmGroups.Show();
        }
        /// <summary>
        /// Each grid's CellClick opens the group popup only for its own group column and only for
        /// data rows. The grid is taken from sender, so the call works for whichever grid raised
        /// the event.
        /// </summary>
        private void dataGridView2_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "OwnerGroup") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "ZoneGroup") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        private void dgvWirelessZones_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "wireless_group_no") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        private void dataGridView3_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "ADCGroup") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        private void dataGridView8_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "TempGroup") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        private void dataGridView6_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "SigGroup") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        /// <summary>
        /// exits_group in dataGridView4 opens the same popup under the same column and row checks.
        /// </summary>
        private void dataGridView4_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "exits_group") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        #endregion
        /// <summary>
        /// Three header groups of unequal width. owner_z4 passes 4, with owner_z3 to owner_z1
        /// suppressed. owner_no_sig passes 2, with owner_low_sig suppressed. owner_w12 passes 12,
        /// with owner_w11 down to owner_w1 suppressed. Each count equals the number of names in its
        /// group.
        /// </summary>
        private void dgvOwners_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dgvOwners.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);
            if ((name == "owner_z4") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvOwners, e.ColumnIndex, 4, "Проводные датчики", e);
                e.Handled = true;
            }
            if ((name == "owner_z3") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_z2") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_z1") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "owner_no_sig") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvOwners, e.ColumnIndex, 2, "GSM сеть", e);
                e.Handled = true;
            }
            if ((name == "owner_low_sig") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((name == "owner_w12") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvOwners, e.ColumnIndex, 12, "Беспроводные датчики", e);
                e.Handled = true;
            }
            if ((name == "owner_w11") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w10") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w9") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w8") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w7") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w6") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w5") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w4") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w3") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w2") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
            if ((name == "owner_w1") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

        }
        /// <summary>
        /// One pair: power_ignore_time_on passes the caption and count 2, and power_ignore_time
        /// only suppresses its default header.
        /// </summary>
        private void dgvPower_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            string name = dgvPower.Columns[e.ColumnIndex].Name;
            e.PaintBackground(e.ClipBounds, true);
            if ((name == "power_ignore_time_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dgvPower, e.ColumnIndex, 2, "Время игнорирования", e);
                e.Handled = true;
            }
            if ((name == "power_ignore_time") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            
        }
        /// <summary>
        /// Updates the shared IgnoreTime from power_ignore_time, storing 0 when the text does not
        /// parse.
        /// </summary>
        private void dgvPower_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string name = dgvPower.Columns[e.ColumnIndex].Name;

            if (name == "power_ignore_time")
            {
                int time = 0;
                int.TryParse(Convert.ToString(dgvPower.Rows[e.RowIndex].Cells[e.ColumnIndex].Value), out time);
                IgnoreTime = time;
            }
        }
        /// <summary>
        /// power_groups_no here and brelok_groups in the next handler open the same group popup as
        /// the other grids, for data rows only.
        /// </summary>
        private void dgvPower_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "power_groups_no") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }
        private void dgvBrelok_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if ((((DataGridView)sender).Columns[e.ColumnIndex].Name == "brelok_groups") && (e.RowIndex > -1))
                showGroupsForm((DataGridView)sender);
        }

        //iButtons
        private void dgvIButtons_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Keeps the guard toggle and the four exit toggles of a row mutually exclusive. Header
            // notifications are dropped first because Rows[-1] is not a valid row index.
            if (e.RowIndex == -1) return;
            string name = dgvIButtons.Columns[e.ColumnIndex].Name;

            if ((name == "iBtn_on_off_guard") || (name == "iBtn_exit1") || (name == "iBtn_exit2")
                || (name == "iBtn_exit3") || (name == "iBtn_exit4"))
            {
                // Detached for the rest of the block so the writes below do not re-enter this
                // handler; it is reattached at the end of the same branch.
                dgvIButtons.CellValueChanged -= dgvIButtons_CellValueChanged;

                bool val = Convert.ToBoolean(dgvIButtons.Rows[e.RowIndex].Cells[name].Value);

                // Ticking the guard box clears all four exits and locks them grey. Unticking it
                // clears them again and unlocks them white. For example, a row whose guard goes
                // from false to true ends with every exit false, read-only and grey.
                if (name == "iBtn_on_off_guard")
                {
                    dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit1"].Value = false;
                    dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit2"].Value = false;
                    dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit3"].Value = false;
                    dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit4"].Value = false;

                    if (val)
                    {
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit1"].ReadOnly = true;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit2"].ReadOnly = true;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit3"].ReadOnly = true;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit4"].ReadOnly = true;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit1"].Style.BackColor = Color.Gray;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit2"].Style.BackColor = Color.Gray;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit3"].Style.BackColor = Color.Gray;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit4"].Style.BackColor = Color.Gray;
                    }
                    else
                    {
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit1"].ReadOnly = false;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit2"].ReadOnly = false;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit3"].ReadOnly = false;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit4"].ReadOnly = false;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit1"].Style.BackColor = Color.White;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit2"].Style.BackColor = Color.White;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit3"].Style.BackColor = Color.White;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit4"].Style.BackColor = Color.White;
                    }
                }

                // After any exit change the guard box is forced to false, and it is unlocked only
                // when all four exits are false. Ticking exit3 makes the guard read-only and grey.
                // Unticking exit3 again with the others false makes the guard editable and white.
                if ((name == "iBtn_exit1") || (name == "iBtn_exit2") || (name == "iBtn_exit3") || (name == "iBtn_exit4"))
                {
                    if ((Convert.ToBoolean(dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit1"].Value) == false) &&
                        (Convert.ToBoolean(dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit2"].Value) == false) &&
                        (Convert.ToBoolean(dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit3"].Value) == false) &&
                        (Convert.ToBoolean(dgvIButtons.Rows[e.RowIndex].Cells["iBtn_exit4"].Value) == false)
                        )
                    {
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_on_off_guard"].Value = false;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_on_off_guard"].ReadOnly = false;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_on_off_guard"].Style.BackColor = Color.White;
                    }
                    else
                    {
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_on_off_guard"].Value = false;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_on_off_guard"].ReadOnly = true;
                        dgvIButtons.Rows[e.RowIndex].Cells["iBtn_on_off_guard"].Style.BackColor = Color.Gray;
                    }

                }

                dgvIButtons.CellValueChanged += dgvIButtons_CellValueChanged;
            }
        }
        private void dgvIButtons_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the edit on a content click so a checkbox toggle raises CellValueChanged at
            // once. Without this, the value is committed only when the user leaves the cell, and
            // the exclusion logic would run late.
            dgvIButtons.EndEdit();
        }
        private void dataGridView3_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same immediate commit, so the row 0 and row 1 checkbox mirroring in dataGridView3
            // happens on the click itself.
            dataGridView3.EndEdit();
        }
        private void dgvPower_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the power grid's pending edit on a content click, so its value handler sees
            // the change right away.
            dgvPower.EndEdit();
        }
        private void dataGridView8_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the pending edit on a content click so the value handler for dataGridView8
            // runs at once.
            dataGridView8.EndEdit();
        }
        private void dataGridView6_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Same immediate commit, so the checkbox mirroring across rows 0 and 1 in
            // dataGridView6 follows the click directly.
            dataGridView6.EndEdit();
        }
        private void dataGridView4_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Commits the pending edit of dataGridView4 as soon as cell content is clicked.
            dataGridView4.EndEdit();
        }
        #endregion


    }
}

/*
 * Drives the device's configuration from the form. write_data starts write_to_device on a worker
 * thread, and read_data starts read_from_device the same way; neither starts unless the other's
 * thread is null or Stopped. When GPRS_connected is set, the serial port is left unopened. The
 * GPRS link is made by connect_thread, which shares listener, client, stream and the GPRS flags
 * with the connect button and the status label. Form settings are saved to XML by walking the
 * control tree and loaded back by a streaming reader that finds controls by name. Firmware
 * flashing is handed to a loader object whose events drive a progress bar, and the exits grid's
 * handlers lock cells by output type and paint merged header captions.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Net.Sockets;
using System.Xml;
using System.Drawing;
using System.Globalization;
using SWLoader;

namespace Configurator
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs on writerThread. With WHAT empty it writes every settings group in a fixed order,
        /// and the first write_* call that returns false throws local_ex, which the catch shows as
        /// a message. A WHAT that starts with WriteVoice or PlayVoice instead sends the rest of the
        /// string as one command through sendReadCommand and clears WHAT. In every case the finally
        /// block decides whether the port is closed.
        /// </summary>
        private void write_to_device() //логика записи данных
        {
            // One exception object is shared by every failing step, so the user sees the same
            // message whichever group failed.
            Exception local_ex = new Exception("Ошибка записи");
            // When GPRS_connected is true this port gets no name and is never opened, yet it is
            // still the port passed to every write call below.
            SerialPort local_sp = new SerialPort();
            if (!GPRS_connected)
                local_sp.PortName = com_port; //подключение к выбранному компорту
            try
            {
                if (!GPRS_connected)
                {
                    // A private port copies serialPort1's parity, baud rate, handshake and newline
                    // and hooks the same DataReceived and ErrorReceived handlers. Replies are
                    // therefore handled by the same code whichever port object carries them.
                    if (!serialPort1.IsOpen)
                    {//если компорт в текущий момент не используется
                        local_sp.Parity = serialPort1.Parity;
                        local_sp.BaudRate = serialPort1.BaudRate;
                        local_sp.Handshake = serialPort1.Handshake;
                        //назначаем свои обработчики событий
                        local_sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort1_DataReceived_1);
                        local_sp.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(serialPort1_ErrorReceived);
                        local_sp.NewLine = serialPort1.NewLine;
                        // The 5000 ms read timeout applies only to this private port; a borrowed
                        // serialPort1 keeps its own timeout.
                        local_sp.ReadTimeout = 5000; 
                        local_sp.Open();
                    }
                    else
                    {//если занят, то используем его же
                        // The SerialPort created at the top is dropped here and never opened.
                        local_sp = serialPort1;
                    }
                }

                // An empty WHAT means a full write. Hardware information goes first, then the
                // numbered groups, and write_others and write_brelok go last.
                if (WHAT == "")
                {
                    if (!WriteHWInformation(local_sp))
                        throw local_ex;
                    
                    // Loop bounds are exclusive and indices start at 1. Owners run 1 to 10,
                    // ibutton entries 1 to 20, zones 1 to 4, wireless zones 1 to 12, ADCs 1 to 2,
                    // power 1 to 4, temperature 1 to 2, signals 1 to 2 and exits 1 to 4.
                    for (int owners = 1; owners < 11; owners++)
                        if (!write_owner(owners, local_sp))
                            throw local_ex;
                    
                    for (int keyboards = 1; keyboards < 21; keyboards++)
                        if (!write_ibutton_data(keyboards, local_sp))
                            throw local_ex;

                    for (int zones = 1; zones < 5; zones++)
                        if (!write_zone(zones, local_sp))
                            throw local_ex;

                    for (int wzones = 1; wzones < 13; wzones++)
                        if (!write_wireless_zone(wzones, local_sp))
                            throw local_ex;

                    for (int adcs = 1; adcs < 3; adcs++)
                        if (!write_adc(adcs, local_sp))
                            throw local_ex;

                    for (int powers = 1; powers < 5; powers++)
                        if (!write_power(powers, local_sp))
                            throw local_ex;

                    for (int temps = 1; temps < 3; temps++)
                        if (!write_temp_data(temps, local_sp))
                            throw local_ex;

                    for (int sigs = 1; sigs < 3; sigs++)
                        if (!write_signal(sigs, local_sp))
                            throw local_ex;

                    for (int exits = 1; exits < 5; exits++)
                        if (!write_exit(exits, local_sp))
                            throw local_ex;

                    // Owner notifications are a second pass over owners 1 to 10. They are written
                    // only after all exits, separately from write_owner's first pass.
                    for (int owners = 1; owners < 11; owners++)
                        if (!write_owner_notiffs(owners, local_sp))
                            throw local_ex;

                    if (!write_others(local_sp))
                        throw local_ex;

                    if (!write_brelok(local_sp))
                        throw local_ex;

                    // WritingErrors is set to 0 in write_data before this thread starts. A nonzero
                    // value here still produces the success text, but with a warning icon and the
                    // count appended.
                    if (WritingErrors > 0) MessageBox.Show("Настройки записаны успешно\r\nКоличество ошибок: " + WritingErrors.ToString() + ", все исправлены", "Multizone III", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                       else MessageBox.Show("Настройки записаны успешно\r\n", "Multizone III", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                //write voice command
                if (WHAT.StartsWith("WriteVoice"))
                {
                    // Replace removes every occurrence of the prefix, not just the leading one;
                    // for example, WHAT "WriteVoice5" sends "5". Clearing WHAT afterwards makes
                    // the next write_data a full write again.
                    String cmd = WHAT.Replace("WriteVoice", "");
                    if (!sendReadCommand(cmd, local_sp))
                        throw local_ex;
                    WHAT = "";
                }
                // If the WriteVoice branch ran, it has already emptied WHAT, so only one voice
                // command can be sent per thread run.
                if (WHAT.StartsWith("PlayVoice"))
                {
                    String cmd = WHAT.Replace("PlayVoice", "");
                    if (!sendReadCommand(cmd, local_sp))
                        throw local_ex;
                    WHAT = "";
                }
            }
            catch (Exception ex)
            {
                // Every failure ends here, whether it is local_ex, an open error on the private
                // port or an exception from a write call; the finally block still runs afterwards.
                MessageBox.Show(ex.Message);
                //показываем ошибку
            }
            finally
            {
                // The local port is closed only when serialPort1 is not open, so a borrowed
                // serialPort1 is never closed here; a stopped or aborted write closes it too.
                if (!serialPort1.IsOpen) //если используется свой компорт
                    local_sp.Close();//то его и закрываем
            }
        }

        /// <summary>
        /// The per-group counters are summed and passed to set_progress_bar_value before the worker
        /// thread is started.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {

            set_progress_bar_value(owner_num_sms
                            + zone_num_sms
                            + adc_num_sms
                            + exit_num_sms
                            + owner_num_notiffs
                            + others_num_sms
                            + signal_num_sms
                            + temp_num_sms
                            + wireless_num_sms
                            + brelok_num_sms
                            + buttons_num_sms
                            + power_num_sms
                            + hardware_information_r);

            write_data();//тупо вызываем write_device в новом потоке. 
            //чтение и запись в отдельных потоках, чтобы не вис интерфейс
            //во время ожидания ввода с устройства


        }

        // Запись данных в устройство (write - запись, а to - устройства)
        private void write_data()
        {
            // The error count is reset even when the write below is refused.
            WritingErrors = 0;
            // A write needs either a port chosen in comboBox1 or a GPRS connection, and the reader
            // thread must be null or Stopped. A running or waiting reader refuses the write.
            if ((comboBox1.Text != "" || GPRS_connected) && (readerThread == null || readerThread.ThreadState == ThreadState.Stopped))
            {
                // A live earlier write thread, running or waiting for the device, is aborted
                // before the new one starts, so at most one writer talks to the device.
                if (writerThread != null && writerThread.IsAlive) writerThread.Abort();
                writerThread = new Thread(new ThreadStart(write_to_device)); //поток записи
                // Culture-dependent formatting and parsing on the writer thread follow en-US,
                // whatever the machine's locale.
                writerThread.CurrentCulture = new CultureInfo("en-US");
                writerThread.Start();
                // ev is signalled only after Start, so the new thread already exists when the
                // event fires.
                ev.Set(); //запускаем поток
            }
            else
            {/*Если нет подключения к устройству или идет чтение*/ 
                // The same message appears whether no port is chosen or a read is still in
                // progress.
                MessageBox.Show("Не выбран компорт!");
            }
        }

        //поток чтения с устройства
        private void read_data()
        {
            // This mirrors write_data: a read needs a port or GPRS, and the writer thread must be
            // null or Stopped.
            if ((comboBox1.Text != "" || GPRS_connected) && (writerThread == null || writerThread.ThreadState == ThreadState.Stopped))
            {
                // A live reader thread, running or waiting for the device, is aborted before the
                // new one replaces the field.
                if (readerThread != null)
                    if (readerThread.IsAlive)
                    {
                        readerThread.Abort();
                    }
                // Unlike the writer, the reader thread gets no explicit culture and runs with the
                // default one.
                readerThread = new Thread(new ThreadStart(read_from_device));//поток чтения
                readerThread.Start();
            }
            else
            {/*Если нет подключения к устройству или идет запись*/ 
                MessageBox.Show("Не выбран компорт!");
            }
        }


        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // com_port is the name that write_to_device and state_checker use when they open their
            // own port.
            com_port = comboBox1.Text;
        }

        /// <summary>
        /// Despite its name, this handler reads dgvOwners. Any cell change sets SMS_TO_BE_SEND to 1
        /// and CALL_TIME to 30, but only the owner_num_of_messages column updates CALLS_TO_BE_MADE.
        /// Convert.ToString turns a null cell into "".
        /// </summary>
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            String current_column = dgvOwners.Columns[e.ColumnIndex].Name;

            SMS_TO_BE_SEND = 1;

            if(current_column == "owner_num_of_messages")
                 CALLS_TO_BE_MADE = Convert.ToString(dgvOwners.Rows[e.RowIndex].Cells[current_column].Value);
            
            CALL_TIME = 30;

            // Column 1 holds the owner's phone. It is copied into the same row of dataGridView7 at
            // the same column index, into dataGridView5's dtmf_owner_phone and into
            // dataGridView14's sms_owner_phone, so each of those grids needs at least as many rows
            // as dgvOwners.
            if ( e.ColumnIndex == 1 && e.RowIndex >= 0 )
            {
                //Обновляем номер телефона дозвона при тревоге для выправления пунктов
                //1 Тревоги -> Пользователе -> Номер телефона
                //2 Тревоги -> Пользователи -> Оповещение
                String user_phone = (String)dgvOwners.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                //если телефон нуллл назначим пустую строку
                if (user_phone == null) user_phone = "";

                dataGridView7.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = user_phone;
                dataGridView5.Rows[e.RowIndex].Cells["dtmf_owner_phone"].Value = user_phone;
                dataGridView14.Rows[e.RowIndex].Cells["sms_owner_phone"].Value = user_phone;

            }
        }

        /// <summary>
        /// Opens its own port on com_port with an RTS handshake and default settings otherwise,
        /// then writes STATE. It waits at most 500 ms on ev_state and then closes the port.
        /// WaitOne's result is ignored, so port_is_free becomes true whether or not a reply
        /// arrived.
        /// </summary>
        private void state_checker()
        {
            SerialPort sp = new SerialPort(com_port);
            sp.Handshake = System.IO.Ports.Handshake.RequestToSend;
            sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.sp_DataReceived);
            sp.Open();
            sp.Write("STATE");
            ev_state.WaitOne(500, false); //500мс, таймаут 
            sp.Close();
            port_is_free = true;
        }

        /// <summary>
        /// The text is ASCII-encoded and written to the shared stream, which is set only by
        /// connect_thread. One Read then blocks until bytes arrive and takes at most 1024 of them.
        /// </summary>
        private void send_command_via_GPRS(String data)
        {
            Byte[] response = new Byte[1024];
            //GPRS
            Byte[] sendBytes = Encoding.ASCII.GetBytes(data);
            stream.Write(sendBytes, 0, sendBytes.Length);
            //читаем ответ
            stream.Read(response, 0, response.Length);
            data = System.Text.Encoding.ASCII.GetString(response);
        }

        /// <summary>
        /// Calls from connect_thread are re-posted to the UI thread through Invoke. The waiting
        /// text turns button17 into a stop button and sets GPRS_waiting. Any other text enables
        /// button1 and button2 and clears GPRS_waiting.
        /// </summary>
        private void set_status_label(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new string_delegate(set_status_label), text);
                return;
            }
            label16.Text = text;

            if (label16.Text == "ожидание подключения...")
            {
                button17.Text = "Стоп";
                GPRS_waiting = true;
            }
            else
            {
                button17.Text = "Отключиться";
                button1.Enabled = true;
                button2.Enabled = true;
                GPRS_waiting = false;
            }
        }

        /// <summary>
        /// Runs on GPRSThread. It listens on port 80 on all interfaces, blocks in AcceptTcpClient
        /// until one client connects, and then stops the listener so no further connection is
        /// taken. The message box blocks this thread, so stream and GPRS_connected are set only
        /// after the user closes it.
        /// </summary>
        private void connect_thread()
        {
            server = new TcpListener(80);
            server.Start();
            client = server.AcceptTcpClient();

            MessageBox.Show("Connected!", "GPRS connection");

            stream = client.GetStream();

            server.Stop();
            GPRS_connected = true;
            set_status_label("Подключено");
        }

        /// <summary>
        /// Toggles the link. If neither connected nor waiting, it starts connect_thread; otherwise
        /// it aborts that thread, which also ends a pending accept, and closes the client and the
        /// stream.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            if (!(GPRS_connected || GPRS_waiting))
            {
                set_status_label("ожидание подключения...");
                GPRSThread = new Thread(new ThreadStart(connect_thread));
                GPRSThread.CurrentCulture = new CultureInfo("en-US");
                GPRSThread.Start();
            }
            else
            {
                GPRSThread.Abort();
                // set_status_label with a non-waiting text enables button1 and button2 and clears
                // GPRS_waiting. The lines below disable both buttons again, so the order leaves
                // them disabled.
                set_status_label("Отключено");
                if (client != null)
                    client.Close();
                if (stream != null)
                    stream.Close();
                GPRS_connected = false;
                button17.Text = "Подключиться";
                button2.Enabled = false;
                button1.Enabled = false;
                GPRSThread = null;
                // Passing true forces a full collection before the memory figure is returned; the
                // figure itself is discarded.
                GC.GetTotalMemory(true);
                // In the waiting case the listener is still open, and stopping it releases port 80
                // so that a later connect can listen again.
                server.Stop();
            }
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // Sends a fixed command over the GPRS stream, so it needs a completed connect_thread.
            send_command_via_GPRS("GET002\r\n");
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // The link text is handed to explorer.exe as its argument; a failing Process.Start
                // is shown as a message.
                System.Diagnostics.Process.Start("explorer.exe", linkLabel1.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Writes one grid as a DataGridView element whose attributes are Name, Rows and Columns.
        /// It holds one Column element per column, with Type and Name attributes, and each Column
        /// holds a Row element per row, with a Pos attribute and the cell text, so the data is
        /// stored column by column. button4_Click reads these attributes by position, so their
        /// order matters.
        /// </summary>
        private void write_data_grid(DataGridView dgv, XmlTextWriter xmlwriter)
        {

            xmlwriter.WriteStartElement("DataGridView");
            
            xmlwriter.WriteStartAttribute("Name");
            xmlwriter.WriteString(dgv.Name);
            xmlwriter.WriteEndAttribute();

            xmlwriter.WriteStartAttribute("Rows");
            xmlwriter.WriteString(dgv.Rows.Count.ToString());
            xmlwriter.WriteEndAttribute();
            
            xmlwriter.WriteStartAttribute("Columns");
            xmlwriter.WriteString(dgv.Columns.Count.ToString());
            xmlwriter.WriteEndAttribute();

            for (int column = 0; column < dgv.Columns.Count; column++)
            {

                DataGridViewColumn current_column = dgv.Columns[column];

                xmlwriter.WriteStartElement("Column");

                xmlwriter.WriteStartAttribute("Type");
                // The cell type name, such as DataGridViewCheckBoxCell, is what button4_Click
                // switches on to convert the text back.
                xmlwriter.WriteString(current_column.CellType.Name);
                xmlwriter.WriteEndAttribute();
                
                xmlwriter.WriteStartAttribute("Name");
                xmlwriter.WriteString(current_column.Name);
                xmlwriter.WriteEndAttribute();

                // Rows.Count includes the grid's new-row placeholder when users may add rows, so
                // that row is saved as well.
                for (int row = 0; row < dgv.Rows.Count; row++)
                {

                    String data_str = Convert.ToString(dgv.Rows[row].Cells[column].Value);

                    // Null and empty cells are both saved as Null. On load this becomes "" for
                    // text cells, False for check box cells and null for combo box cells.
                    if (data_str == "") data_str = "Null";

                    xmlwriter.WriteStartElement("Row");

                    xmlwriter.WriteStartAttribute("Pos");
                    xmlwriter.WriteString(row.ToString());
                    xmlwriter.WriteEndAttribute();

                    xmlwriter.WriteString(data_str);

                    xmlwriter.WriteEndElement();
                    
                }
                xmlwriter.WriteEndElement();
            }
            xmlwriter.WriteEndElement();
        }

        /// <summary>
        /// Recurses into children before handling the control itself, so a container's descendants
        /// are written before the container. Types are matched by exact runtime type name, so
        /// controls of derived types are skipped. Every element's first attribute is Name, which is
        /// what the loader's MoveToFirstAttribute reads.
        /// </summary>
        void pass_controls(Control ctrl, XmlTextWriter xmlwriter)
        {
            foreach (Control child in ctrl.Controls)
            {
                pass_controls(child, xmlwriter);
            }

            // A grid's own child controls have already been visited by the loop above before the
            // grid itself is written.
            if (ctrl.GetType().Name == "DataGridView")
            {
                write_data_grid((DataGridView)ctrl, xmlwriter);
            }

            if (ctrl.GetType().Name == "TextBox")
            {
                TextBox textbox = (TextBox)ctrl;

                xmlwriter.WriteStartElement("TextBox");
            
                xmlwriter.WriteStartAttribute("Name");
                xmlwriter.WriteString(textbox.Name);
                xmlwriter.WriteEndAttribute();
                xmlwriter.WriteString(textbox.Text);

                xmlwriter.WriteEndElement();
            }

            if (ctrl.GetType().Name == "MaskedTextBox")
            {
                MaskedTextBox mtextbox = (MaskedTextBox)ctrl;

                xmlwriter.WriteStartElement("MaskedTextBox");
            
                xmlwriter.WriteStartAttribute("Name");
                xmlwriter.WriteString(mtextbox.Name);
                xmlwriter.WriteEndAttribute();
                xmlwriter.WriteString(mtextbox.Text);

                xmlwriter.WriteEndElement();
            }

            if (ctrl.GetType().Name == "ComboBox")
            {
                ComboBox combobox = (ComboBox)ctrl;

                xmlwriter.WriteStartElement("ComboBox");
            
                xmlwriter.WriteStartAttribute("Name");
                xmlwriter.WriteString(combobox.Name);
                xmlwriter.WriteEndAttribute();
                xmlwriter.WriteString(combobox.Text);

                xmlwriter.WriteEndElement();
            }

            // Check boxes are stored as True or False, which Convert.ToBoolean reads back on load.
            if (ctrl.GetType().Name == "CheckBox")
            {
                CheckBox chbox = (CheckBox)ctrl;

                xmlwriter.WriteStartElement("CheckBox");
                
                xmlwriter.WriteStartAttribute("Name");
                xmlwriter.WriteString(chbox.Name);
                xmlwriter.WriteEndAttribute();

                if (chbox.Checked)
                {
                    xmlwriter.WriteString("True");
                }
                else
                {
                    xmlwriter.WriteString("False");
                }

                xmlwriter.WriteEndElement();
            }

        }//pass_controls

        /// <summary>
        /// Wraps everything in a Settings root element. With a null encoding, XmlTextWriter writes
        /// UTF-8 and omits the encoding attribute from the declaration.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            SaveFileDialog s = new SaveFileDialog();
            s.Filter = "Xml files|*.xml";

            if (s.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                XmlTextWriter myXmlTextWriter = new XmlTextWriter(s.FileName, null);
                myXmlTextWriter.Formatting = Formatting.Indented;
                myXmlTextWriter.IndentChar = ' ';
                myXmlTextWriter.Indentation = 2;

                myXmlTextWriter.WriteStartDocument();

                myXmlTextWriter.WriteStartElement("Settings");

                pass_controls(this, myXmlTextWriter);

                myXmlTextWriter.WriteEndElement();

                myXmlTextWriter.Close();
            }
        }

        /// <summary>
        /// Streams the file and keeps at most one target control. An element that names a
        /// DataGridView, TextBox, ComboBox, MaskedTextBox or CheckBox looks it up anywhere in the
        /// form with Controls.Find and clears the other targets, and the next Text node is assigned
        /// to that target. If the name is missing, Find returns an empty array and indexing it
        /// throws; if the control has another type, the cast throws. Either way a message is shown
        /// and the target stays null, so that element's text is ignored.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "Xml files|*.xml";

            if (od.ShowDialog() == DialogResult.OK)
            {
                XmlTextReader reader = new XmlTextReader(od.FileName);
                // With no resolver, external DTDs and entities named in the file are not fetched.
                reader.XmlResolver = null;

                DataGridView current_dgv = null;
                CheckBox current_chbox = null;
                MaskedTextBox current_mtbox = null;
                TextBox current_tbox = null;
                ComboBox current_cbox = null;
                
                String current_type_of_cell_in_dgv = "";
                String current_column_name = "";
                String current_type_of_obj = "";
                int current_dgv_row = 0;

                while (reader.Read())
                {

                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:

                            current_type_of_obj = reader.Name;

                            if (current_type_of_obj == "DataGridView")
                            {
                                // The first attribute is Name, in the order write_data_grid writes
                                // them. Rows and Columns are not read, so the grid's size is never
                                // changed on load.
                                reader.MoveToFirstAttribute();
                                try
                                {
                                    current_dgv = (DataGridView)this.Controls.Find(reader.Value, true)[0];
                                }
                                catch (Exception exp)
                                {
                                    MessageBox.Show("Не найден DataGridView " + reader.Value + "\r\n" + exp.Message, "Ошибка загрузки XML файла");
                                    current_dgv = null;
                                }
                                current_chbox = null;
                                current_mtbox = null;
                                current_tbox = null;
                                current_cbox = null;
                            }

                            if (current_type_of_obj == "Column")
                            {
                                // A Column element's first attribute is the cell type and its
                                // second is the column name; the row values that follow are
                                // applied to that column.
                                reader.MoveToFirstAttribute();
                                current_type_of_cell_in_dgv = reader.Value;
                                reader.MoveToNextAttribute();
                                current_column_name = reader.Value;
                            }

                            if (current_type_of_obj == "Row")
                            {
                                reader.MoveToFirstAttribute();
                                // If Pos does not parse, TryParse leaves the row at 0, so the
                                // value lands in the first row.
                                Int32.TryParse(reader.Value, out current_dgv_row);
                            }

                            if (current_type_of_obj == "TextBox")
                            {
                                reader.MoveToFirstAttribute();
                                current_dgv = null;
                                current_chbox = null;
                                current_mtbox = null;
                                current_cbox = null;
                                try
                                {
                                    current_tbox = (TextBox)(this.Controls.Find(reader.Value, true)[0]);
                                }
                                catch (Exception exp)
                                {
                                    MessageBox.Show("Не найден TextBox " + reader.Value + "\r\n" + exp.Message, "Ошибка загрузки XML файла");
                                    current_tbox = null;
                                }
                            }

                            if (current_type_of_obj == "ComboBox")
                            {
                                reader.MoveToFirstAttribute();
                                current_dgv = null;
                                current_chbox = null;
                                current_mtbox = null;
                                current_tbox = null;
                                try
                                {
                                    current_cbox = (ComboBox)(this.Controls.Find(reader.Value, true)[0]);
                                }
                                catch (Exception exp)
                                {
                                    MessageBox.Show("Не найден TextBox " + reader.Value + "\r\n" + exp.Message, "Ошибка загрузки XML файла");
                                    current_cbox = null;
                                }
                            }

                            if (current_type_of_obj == "MaskedTextBox")
                            {
                                reader.MoveToFirstAttribute();
                                current_dgv = null;
                                current_chbox = null;
                                current_cbox = null;
                                try
                                {
                                    current_mtbox = (MaskedTextBox)(this.Controls.Find(reader.Value, true)[0]);
                                }
                                catch (Exception exp)
                                {
                                    MessageBox.Show("Не найден MaskedTextBox " + reader.Value + "\r\n" + exp.Message, "Ошибка загрузки XML файла");
                                    current_mtbox = null;
                                }
                                current_tbox = null;
                            }

                            if (current_type_of_obj == "CheckBox")
                            {
                                reader.MoveToFirstAttribute();
                                current_dgv = null;
                                try
                                {
                                    current_chbox = (CheckBox)(this.Controls.Find(reader.Value, true)[0]);
                                }
                                catch (Exception exp)
                                {
                                    MessageBox.Show("Не найден CheckBox " + reader.Value + "\r\n" + exp.Message, "Ошибка загрузки XML файла");
                                    current_chbox = null;
                                }
                                current_mtbox = null;
                                current_tbox = null;
                                current_cbox = null;
                            }

                            break;
                        // The indentation between elements arrives as Whitespace nodes, not Text
                        // nodes, so only real element content reaches this branch.
                        case XmlNodeType.Text: //Display the text in each element.

                            // The type variable is reused to hold the text value from here on.
                            current_type_of_obj = reader.Value;
                            if (current_dgv != null)
                            {
                                try
                                {
                                    if (current_type_of_cell_in_dgv == "DataGridViewTextBoxCell")
                                    {
                                        if (current_type_of_obj == "Null") current_type_of_obj = "";
                                        current_dgv.Rows[current_dgv_row].Cells[current_column_name].Value = current_type_of_obj;
                                    }

                                    // Cell types other than the four handled here leave the cell
                                    // unchanged.
                                    if (current_type_of_cell_in_dgv == "MaskedTextBoxCell")
                                    {
                                        if (current_type_of_obj == "Null") current_type_of_obj = "";
                                        current_dgv.Rows[current_dgv_row].Cells[current_column_name].Value = current_type_of_obj;
                                    }

                                    if (current_type_of_cell_in_dgv == "DataGridViewCheckBoxCell")
                                    {
                                        if (current_type_of_obj == "Null") current_type_of_obj = "False";
                                        // Convert.ToBoolean accepts "True" and "False" in any
                                        // letter case. Any other text throws FormatException,
                                        // which the catch below reports for this cell only.
                                        current_dgv.Rows[current_dgv_row].Cells[current_column_name].Value = Convert.ToBoolean(current_type_of_obj);
                                    }

                                    if (current_type_of_cell_in_dgv == "DataGridViewComboBoxCell")
                                    {
                                        if (current_type_of_obj == "Null")
                                        {
                                            // Null clears the combo cell, leaving no item
                                            // selected.
                                            current_dgv.Rows[current_dgv_row].Cells[current_column_name].Value = null;
                                        }
                                        else
                                        {
                                            current_dgv.Rows[current_dgv_row].Cells[current_column_name].Value = current_type_of_obj;
                                        }

                                    }
                                }
                                catch (Exception exp)
                                {
                                    MessageBox.Show(exp.Message);
                                }
                            }

                            // Only one of these targets can be non-null at a time, because each
                            // object element clears the others.
                            if (current_chbox != null)
                                current_chbox.Checked = Convert.ToBoolean(current_type_of_obj);

                            if (current_tbox != null)
                                current_tbox.Text = current_type_of_obj;

                            if (current_mtbox != null)
                                current_mtbox.Text = current_type_of_obj;

                            if (current_cbox != null)
                                current_cbox.Text = current_type_of_obj;
                            break;
                    }
                }
                reader.Close();
            }
        }

        /// <summary>
        /// Runs on the UI thread and blocks it until one client connects to port 80. It reads one
        /// chunk of up to 1024 bytes and ignores its content, replies with a fixed HTML page, and
        /// then stops the listener and closes the client.
        /// </summary>
        private void button18_Click_1(object sender, EventArgs e)
        {
            TcpListener server = new TcpListener(80);
            server.Start();
            TcpClient client = server.AcceptTcpClient();

            NetworkStream stream = client.GetStream();
            Byte[] data = new Byte[1024];
            
            stream.Read(data, 0, data.Length);
            
            String resp = System.Text.Encoding.ASCII.GetString(data);

            String html = "<html><head><title>TEST PAGE2</title></head><body><p>The general text continues 111....</p></body></html>";

            // html.Length equals the byte count because ASCII encodes one byte per character. For
            // example, a page of 110 characters is sent with Content-Length 110.
            String response = "HTTP/1.1 200 OK\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: " + html.Length.ToString() + "\r\n\r\n" + html;
            Byte[] responseBytes = System.Text.Encoding.ASCII.GetBytes(response);


            stream.Write(responseBytes, 0, responseBytes.Length);
            server.Stop();
            client.Close();
        }

        /// <summary>
        /// The button's text selects the action. "Записать" creates a loader for the chosen port
        /// and starts writing the file in textBox6, and "Остановить" stops the write and resets the
        /// controls.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            if (button21.Text == "Записать")
            {
                if (comboBox1.Text != "")
                {
                    progressBar2.Value = 0;

                    loader = new SWLoader_v2(comboBox1.Text);
                    // On a newly created loader there are no handlers yet, so these removals find
                    // nothing, and the additions below attach each handler exactly once.
                    loader.SamleEvent -= new EventHandler(loader_SamleEvent);
                    loader.WritingError -= new EventHandler(loader_WritingError);
                    loader.WriteComplete -= new EventHandler(loader_WriteComplete);
                    loader.WriteSuspend -= new EventHandler(loader_WriteSuspend);
                    loader.SamleEvent += new EventHandler(loader_SamleEvent);
                    loader.WritingError += new EventHandler(loader_WritingError);
                    loader.WriteComplete += new EventHandler(loader_WriteComplete);
                    loader.WriteSuspend += new EventHandler(loader_WriteSuspend);

                    // FillFlash's return value becomes the progress maximum, and
                    // ProgressBar2Increase resets the controls when the bar reaches it.
                    progressBar2.Maximum = loader.FillFlash(textBox6.Text);

                    if (!loader.WriteFlash(comboBox1.Text))
                    {
                        MessageBox.Show("Не удалось открыть порт.\r\nУбедитесь что он выбран и не занят другим приложением");
                        return;
                    }
                    button21.Text = "Остановить";
                    // This return is needed: the button text is now "Остановить", so falling
                    // through to the check below would stop the write at once.
                    return;
                }
                else
                {
                    MessageBox.Show("Не выбран COM порт");
                }
                
            }
            // When no port is chosen, control reaches here with the text still "Записать", so
            // nothing is stopped.
            if (button21.Text == "Остановить")
            {
                loader.StopWriting();
                Reset_Writing_Controls();
            }
        }

        void loader_WriteSuspend(object sender, EventArgs e)
        {
            MessageBox.Show("Запись остановлена", "Multizone III", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        void loader_WriteComplete(object sender, EventArgs e)
        {
            MessageBox.Show("Запись окончена", "Multizone III", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Invoke runs ProgressBar2Increase on the UI thread and waits for it, whatever thread the
        /// loader raises the event on.
        /// </summary>
        void loader_SamleEvent(object sender, EventArgs e)
        {
            empty_delegate d = new empty_delegate(ProgressBar2Increase);
            this.Invoke(d);
        }

        /// <summary>
        /// Re-posts itself through Invoke when needed, so the loader's error handler and the
        /// progress step can call it from any thread.
        /// </summary>
        private void Reset_Writing_Controls()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new empty_delegate(Reset_Writing_Controls));
                return;
            }
            progressBar2.Value = 0;
            button21.Text = "Записать";
        }

        void loader_WritingError(object sender, EventArgs e)
        {
            MessageBox.Show("Ошибка записи, попробуйте еще раз");
            Reset_Writing_Controls();
        }

        /// <summary>
        /// Adds 1 per loader sample event. For example, if FillFlash returned 200, the 200th event
        /// makes Value equal Maximum, and the bar drops to 0 while the button shows "Записать"
        /// again.
        /// </summary>
        private void ProgressBar2Increase()
        {
            progressBar2.Value+=1;
            if (progressBar2.Value == progressBar2.Maximum)
            {
                 Reset_Writing_Controls();
            }
        }

        /// <summary>
        /// The chosen path goes into textBox6, which button21_Click passes to FillFlash.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            OpenFileDialog o = new OpenFileDialog();
            o.Filter = "Ajax flash file *.aff|*.aff";

            if (o.ShowDialog() == DialogResult.OK)
            {
               textBox6.Text = o.FileName;
            }
            o.Dispose();
        }

        /// <summary>
        /// Applies the exit type rules to one row of dataGridView4; column 0 is never unlocked or
        /// locked here. "Триггер" and "Включен" lock the pulse-length cell in light gray, and
        /// "Импульс" unlocks it.
        /// </summary>
        private void dataGridView4_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView4.Columns[e.ColumnIndex].Name == "exits_type")
            {
                String temp = (String)dataGridView4.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                // Any other type unlocks the cells that the LED type locks; the pulse cell is
                // then set by its own branch.
                if (temp != "Светодиод")
                    for (int column = 1; column < dataGridView4.Columns.Count; column++)
                    {
                        dataGridView4.Rows[e.RowIndex].Cells[column].ReadOnly = false;
                        dataGridView4.Rows[e.RowIndex].Cells[column].Style.BackColor = SystemColors.Window;
                    }
                if ((temp == "Триггер") || (temp == "Включен"))
                {
                    dataGridView4.Rows[e.RowIndex].Cells["exits_dlitelnost_impulsa"].ReadOnly = true;
                    dataGridView4.Rows[e.RowIndex].Cells["exits_dlitelnost_impulsa"].Style.BackColor = Color.LightGray;
                }
                if (temp == "Импульс")
                {
                    dataGridView4.Rows[e.RowIndex].Cells["exits_dlitelnost_impulsa"].ReadOnly = false;
                    dataGridView4.Rows[e.RowIndex].Cells["exits_dlitelnost_impulsa"].Style.BackColor = SystemColors.Window;
                }
                if (temp == "Светодиод")
                {
                    // "Светодиод" clears the check box columns and locks every column except
                    // exits_type in dark gray. This happens on every row except index 3, the
                    // fourth exit.
                    if (e.RowIndex != 3)
                    for (int column = 1; column < dataGridView4.Columns.Count; column++)
                    {
                        
                        String column_name = dataGridView4.Columns[column].Name;
                        if (column_name != "exits_type")
                        {
                            if (dataGridView4.Columns[column].CellType.Name == "DataGridViewCheckBoxCell")
                                dataGridView4.Rows[e.RowIndex].Cells[column].Value = false;
                            dataGridView4.Rows[e.RowIndex].Cells[column].ReadOnly = true;
                            dataGridView4.Rows[e.RowIndex].Cells[column].Style.BackColor = SystemColors.ControlDark;
                        }
                    }
                    else
                    {
                        // Row index 3 cannot take that type: setting the value raises
                        // CellValueChanged again, and that second pass unlocks the row and applies
                        // the "Импульс" rules.
                        dataGridView4.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "Импульс";
                    }
                }

                    

            }
            
        }

        /// <summary>
        /// Paints grouped captions over the header row, which has row index -1. In each pair, one
        /// column draws its caption with DrawMergedCell and a span count. Its partner, and every
        /// other column of a group, is marked Handled, so only its background is painted and the
        /// default header text is suppressed.
        /// </summary>
        private void dataGridView4_CellPainting_1(object sender, DataGridViewCellPaintingEventArgs e)
        {

            String column_name = dataGridView4.Columns[e.ColumnIndex].Name;
            
            // The background is painted for every cell, including data cells. For data cells
            // Handled stays false, so the grid's default painting still runs after this.
            e.PaintBackground(e.ClipBounds, true);
            
            if ((column_name == "exits_adc_high") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 2, "Вольтметр", e);
                e.Handled = true;
            }
            
            if ((column_name == "exits_adc_low") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((column_name == "exits_no_sig") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 2, "GSM сеть", e);
                e.Handled = true;
            }

            if ((column_name == "exits_low_sig") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((column_name == "exits_temp_high") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 2, "Температ", e);
                e.Handled = true;
            }

            if ((column_name == "exits_temp_low") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((column_name == "exits_power_on") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 2, "Питание", e);
                e.Handled = true;
            }

            if ((column_name == "exits_power_off") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((column_name == "exits_bat_off") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 2, "Батарея", e);
                e.Handled = true;
            }

            if ((column_name == "exits_bat_low") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            if ((column_name == "exits_off_guard") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 2, "Охрана", e);
                e.Handled = true;
            }

            if ((column_name == "exits_on_guard") && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            // exits_w12 is also matched by the StartsWith check below, which only sets Handled
            // again; the caption spans 12 columns.
            if ((column_name == "exits_w12") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 12, "Беспроводные датчики", e);
                e.Handled = true;
            }

            if ((column_name.StartsWith("exits_w")) && (e.RowIndex == -1))
            {
                e.Handled = true;
            }

            // exits_z4 draws a caption spanning 4 columns, and every other column whose name
            // starts with exits_z keeps only its background.
            if ((column_name == "exits_z4") && (e.RowIndex == -1))
            {
                MergedCell.DrawMergedCell(dataGridView4, e.ColumnIndex, 4, "Проводные датчики", e);
                e.Handled = true;
            }

            if ((column_name.StartsWith("exits_z")) && (e.RowIndex == -1))
            {
                e.Handled = true;
            }
        }
    }
}

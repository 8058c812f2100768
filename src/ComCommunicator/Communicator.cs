/*
 * Drives a device over a serial port. Connect sends a programming request, then polls for an "OK"
 * state. Command batches run on a background thread; each command gets a separator, a five-digit
 * CRC and the line terminator, and the thread waits on an AutoResetEvent. PORT_DataReceived sets
 * that event after storing the reply in the static ReceivedString. GetAnswer instead detaches that
 * handler and reads one reply synchronously. The terminator, separator, error count and reply are
 * static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace ComCommunicator
{
    public class Communicator
    {
        private SerialPort PORT = new SerialPort();
        private bool connected = false;
        private AutoResetEvent are = new AutoResetEvent(false);
        private Thread DataSender = null;
        public event System.EventHandler ConnectionEstablished;
        public event System.EventHandler ConnectionLost;
        public event System.EventHandler AnswerReceived;
        public static event DataReceivedEventHandler DataReceived;
        public event DataReceivedEventHandler DataReceivedToLog;
        public event WorkStartedEventHandler WorkStarted;
        public event WorkFinishedEventHandler WorkFinished;

        /// <summary>
        /// The events are called without a null check, so ConnectionEstablished and ConnectionLost
        /// each need a handler before the first Connect or Disconnect. Either event fires on every
        /// assignment, even when the value is unchanged.
        /// </summary>
        private bool Connected
        {
            get { return connected; }
            set 
            {
                connected = value;
                if (connected)
                {
                    ConnectionEstablished(null, null);
                }
                else
                {
                    ConnectionLost(null, null);
                }
            }
        }

        public bool ConnectionStatus()
        {
            return connected;
        }

        /// <summary>
        /// If the device never answers "OK", Connected becomes false and ConnectionLost fires
        /// without an exception. An exception from PORT.Open comes before the try, so it propagates
        /// without Disconnect being called.
        /// </summary>
        public void Connect(string portName)
        {
            // A port left open by an earlier Connect is closed before the name is opened again.
            PORT.Close();
            PORT = null;
            PORT = new SerialPort();
            PORT.PortName = portName;
            PORT.BaudRate = 9600;
            PORT.Parity = Parity.None;
            PORT.Handshake = Handshake.RequestToSend;
            // ReadLine splits replies on the same terminator that is appended to outgoing
            // commands.
            PORT.NewLine = NewLine;
            PORT.ReadTimeout = 2000;
            PORT.WriteTimeout = 500;
            PORT.Open();
            try
            {
                Connected = ConnectToDevice();
            }
            catch(Exception ex)
            {
                Disconnect();
                throw ex;
            }
           
        }

        /// <summary>
        /// Makes up to ten STATE polls after the PROG request and a one-second pause. Each ReadLine
        /// can block for the 2000 ms read timeout set in Connect. For example, an "OK" on the third
        /// poll returns true after two non-OK replies.
        /// </summary>
        private bool ConnectToDevice()
        {
            bool success = false;
            PORT.Write("PROG" + NewLine);
            Thread.Sleep(1000);
            PORT.DiscardOutBuffer();
            PORT.DiscardInBuffer();
            for (int i = 0; i < 10; i++)
            {
                PORT.Write("STATE" + NewLine);
                try
                {
                    string ans = PORT.ReadLine();
                    if (ans == "OK")
                        success = true;
                    if(success)
                        break;
                    Thread.Sleep(500);
                    PORT.DiscardOutBuffer();
                    PORT.DiscardInBuffer();
                }
                catch (Exception)
                {
                    
                }
            }
            return success;
        }


        public void Disconnect()
        {
            // A batch still sending is stopped first, so it does not use the closed port (unless
            // this is that batch's own thread, calling from one of its handlers).
            if (DataSender != null && DataSender.IsAlive && DataSender != Thread.CurrentThread)
            {
                DataSender.Abort();
                DataSender.Join();
            }
            PORT.Close();
            Connected = false;
        }

        /// <summary>
        /// Reset to zero at the start of each SendData. Raised by one for each command that
        /// exhausts its ten tries, and read at the end of a Write batch.
        /// </summary>
        private static ushort NumberOfErrors = 0;
        private static string newLine = "";
        private static string checkSumSeparator = "";

        /// <summary>
        /// Bundles everything the static sendData needs into the single thread argument. The
        /// delegates are captured when SendData runs, so handlers attached later never reach a
        /// batch that is already running.
        /// </summary>
        private class DataToSend
        {
            public SerialPort serialport;
            public List<string> commands;
            public AutoResetEvent are;
            public WorkFinishedEventHandler workfinished;
            public WorkStartedEventHandler workstarted;
            public DataReceivedEventHandler datareceivedtolog;
            public WorkTypes type;
            public EventHandler answerreceived;

            public DataToSend(SerialPort _serialport, List<string> _commands, AutoResetEvent _are, WorkFinishedEventHandler _workfinished,
                WorkStartedEventHandler _workstarted, DataReceivedEventHandler _datareceivedtolog, WorkTypes _type, EventHandler _answerreceived)
            {
                serialport = _serialport;
                commands = _commands;
                are = _are;
                workfinished = _workfinished;
                workstarted = _workstarted;
                datareceivedtolog = _datareceivedtolog;
                type = _type;
                answerreceived = _answerreceived;
            }
        }

        /// <summary>
        /// Both values are written into static fields, so the most recently constructed instance
        /// sets them for all instances.
        /// </summary>
        public Communicator(string _newLine, string _checkSumSeparator)
        {
            newLine = _newLine;
            checkSumSeparator = _checkSumSeparator;
        }

        private void PORT_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            DataReceivedToLog(this, new DataReceivedEventArgs("---PORT_ErrorReceived"));
        }

        /// <summary>
        /// "OK" clears the error count and "NO" raises it; any other reply leaves it unchanged.
        /// </summary>
        private void ProcessDataFromPort(string message)
        {
            if (message == "OK")
            {
                NumberOfErrors = 0;
            }
            if (message == "NO")
                NumberOfErrors++;
        }

        /// <summary>
        /// Written by PORT_DataReceived on the port's event thread and read by sendData once the
        /// event is signalled. It always holds the last line read.
        /// </summary>
        static string ReceivedString = "";

        /// <summary>
        /// Reads one line under the 1000 ms read timeout that SendData sets, logs it with a
        /// "&gt;&gt;" prefix, and then releases the waiting sender.
        /// </summary>
        private void PORT_DataReceived(object sender, SerialDataReceivedEventArgs e)//не выбрасывать исключений
        {
            try
            {
                ReceivedString = PORT.ReadLine();
                DataReceivedToLog(this, new DataReceivedEventArgs(">>" + ReceivedString));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка в Communicator.dll.PORT_DataReceived(object sender, SerialDataReceivedEventArgs e)\r\n" + ReceivedString + "\r\n" + ex.Message, "Communicator.dll", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The sender is not woken: the old ReceivedString is no answer, and it retries
                // after its wait, clearing the buffers itself.
                return;
            }
            // Clears leftovers so a partial second line is not read as the next answer, then wakes
            // the waiting sender.
            if (PORT.IsOpen)
            {
                PORT.DiscardInBuffer();
                PORT.DiscardOutBuffer();
            }
            are.Set();
        }

        /// <summary>
        /// Each command gets up to ten tries. A try clears the buffers, resets the event, writes
        /// the framed command after a 500 ms pause, and waits up to one second for a reply. A
        /// failed try costs about 2.5 s, so an abandoned command takes roughly 25 s.
        /// </summary>
        private static void sendData(object data)
        {
            #region Variables
            SerialPort serialport = ((DataToSend)data).serialport;
            List<string> commands = ((DataToSend)data).commands;
            AutoResetEvent are = ((DataToSend)data).are;
            WorkFinishedEventHandler workfinished = ((DataToSend)data).workfinished;
            WorkTypes type = ((DataToSend)data).type;
            #endregion
            ((DataToSend)data).workstarted(null, new WorkEventArgs(type, (ushort)(commands.Count)));
            foreach (string s in commands)
            {
                bool success = false;
                int counter = 0;
                do
                {
                    serialport.DiscardInBuffer();
                    serialport.DiscardOutBuffer();
                    // A late answer to the previous try must not count for this one.
                    are.Reset();
                    // The CRC covers the command from index 3, so the first three characters, the
                    // separator and the terminator are excluded. "00000" pads to five digits; a
                    // CRC of 4660 is sent as 04660.
                    string preparedCommand = s + checkSumSeparator + CheckSumCalculator.GetCRC16(s,3).ToString("00000") + newLine;
                    ((DataToSend)data).datareceivedtolog(null, new DataReceivedEventArgs("<<" + preparedCommand));
                    Thread.Sleep(500);
                    serialport.Write(preparedCommand);
                    // True only if PORT_DataReceived read a complete line within the second.
                    success = are.WaitOne(1000);
                    Thread.Sleep(10);
                    if (type == WorkTypes.Write)
                    {
                        // A Write batch accepts only the exact reply "DONE!"; any other line
                        // counts as a failed try even though the event was signalled.
                        if (ReceivedString != "DONE!") success = false;
                    }

                    if (!success)
                    {
                        counter++;
                        // The count rises only on the tenth failure, so each abandoned command
                        // adds exactly one error before the loop moves to the next command.
                        if (counter >= 10) NumberOfErrors++;
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        // DataReceived is static, so its subscribers hear replies from batches of
                        // every instance.
                        DataReceived(null, new DataReceivedEventArgs(ReceivedString)); 
                        ((DataToSend)data).answerreceived(null, null);
                    }
                } while(!success && counter < 10);
            }

            // The message box runs on the sending thread and blocks it, so WorkFinished waits
            // until the user closes the box.
            if (type == WorkTypes.Write)
            {
                if (NumberOfErrors == 0)
                {
                    MessageBox.Show("Настройки успешно записаны");
                }
                else
                {
                    MessageBox.Show("Часть настроек записать неудалось");
                }
            }

            Thread.Sleep(1000);
            // Reports the same command count as WorkStarted, whether or not any commands failed.
            workfinished(null, new WorkEventArgs(type, (ushort)(commands.Count)));
        }

        /// <summary>
        /// Sends one command and returns the first non-empty reply, or an empty string if all ten
        /// tries fail. The event handlers are left detached and both timeouts stay at 1000 ms until
        /// SendData changes them.
        /// </summary>
        public string GetAnswer(string command)
        {
            #region VARIABLES
            string ans = "";
            #endregion
            try
            {
                PORT.DataReceived -= new SerialDataReceivedEventHandler(PORT_DataReceived); //убрали способность реагировать на ответ от устройства после отправки запроса
                PORT.ErrorReceived -= new SerialErrorReceivedEventHandler(PORT_ErrorReceived);
                PORT.ReadTimeout = 1000;
                PORT.WriteTimeout = 1000;
                for (int i = 0; i < 10; i++)
                {
                    ans = "";
                    PORT.DiscardInBuffer();
                    PORT.DiscardOutBuffer();
                    // The command is framed as in sendData: CRC from index 3, padded to five
                    // digits, then the shared terminator.
                    string preparedCommand = command + checkSumSeparator + CheckSumCalculator.GetCRC16(command, 3).ToString("00000");
                    preparedCommand += NewLine;
                    DataReceivedToLog(null, new DataReceivedEventArgs("<<" + preparedCommand));
                    Thread.Sleep(200);
                    PORT.Write(preparedCommand);
                    #region try IF ReadTimeout
                    try
                    {
                        ans = PORT.ReadLine();
                        DataReceivedToLog(null, new DataReceivedEventArgs(">>" + ans));
                    }
                    catch (Exception ex)
                    {
                        DataReceivedToLog(null, new DataReceivedEventArgs("--" + ex.Message));
                    }
                    #endregion
                    if (ans.Length > 0)
                        break;
                }
            }
            catch (Exception ex)
            {
                string s = "Error in Communicator.dll\r\nGetAnswer(" + command + ")\r\n" + ex.Message;
                DataReceivedToLog(null, new DataReceivedEventArgs("--" + s));
                MessageBox.Show(s);
            }

            return ans;

        }

        /// <summary>
        /// Returns as soon as the thread is started. Progress arrives through WorkStarted,
        /// AnswerReceived, DataReceived and WorkFinished.
        /// </summary>
        public void SendData(List<string> Commands, WorkTypes Type)
        {
            Thread.Sleep(100);
            // A live sender (running, sleeping or waiting for an answer) is aborted and joined
            // before a new one starts, so at most one batch uses the port at a time.
            if (DataSender == null || DataSender.ThreadState == ThreadState.Stopped)
            {
                DataSender = new Thread(new ParameterizedThreadStart(sendData));
            }
            else
            {
                if (DataSender.IsAlive)
                {
                    DataSender.Abort();
                    DataSender.Join();
                    DataSender = new Thread(new ParameterizedThreadStart(sendData));
                }
            }

            // Removing before adding keeps exactly one subscription per handler, however many
            // times SendData is called. Removing a handler that is not attached does nothing.
            PORT.DataReceived -= new SerialDataReceivedEventHandler(PORT_DataReceived);
            PORT.ErrorReceived -= new SerialErrorReceivedEventHandler(PORT_ErrorReceived);
            PORT.DataReceived += new SerialDataReceivedEventHandler(PORT_DataReceived);
            PORT.ErrorReceived += new SerialErrorReceivedEventHandler(PORT_ErrorReceived);
            PORT.ReadTimeout = 1000;
            NumberOfErrors = 0;
            DataToSend d = new DataToSend(PORT, Commands, are, WorkFinished, WorkStarted, DataReceivedToLog, Type, AnswerReceived);
            DataSender.Start(d);
        }

        /// <summary>
        /// Returns an empty list when the system reports no ports.
        /// </summary>
        public static List<string> GetPortNames()
        {
            List<string> ports = new List<string>();
            string[] sp = SerialPort.GetPortNames();
            foreach (string s in sp)
                ports.Add(s);
            return ports;
        }

        /// <summary>
        /// Carries one log line or reply. Callers add their own prefixes: "&lt;&lt;" for sent text,
        /// "&gt;&gt;" for received text, and "--" for errors.
        /// </summary>
        public class DataReceivedEventArgs : EventArgs
        {
            private string data;

            public string MessageText
            {
                get { return data; }
            }

            public DataReceivedEventArgs(string _data)
            {
                data = _data;
            }
        }

        public class WorkEventArgs : EventArgs
        {
            public WorkTypes type;
            /// <summary>
            /// Set from a list count cast to ushort, so a batch of more than 65535 commands wraps.
            /// </summary>
            public UInt16 NumberOfCommands;
            public WorkEventArgs(WorkTypes _type, UInt16 _NumberOfCommands)
            {
                type = _type;
                NumberOfCommands = _NumberOfCommands;
            }
        }

        public delegate void DataReceivedEventHandler(Object sender, DataReceivedEventArgs e);
        public delegate void WorkFinishedEventHandler(Object sender, WorkEventArgs e);
        public delegate void WorkStartedEventHandler(Object sender, WorkEventArgs e);
        /// <summary>
        /// Connect copies this value into the port's NewLine. Changing it after Connect alters the
        /// appended terminator but not how ReadLine splits replies.
        /// </summary>
        public static string NewLine
        {
            get { return newLine; }
            set { newLine = value; }
        }

        public static string CheckSumSeparator
        {
            get { return checkSumSeparator; }
            set { checkSumSeparator = value; }
        }

        /// <summary>
        /// Write batches require "DONE!" and end with a summary message box; Read batches accept
        /// any line.
        /// </summary>
        public enum WorkTypes
        {
            Read,Write
        }
    }
}

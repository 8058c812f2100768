using System;
using System.Collections;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace SWLoader
{
    /// <summary>
    /// Sends a loaded image over one serial port on a background thread, reading the device's
    /// replies synchronously, and reports through four events.
    /// </summary>
    public class SWLoader_v2
    {
        AutoResetEvent are = new AutoResetEvent(false);

        volatile SerialPort sp = null;
        private bool ErrorReceived = false;
        private ArrayList FlashFile = new ArrayList();
        private ArrayList EpromFile = new ArrayList();
        private int NumOfErrors = 0;

        private Thread WritingThread = null;

        private bool stop_writing = false;

        public SWLoader_v2()
        {	
        }
        /// <summary>
        /// Only this constructor creates the port; after the parameterless one, WriteFlash and
        /// FlashWriter dereference a null port.
        /// </summary>
        public SWLoader_v2(string portName)
        {
            sp = new SerialPort(portName);
            sp.Handshake = Handshake.RequestToSend;           
            // ReadChar waits up to 50 seconds for each expected reply before throwing
            // TimeoutException, which FlashWriter turns into WritingError.
            sp.ReadTimeout = 50000;
        }

        /// <summary>
        /// File layout: a 4-byte little-endian length, that many program bytes, then another length
        /// and that many settings bytes. Returns the progress step count, one per 256-byte block (a
        /// partial last one included) plus one per settings byte; for 1000 and 20 bytes that is 4 + 20 = 24.
        /// </summary>
        public int FillFlash(string FlashName)
        {
            FlashFile.Clear();
            EpromFile.Clear();

            using (FileStream fs = new FileStream(FlashName, FileMode.Open))
            {
                Byte[] tmp = new Byte[4];
                fs.Read(tmp,0,4);
                int FlashSize = BitConverter.ToInt32(tmp, 0);

                // ReadByte returns -1 past the end of the file, which the checked cast refuses with
                // OverflowException, so a file shorter than its lengths is not flashed.
                for (int i = 0; i < FlashSize; i++)             
                    FlashFile.Add(checked((byte)fs.ReadByte()));

                fs.Read(tmp,0,4);
                FlashSize = BitConverter.ToInt32(tmp, 0);

                for (int i = 0; i < FlashSize; i++)
                    EpromFile.Add(checked((byte)fs.ReadByte()));
            }

            return (FlashFile.Count + 255) / 256 + EpromFile.Count;
        }

        private bool sendByte(byte bt)
        {             
            if (!ErrorReceived)
                sp.Write(new Byte[1] { bt }, 0, 1);

                return !ErrorReceived;
        }

        private void RiseEvent()
        {
            //send a sample...
            if (SamleEvent != null)
                SamleEvent(null, null);
        }

        /// <summary>
        /// Thread body: a handshake, then the program memory in 256-byte packets, then the settings
        /// memory one byte at a time, then WriteSuspend or WriteComplete. The port is always closed
        /// on exit, so each WriteFlash needs a newly constructed instance.
        /// </summary>
        private void FlashWriter()
        {

            try
            {

                Byte[] ar = (Byte[])FlashFile.ToArray(typeof(Byte));
                int numOfPacks = (FlashFile.Count + 255) / 256;

                sp.DiscardInBuffer();
                sp.DiscardOutBuffer();

                if (!stop_writing)
                {
                                        
                    // Handshake order: D, one reply char, <, five reply chars, D, one reply char.
                    // The replies are read only to keep the stream in step.
                    sp.Write("D");

                    char FirManData = (char)sp.ReadChar();

                    sp.Write("<");

                    char ver = (char)sp.ReadChar();
                    char rev = (char)sp.ReadChar();
                    char four = (char)sp.ReadChar();
                    char five = (char)sp.ReadChar();
                    char six = (char)sp.ReadChar();
                    
                    sp.Write("D");

                    char A = (char)sp.ReadChar();
                                     
                    ErrorReceived = false;
                    
                    //for All Blocks...
                    // A rejected last packet takes one more pass to be resent.
                    for (int j = 0; j < numOfPacks || ErrorReceived; j++)
                    {

                        if (stop_writing)
                            break;

                        if (ErrorReceived)
                        {
                            // Decrementing j makes the loop's increment resend the same packet;
                            // ten failures in a row end the transfer with WritingError.
                            j--;
                            NumOfErrors++;

                            if (NumOfErrors >= 10) // OPERATED 10 TIMES
                            {
                                if (WritingError != null)
                                    WritingError(this, null);

                                stop_writing = true;
                                break;
                            }
                        }

                        ErrorReceived = false;
                        int packetSize = (j * 256 + 256 <= FlashFile.Count) ? 256 : FlashFile.Count - j * 256;
                        byte CheckSum = 0;

                        // Checksum is the byte sum of the packet's data bytes modulo 256; addresses and
                        // the size field are not included.
                        for (int i = 0; i < packetSize; i++)
                            CheckSum += ar[i + j * 256];
                                             
                        A = 'a';

                        //the buffers must be clean
                        sp.DiscardInBuffer();
                        sp.DiscardOutBuffer();
                        
                        //waiting for the device's prompt
                        do
                        {
                            // Any bytes before the P prompt are discarded.
                            A = (char)sp.ReadChar();
                        } while (A != 'P');
                                               
                        // send address
                        sp.Write(new Byte[1] { (byte)(j >> 8) }, 0, 1);
                        // The address field is the block number, high byte first, not a byte
                        // offset; block 300 is sent as 0x01 0x2C.
                        sp.Write(new Byte[1] { (byte)j }, 0, 1);

                        // send data size
                        sp.Write(new Byte[1] { (byte)(packetSize >> 8) }, 0, 1);
                        sp.Write(new Byte[1] { (byte)packetSize }, 0, 1);

                        // send data
                        sp.Write(ar, j * 256, packetSize);

                        // send checksum
                        sp.Write(new Byte[1] { CheckSum }, 0, 1);
                    
                        // A single ! acknowledges the packet; any other char marks it for retry on
                        // the next pass.
                        A = (char)sp.ReadChar();

                        if (A != '!')
                            ErrorReceived = true;
                        else
                        {
                            ErrorReceived = false;
                            NumOfErrors = 0;
                            RiseEvent();
                        }
                    }

                    if (!stop_writing)
                    {
                        // Two 0xFF bytes end the program-memory phase.
                        sp.Write(new Byte[1] { 0xFF }, 0, 1);
                        sp.Write(new Byte[1] { 0xFF }, 0, 1);
                    }
                }

                if (!stop_writing)
                {

                    // read the answers.
                    char an1 = (char)sp.ReadChar();
                    // Three reply chars are consumed after the end marks before the settings phase
                    // starts.
                    char an2 = (char)sp.ReadChar();
                    char an3 = (char)sp.ReadChar();

                    //FIRM writing...

                    char A;

                    for (int i = 0; i < EpromFile.Count || ErrorReceived; i++)
                    {

                        if (stop_writing)
                            break;

                        if (ErrorReceived)
                        {
                            NumOfErrors++;
                            // As in the packet loop, ten errors in a row end the transfer with
                            // WritingError, and no end marks or WriteComplete follow.
                            i--;
                            if (NumOfErrors >= 10) // OPERATED 10 TIMES
                            {
                                if (WritingError != null)
                                    WritingError(this, null);

                                stop_writing = true;
                                break;
                            }
                        }

                        byte addrH = (byte)(i >> 8);
                        byte addrL = (byte)i;
                        byte data = (byte)EpromFile[i];
                        // Each settings record is the 16-bit index, high byte first, plus one data
                        // byte; its checksum is their sum modulo 256, so index 0x0102 with data
                        // 0x05 gives 0x08.
                        byte checksum = (byte)(addrH + addrL + data);

                        A = 'a';

                        //the buffers must be clean
                        sp.DiscardInBuffer();
                        sp.DiscardOutBuffer();

                        //waiting for the device's prompt
                        do
                        {
                            // The settings phase uses B as its prompt instead of P.
                            A = (char)sp.ReadChar();
                        } while (A != 'B');

                        // send address and data and checksum
                        sp.Write(new Byte[1] { addrH }, 0, 1);
                        sp.Write(new Byte[1] { addrL }, 0, 1);
                        sp.Write(new Byte[1] { data }, 0, 1);
                        sp.Write(new Byte[1] { checksum }, 0, 1);

                        A = (char)sp.ReadChar();

                        if (A != '!')
                            ErrorReceived = true;
                        else
                        {
                            ErrorReceived = false;
                            NumOfErrors = 0;
                            RiseEvent();
                        } 
                    }                    

                    // send two ff end marks
                    if (!stop_writing)
                    {
                        sp.Write(new Byte[1] { 0xFF }, 0, 1);
                        sp.Write(new Byte[1] { 0xFF }, 0, 1);
                    }                    
                }

                if (!stop_writing)
                {
                    sp.DiscardOutBuffer();
                    sp.DiscardInBuffer();
                }

                if (stop_writing)
                {
                    if (WriteSuspend != null)
                        WriteSuspend(this, null);
                }
                else
                {
                    if (WriteComplete != null)
                        WriteComplete(this, null);
                }
            }
            catch
            {
                // A read that fails because StopWriting closed the port is a stop; any other
                // exception, a read timeout included, is reported as WritingError.
                if (stop_writing)
                {
                    if (WriteSuspend != null)
                        WriteSuspend(this, null);
                }
                else if(WritingError != null)
                    WritingError(this, null);
            }
            finally
            {
                sp.Close();
                sp.Dispose();
            }

        }

        public event EventHandler SamleEvent;
        public event EventHandler WritingError;
        public event EventHandler WriteComplete;
        public event EventHandler WriteSuspend;    

        /// <summary>
        /// Returns false if the name is empty or the port cannot be opened; the port is opened
        /// under the name given here.
        /// </summary>
        public bool WriteFlash(string portName)
        {
            Thread.Sleep(1000);

            stop_writing = false;

            if (portName == "")
                return false;

            try
            {
                if (sp.IsOpen)
                    sp.Close();
                sp.PortName = portName;
                sp.Open();
            }
            catch (Exception)
            {
                return false;
            }

            WritingThread = new Thread(FlashWriter);
            // Marked background so an unfinished transfer does not keep the process alive.
            WritingThread.IsBackground = true;
            WritingThread.Start();

            return true;
        }

        public void StopWriting()
        {
            // The writer checks this flag only between packets, so a blocked ReadChar ends only by
            // timeout or when the port is closed below.
            stop_writing = true;
            are.Set();

            // Gives the writer a second to see the flag before the port is closed under it.
            Thread.Sleep(1000);

            if (sp != null && sp.IsOpen)
            {
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                sp.Close();
                sp.Dispose();
            }

            // Abort is attempted only when the thread is running; a thread blocked in a read is in
            // WaitSleepJoin and is left alone.
            if (WritingThread != null && WritingThread.ThreadState == ThreadState.Running)              
                WritingThread.Abort(); 
        }
    }
}

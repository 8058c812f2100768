/*
 * Loads a file holding two length-prefixed byte sections and sends them to a device over a serial
 * port: the first as numbered packets of up to 256 bytes, each with a size and a checksum, and the
 * second one byte at a time, each with its address and a checksum. A writer thread started by
 * WriteFlash drives the transfer. sp_DataReceived runs on the port's own thread, turns each device
 * reply into the shared ErrorReceived and NumOfErrors state, and signals the event that the writer
 * waits on before each step. Calls go in order: the port-name constructor, FillFlash, then
 * WriteFlash, with StopWriting able to end the transfer early. Progress, repeated errors,
 * completion and stopping are reported through four events.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace SWLoader
{
    public class SWLoader
    {
        /// <summary>
        /// Set by sp_DataReceived on a reply starting with '&gt;', '!' or '@', and by StopWriting;
        /// each Set releases one WaitOne in FlashWriter.
        /// </summary>
        AutoResetEvent are = new AutoResetEvent(false);

        volatile SerialPort sp = null;
        /// <summary>
        /// Written by the port's event thread and read by the writer thread; true after a reply
        /// starting with '@'.
        /// </summary>
        private bool ErrorReceived = false;
        private ArrayList FlashFile = new ArrayList();
        private ArrayList EpromFile = new ArrayList();
        /// <summary>
        /// Counts consecutive '@' replies; any other reply resets it to zero, and ten of them end
        /// the transfer.
        /// </summary>
        private int NumOfErrors = 0;

        private Thread WritingThread = null;

        private bool stop_writing = false;

        public SWLoader()
        {	
        }
        /// <summary>
        /// Without this constructor sp stays null, so WriteFlash's sp.IsOpen throws inside its try
        /// and it returns false.
        /// </summary>
        public SWLoader(string portName)
        {
            sp = new SerialPort(portName);
            sp.Handshake = Handshake.RequestToSend;           

            sp.DataReceived -= new SerialDataReceivedEventHandler(sp_DataReceived);
            sp.DataReceived += new SerialDataReceivedEventHandler(sp_DataReceived);
        }

        /// <summary>
        /// Both buffers are discarded on every reply, so bytes still queued for sending at that
        /// moment are dropped. Text starting with any other character only clears the error state
        /// and releases no waiter.
        /// </summary>
        private void sp_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {            
            string strRead = sp.ReadExisting();

			if (strRead.StartsWith("@"))
				ErrorReceived = true;
			else
			{
			    ErrorReceived = false;
				NumOfErrors = 0;
			}	

            sp.DiscardOutBuffer();
            sp.DiscardInBuffer();

            if (strRead.StartsWith(">") || strRead.StartsWith("!") || strRead.StartsWith("@"))
                    are.Set();
        }

        public int FillFlash(string FlashName)
        {
            FlashFile.Clear();
            EpromFile.Clear();

            using (FileStream fs = new FileStream(FlashName, FileMode.Open))
            {
                Byte[] tmp = new Byte[4];
                fs.Read(tmp,0,4);
                // BitConverter reads the four bytes in the machine's own byte order.
                int FlashSize = BitConverter.ToInt32(tmp, 0);

                // The checked cast refuses ReadByte's -1 at the end of a file shorter than its
                // lengths with OverflowException.
                for (int i = 0; i < FlashSize; i++)             
                    FlashFile.Add(checked((byte)fs.ReadByte()));

                fs.Read(tmp,0,4);
                FlashSize = BitConverter.ToInt32(tmp, 0);

                for (int i = 0; i < FlashSize; i++)
                    EpromFile.Add(checked((byte)fs.ReadByte()));
            }

            // One progress step per started 256-byte packet plus one per second-section byte: 513
            // and 3 bytes give (513 + 255) / 256 = 3, plus 3, so 6.
            return (FlashFile.Count + 255) / 256 + EpromFile.Count;
        }

        /// <summary>
        /// Writes only while no error is flagged, and reports false if the flag is set before or
        /// during the write.
        /// </summary>
        private bool sendByte(byte bt)
        {             
            if (!ErrorReceived)
                sp.Write(new Byte[1] { bt }, 0, 1);

                return !ErrorReceived;
        }

        private void FlashWriter()
        {
            Byte[] ar = (Byte[])FlashFile.ToArray(typeof(Byte));
            int numOfPacks = (FlashFile.Count + 255) / 256;
            
            //waiting for the device's prompt                               
            are.WaitOne();

            Byte[] tmp;

            if (!stop_writing)
            {    
                // send prompt
                tmp = new Byte[1] { (byte)'<' };
                // '<' answers the device's first prompt and starts the packet exchange.
                sp.Write(tmp, 0, 1);

                ErrorReceived = false;

                //for All Blocks... The pass at j == numOfPacks only waits for the last
                // packet's answer, so a rejected last packet is resent.
                for (int j = 0; j <= numOfPacks; j++)
                {   

                    //waiting for the device's prompt
                    are.WaitOne();

                    if (stop_writing)
                        break;

                    // The reply read at pass j concerns packet j - 1, so stepping j back makes the
                    // next steps resend that packet; at j == 0 the error answers '<' and packet 0
                    // is sent.
                    if (ErrorReceived)
                    {
                       NumOfErrors++;
                        
						if(j>0)
                            j--;

                        if(NumOfErrors>=10) // OPERATED 10 TIMES
                        {
                            WritingError(this, null);
                            stop_writing = true;
                            break;
                        }
                        
                        // Only this first-section error path clears both port buffers before
                        // resending.
                        sp.DiscardInBuffer();
                        sp.DiscardOutBuffer();
                    }

                    if (j == numOfPacks)
                        break;
    
                    ErrorReceived = false;
                    // Full packets are 256 bytes, and the last holds the rest: for 1000 bytes, j =
                    // 3 gives 1024 > 1000, so 1000 - 768 = 232.
                    int packetSize = (j * 256 + 256 <= FlashFile.Count) ? 256 : FlashFile.Count - j * 256;
                    byte CheckSum = 0;

                    for (int i = 0; i < packetSize; i++)                    
						CheckSum += ar[i +  j * 256];	                   

                    // send address
                    if (!sendByte((byte)(j >> 8)))
                        continue;
                    // The packet number goes out high byte first, covering numbers up to 65535.
                    if (!sendByte((byte)j))
                        continue;
					
					// send data size
                    if (!sendByte((byte)(packetSize >> 8)))
                        continue;
                    // A failed send goes on to the next pass, whose wait and error branch bring j
                    // back to this packet.
                    if (!sendByte((byte)packetSize))
                        continue;

                    // send data
                    if (!ErrorReceived)
					{
						// Packet j covers bytes j * 256 up to, but not including, j * 256 +
						// packetSize.
						int firstIndex = j * 256;
						int maxIndex = firstIndex + packetSize;

						for (int i = firstIndex; i < maxIndex; i++)							 
							if (!sendByte(ar[i]))
								break;
					}
                    
                    // Clears any signal that came in during the send, so the next WaitOne waits
                    // for the reply to this packet. A stop asked for meanwhile is seen here, since
                    // its signal may have been cleared too.
                    are.Reset();
                    if (stop_writing)
                        break;
                    
                    // send checksum
                    if (!sendByte(CheckSum) || ErrorReceived) 
                        continue;					

                    // send prompt for ok!
                    if (NumOfErrors == 0)
                        SamleEvent(this, null);
                }

                if (!stop_writing)
                {
                    // Two 0xFF bytes mark the end of the packet section.
                    sp.Write(new Byte[1] { 0xFF }, 0, 1);
                    sp.Write(new Byte[1] { 0xFF }, 0, 1);
                }
            }

            // Each byte waits for a prompt first; after an error i steps back one, so an error
            // seen at i = 5 resends byte 4.
            if (!stop_writing)
            {
                //FIRM writing...               
                
                for (int i = 0; i < EpromFile.Count; i++)
                {
                    //waiting for the device's prompt
                    are.WaitOne();
                    
                    if (stop_writing)
                        break;

                    if (ErrorReceived)
                    {
                        NumOfErrors++;
                        
						if(i>0)
							i--;
                        
						if (NumOfErrors >= 10) // OPERATED 10 TIMES
                        {
                            WritingError(this, null);                           
                            stop_writing = true;
                            break;
                        }
                    }

                    byte addrH = (byte)(i >> 8);
                    byte addrL = (byte)i;
                    byte data = (byte)EpromFile[i];
                    // Checksum is the sum of address bytes and data modulo 256: i = 300 gives 1 +
                    // 44, and data 16 makes 61.
                    byte checksum = (byte)(addrH + addrL + data);

                    // send address
                    tmp = new Byte[1] { addrH };
                    sp.Write(tmp, 0, 1);
                    tmp = new Byte[1] { addrL };
                    sp.Write(tmp, 0, 1);
                    tmp = new Byte[1] { data };
                    sp.Write(tmp, 0, 1);          
                    tmp = new Byte[1] { checksum };
                    sp.Write(tmp, 0, 1); 

                    if (NumOfErrors == 0)
                        SamleEvent(this, null);
                }
                
                // send two ff end marks
                if (!stop_writing)
                {
                    tmp = new Byte[1] { 0xFF };
                    sp.Write(tmp, 0, 1);
                    tmp = new Byte[1] { 0xFF };
                    sp.Write(tmp, 0, 1);
                }
            }

            // The writer itself closes and disposes of the port before reporting the outcome.
            sp.DiscardOutBuffer();
            sp.DiscardInBuffer();
            sp.Close();
            sp.Dispose();

            // stop_writing is set either by StopWriting or by ten errors in a row, and both cases
            // raise WriteSuspend.
            if (stop_writing)
            {
                WriteSuspend(this, null);
            }
            else
            {
                WriteComplete(this, null);
            }

        }

        public event EventHandler SamleEvent;
        public event EventHandler WritingError;
        public event EventHandler WriteComplete;
        public event EventHandler WriteSuspend;    

        /// <summary>
        /// The one-second pause comes before any check; FillFlash must have filled the data first.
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
            WritingThread.Start();
            return true;
        }

        /// <summary>
        /// Setting the flag and the event lets a writer blocked in WaitOne wake and leave its loop.
        /// The thread is aborted only if it is still in the Running state after the one-second
        /// wait, not while it is blocked waiting.
        /// </summary>
        public void StopWriting()
        {
            stop_writing = true;
            are.Set();

            Thread.Sleep(1000);

            if (sp != null && sp.IsOpen)
            {
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();
                sp.Close();
                sp.Dispose();
            }

            if (WritingThread != null && WritingThread.ThreadState == ThreadState.Running)              
                WritingThread.Abort(); 
        }
    }
}

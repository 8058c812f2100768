/*
 * Supports the configurator form and a device loader. Form1's helpers show header tooltips for
 * grid columns from an XML document and list the machine's serial ports. Loader2 reads a file
 * holding a flash image and an EEPROM image, each preceded by a 4-byte length. It then streams
 * both over a serial port on its own thread, pacing each frame on the device's one-character
 * replies, which arrive through an AutoResetEvent. MyToolTip paints the tips itself, MergedCell
 * paints a header spanning several columns, and the Properties classes give lazy access to
 * embedded resources and shared settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Threading;
 
 
namespace Configurator
{
    public partial class Form1 : Form
    {
 
        /// <summary>
        /// Looks up help text for a grid column in the ToolTips document. A missing node, or a name
        /// with an apostrophe that breaks the XPath, yields text starting with "ERROR" instead of
        /// an exception.
        /// </summary>
        private string GetToolTipText(string dgvName, string colName)
        {
            string s = "";
            try
            {
                XmlNode node = ToolTips.DocumentElement;
                // The XPath is evaluated under the document element, so the expected layout is
                // root, then a DataGridView element with a Name attribute, then a Column element
                // whose inner text is the tip. SelectSingleNode returns null when nothing matches,
                // and reading InnerText then throws into the catch.
                string XPath = @"DataGridView[@Name='" + dgvName + @"']/Column[@Name='" + colName + @"']";
                XmlNode n = node.SelectSingleNode(XPath);
                s = n.InnerText;
            }
            catch (Exception er)
            {
                s = "ERROR " + er.Message;
            }
            return s;
        }
 
        private void showDgvToolTip(DataGridViewColumn col)
        {
            Point lockDownp;
            // Converts the screen mouse position to grid client coordinates, then moves it 20
            // pixels down so the tip sits below the cursor.
            lockDownp = col.DataGridView.PointToClient(Control.MousePosition);
            lockDownp.Y = lockDownp.Y + 20;
            string tipText = GetToolTipText(col.DataGridView.Name, col.Name);
            if (!tipText.StartsWith("ERROR")) toolTip.showTTP(tipText, col.DataGridView, lockDownp);
        }
 
        private void dgvOwners_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Hides on leaving any cell, although only header cells show a tip.
            toolTip.hideTTP();
        }
 
        private void dgvOwners_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header row, so tips appear only over headers.
            if (e.RowIndex == -1) showDgvToolTip(((DataGridView)sender).Columns[e.ColumnIndex]);
        }
 
        #region GetComPorts
 
        private void GetComPorts()
        {
            // Clearing first means a double-click replaces the list instead of appending duplicate
            // port names.
            comboBox1.Items.Clear();
            string[] ls = System.IO.Ports.SerialPort.GetPortNames();
            foreach (string l in ls) comboBox1.Items.Add(l);
        }
 
 
        private void textBox1_DoubleClick(object sender, EventArgs e)
        {
            GetComPorts();
        }
        #endregion
 
 
        /// <summary>
        /// Pairs a device code with its label; because ToString returns DisplayText, a list control
        /// shows the label while the item still carries Code.
        /// </summary>
        public class WirelessCode
        {
            public string Code;
            public string DisplayText;
            public WirelessCode() { }
            public WirelessCode(string _code, string _displayText)
            {
                Code=_code; DisplayText=_displayText;
            }
            public override string ToString()
            {
                return DisplayText;
            }
        }
 
        private delegate void ProgressBarMaximum(int num);
        private delegate void empty_delegate();
        private delegate void string_delegate(string message);
 
    }
 
}
 
namespace Configurator
{
 
    /// <summary>
    /// Writes a loaded image to a device over the serial port named in the constructor. The caller
    /// runs FillFlash, then WriteFlash, and may cancel with StopWriting. With the parameterless
    /// constructor sp stays null, so WriteFlash's open attempt throws inside its try and WriteFlash
    /// returns false.
    /// </summary>
    class Loader2
    {
        /// <summary>
        /// SamleEvent and WritingError are raised on the writer thread without a null check, so
        /// both need a subscriber before WriteFlash starts.
        /// </summary>
        public event EventHandler SamleEvent;
 
        public event EventHandler WritingError;
 
        public event EventHandler WriteComplete;
 
        public Loader2() { }
 
        public Loader2(string portName)
        {
            sp = new System.IO.Ports.SerialPort(portName);
            sp.Handshake = System.IO.Ports.Handshake.RequestToSend;
            // Removing the handler before adding it keeps exactly one subscription.
            sp.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);
            sp.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(sp_DataReceived);
            sp.WriteTimeout = 5000;
            sp.ReadTimeout = 5000;
        }
 
        /// <summary>
        /// Starts unsignaled; the DataReceived handler sets it on each reply, and FlashWriter waits
        /// on it before each frame.
        /// </summary>
        private AutoResetEvent are = new AutoResetEvent(false);
        private volatile System.IO.Ports.SerialPort sp = null;
        private bool ErrorReceived = false;
 
        private void sp_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Runs on a thread-pool thread and takes whatever text has arrived. Only its first
            // character is classified: "@" marks an error, and anything else clears the error flag
            // and the consecutive-error count. Only ">", "!" or "@" release the writer.
            string rec = sp.ReadExisting();
 
            if (rec.StartsWith("@")) { ErrorReceived = true; } else { ErrorReceived = false; NumOfErrors = 0; };
            if (rec.StartsWith(">") || rec.StartsWith("!") || rec.StartsWith("@")) are.Set();
        }
 
        private System.Collections.ArrayList FlashFile = new System.Collections.ArrayList();
        private System.Collections.ArrayList EpromFile = new System.Collections.ArrayList();
 
 
 
        /// <summary>
        /// File layout: a 4-byte count in BitConverter's machine byte order, that many flash bytes,
        /// then a second count and the EEPROM bytes. Both lists are cleared first, so each call
        /// replaces the previous image. The result equals the number of progress events a write
        /// without errors raises. For example, 768 flash bytes and 512 EEPROM bytes give 3 + 512 =
        /// 515.
        /// </summary>
        public int FillFlash(string FlashName)
        {
            FlashFile.Clear();
            EpromFile.Clear();
 
            using (System.IO.FileStream fs = new System.IO.FileStream(FlashName, System.IO.FileMode.Open))
            {
                byte[] l = new byte[4];
                fs.Read(l, 0, 4);
                Int32 FlashSize = BitConverter.ToInt32(l, 0);
                for (int i = 0; i < FlashSize; ++i)
                {
                    // ReadByte returns -1 at end of file, which the checked cast refuses with
                    // OverflowException, so a short file is not loaded.
                    FlashFile.Add(checked((byte)fs.ReadByte()));
                }
 
                fs.Read(l, 0, 4);
                FlashSize = BitConverter.ToInt32(l, 0);
                for (int i = 0; i < FlashSize; ++i)
                {
                    EpromFile.Add(checked((byte)fs.ReadByte()));
                }
            }
 
 
            return (FlashFile.Count / 256 + EpromFile.Count);
        }
 
 
        int NumOfErrors = 0;
 
        private Thread WritingThread = null;
        private bool stop_writing = false;
        /// <summary>
        /// The writer first waits for any reply from the device, or for StopWriting's signal. It
        /// then sends "&lt;", and afterwards the flash pages and the EEPROM bytes. It always ends
        /// by closing the port and raising WriteComplete, whether it finished, failed or was
        /// stopped.
        /// </summary>
        private void FlashWriter()
        {
            byte[] b = (byte[])FlashFile.ToArray(typeof(byte));
            int num_pages = FlashFile.Count / 256;
 
            are.WaitOne();
            if (!stop_writing)
            {
                sp.Write("<");
                System.Threading.Thread.Sleep(200);
                // Signals the event itself, so page 0 goes out after the 200 ms pause without
                // waiting for a new signal. The Reset after each wait drops any extra signal, so
                // each later page waits for a fresh reply.
                are.Set();
 
                for (int page = 0; page < num_pages; page++)
                {
                    are.WaitOne(); System.Threading.Thread.Sleep(100);
                    are.Reset();
                    if (stop_writing) break;
                    // page-- cancels the loop increment, so the rejected page is resent; an error
                    // before page 0 (the answer to "<") sends page 0. NumOfErrors counts only
                    // consecutive "@" replies, because any other reply resets it.
                    if (ErrorReceived) { NumOfErrors++; if (page > 0) page--; if (NumOfErrors >= 10) { WritingError(this, null); stop_writing = true; break; } }
                    ErrorReceived = false;
                    // The checksum is the 8-bit wrapping sum of the page's 256 bytes; for example,
                    // 0x80 + 0x90 = 0x110 leaves 0x10.
                    byte check_sum = 0;
                    int inc = page * 256 + 256;
                    int rec = 256;
                    if (inc > FlashFile.Count) rec = FlashFile.Count - page * 256;
                    for (int i = 0; i < 256; i++)
                    {
                        check_sum = (byte)(check_sum + b[i + page * 256]);
                    }
                    // Each frame is 261 bytes: the page number as two big-endian bytes, the byte
                    // count likewise, 256 data bytes, then the checksum. For example, page 3
                    // starts 00 03 01 00.
                    sp.Write(new byte[] { (byte)(page >> 8) }, 0, 1);
                    sp.Write(new byte[] { (byte)page }, 0, 1);
                    sp.Write(new byte[] { (byte)(rec >> 8) }, 0, 1);
                    sp.Write(new byte[] { (byte)rec }, 0, 1);
                    sp.Write(b, page * 256, 256);
                    sp.Write(new byte[] { check_sum }, 0, 1);
                    // The count is nonzero after an "@" reply, so a resent page does not advance
                    // progress.
                    if (NumOfErrors == 0) SamleEvent(this, null);
                }
                if (!stop_writing)
                {
                    // Two 0xFF bytes follow the last page and are sent only when the flash phase
                    // was not stopped.
                    sp.Write(new byte[] { 0xFF }, 0, 1);
                    sp.Write(new byte[] { 0xFF }, 0, 1);
                }
            }
            if (!stop_writing)
            {
                // Each EEPROM byte waits for its own reply; the first wait takes the device's
                // answer to the flash terminator.
                for (int col = 0; col < EpromFile.Count; col++)
                {
                    are.WaitOne();
                    if (stop_writing) break;
                    if (ErrorReceived) { NumOfErrors++; if (col > 0) col--; if (NumOfErrors >= 10) { WritingError(this, null); break; } }
                    byte ch1 = (byte)(col >> 8);
                    byte ch2 = (byte)col;
                    byte ch3 = (byte)EpromFile[col];
                    // The frame is the address high byte, the address low byte, the value, and
                    // their 8-bit sum. For example, address 0x0102 with value 0x10 sends 01 02 10
                    // 13.
                    byte ch4 = (byte)(ch1 + ch2 + ch3);
                    sp.Write(new byte[] { ch1 }, 0, 1);
                    sp.Write(new byte[] { ch2 }, 0, 1);
                    sp.Write(new byte[] { ch3 }, 0, 1);
                    sp.Write(new byte[] { ch4 }, 0, 1);
                    if (NumOfErrors == 0) SamleEvent(this, null);
                }
 
                sp.Write(new byte[] { 0xFF }, 0, 1);
                sp.Write(new byte[] { 0xFF }, 0, 1);
            }
            // Buffers are discarded before closing, so unsent bytes or unread replies do not carry
            // over; after Dispose this instance's port cannot be reused.
            sp.DiscardOutBuffer();
            sp.DiscardInBuffer();
            sp.Close();
            sp.Dispose();
            if (WriteComplete != null) WriteComplete(this, null);
 
        }
 
        /// <summary>
        /// portName is only checked for being empty; the port actually opened is the one named in
        /// the constructor. The 1 s sleep blocks the caller.
        /// </summary>
        public bool WriteFlash(string portName)
        {
            Thread.Sleep(1000);
            stop_writing = false;
            if (portName == "") return false;
            try
            {
                if (sp.IsOpen) sp.Close();
                sp.Open();
            }
            catch (Exception)
            {
                return false;
            }
            WritingThread = new Thread(new ThreadStart(FlashWriter));
            // As a foreground thread, the writer keeps the process alive until it finishes.
            WritingThread.IsBackground = false;
            WritingThread.Priority = ThreadPriority.AboveNormal;
            WritingThread.Start();
            return true;
        }
 
 
        public void StopWriting()
        {
            // Setting the flag and then signaling wakes a writer blocked in WaitOne, so it sees
            // the flag and leaves. The 1 s sleep gives it time to close the port itself before
            // this method checks IsOpen.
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
            // Only a thread in the Running state is aborted; one blocked in a wait or sleep
            // reports WaitSleepJoin and is left alone.
            if (WritingThread != null && WritingThread.ThreadState == System.Threading.ThreadState.Running) WritingThread.Abort();
        }
    }
 
}
 
namespace Configurator
{
    class MyToolTip : ToolTip
    {
        public string Message;
 
        public MyToolTip()
        {
            //connect instance methods to event handler events
            OwnerDraw = true;
            this.Draw += new DrawToolTipEventHandler(this.OnDraw);
 
            this.Popup += new PopupEventHandler(MyToolTip_Popup);
        }
        public MyToolTip(System.ComponentModel.IContainer Cont)
        {
            //connect instance methods to event handler events
            OwnerDraw = true;
            this.Draw += new DrawToolTipEventHandler(this.OnDraw);
 
            this.Popup += new PopupEventHandler(MyToolTip_Popup);
        }
 
        private void MyToolTip_Popup(object sender, PopupEventArgs e)
        {
            // The popup size comes from Message measured in 16-point Arial. The drawing, however,
            // uses ToolTipText and the event's font, so Message should hold the shown text for the
            // box to fit it.
            using (Font font = new Font("Arial", 16))
                e.ToolTipSize = TextRenderer.MeasureText(Message, font);
        }
        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.AliceBlue, e.Bounds);
            // The border rectangle is one pixel smaller than the bounds, so its right and bottom
            // edges stay inside the painted area.
            e.Graphics.DrawRectangle(Pens.Chocolate, new Rectangle(0, 0, e.Bounds.Width - 1,
                e.Bounds.Height - 1));
            e.Graphics.DrawString(e.ToolTipText, e.Font, System.Drawing.Brushes.Red, e.Bounds);
        }
    }
}
 
namespace Configurator.Properties
{
 
 
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
 
        private static global::System.Resources.ResourceManager resourceMan;
 
        private static global::System.Globalization.CultureInfo resourceCulture;
 
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }
 
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((object.ReferenceEquals(resourceMan, null)))
                {
                    // Created on first access and cached in resourceMan; later calls reuse it.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Configurator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
 
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                // Null by default, in which case resource lookups use the current UI culture.
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
 
        internal static string tooltips_attributes
        {
            get
            {
                return ResourceManager.GetString("tooltips_attributes", resourceCulture);
            }
        }
 
        internal static System.Drawing.Bitmap Play1Normal
        {
            get
            {
                object obj = ResourceManager.GetObject("Play1Normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
 
        internal static System.Drawing.Bitmap RecordNormalRed
        {
            get
            {
                object obj = ResourceManager.GetObject("RecordNormalRed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
 
        internal static System.Drawing.Bitmap SecurLogo
        {
            get
            {
                object obj = ResourceManager.GetObject("SecurLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
 
        internal static System.Drawing.Bitmap SecurLogoLight
        {
            get
            {
                object obj = ResourceManager.GetObject("SecurLogoLight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
 
        internal static System.Drawing.Icon SecurLogoLight1
        {
            get
            {
                object obj = ResourceManager.GetObject("SecurLogoLight1", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
 
 
namespace Configurator 
{
    class GPRS 
    {
        public GPRS() { }
    }
}
 
 
namespace Configurator.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// A single synchronized instance, created with the class and shared through Default.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
    }
}
 
 
namespace Configurator
{
    class MergedCell
    {
        /// <summary>
        /// _Rect is a struct copy, so shrinking its height by one pixel leaves the caller's
        /// rectangle unchanged. The text is centered both ways.
        /// </summary>
        private  static void DrawString(string _Text, Rectangle _Rect, Graphics _Gr, Font _Font, Brush _Brush)
        {
            SizeF strSize = _Gr.MeasureString(_Text, _Font, _Rect.Width);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.FitBlackBox;
            _Rect.Height -= 1;
            _Gr.DrawString(_Text, _Font, _Brush, _Rect, sf);
            sf.Dispose();
        }
 
        /// <summary>
        /// Paints the header of column _StartCell, which must be the cell being painted, as two
        /// rows. The top half spans _NumCells columns ending at _StartCell and shows _TopText. The
        /// bottom half shows each spanned column's own header text. Neighbours are found by column
        /// index, so the layout matches the screen only when those columns sit side by side in
        /// index order.
        /// </summary>
        public static void DrawMergedCell(DataGridView _DGV, int _StartCell, int _NumCells, string _TopText, DataGridViewCellPaintingEventArgs e)
        {
            Color HColor = _DGV.ColumnHeadersDefaultCellStyle.BackColor;
            Brush sb = new SolidBrush(HColor);
            Color borderColor = SystemColors.ControlDark;
            Font font = new Font(_DGV.DefaultCellStyle.Font.Name, (float)7.5);
            SolidBrush FontCol = new SolidBrush(_DGV.DefaultCellStyle.ForeColor);
            Rectangle rect = new Rectangle();
            rect.Y = e.CellBounds.Y;
            rect.Height = e.CellBounds.Height / 2;
            // Starts at the painted cell's right edge and widens leftward by each spanned column's
            // width. For example, with cell X 300, width 60, _StartCell 5, _NumCells 3 and all
            // widths 60, the rectangle spans X 180 to 360.
            rect.X = e.CellBounds.X + e.CellBounds.Width;
            for (int i = _StartCell; i > _StartCell - _NumCells; --i)
            {
                int w = _DGV.Columns[i].Width;
                rect.X = rect.X - w;
                rect.Width = rect.Width + w;
            }
            // Insets the band 2 pixels from the top and right so the grid's own header border
            // stays visible.
            rect.Y = rect.Y + 2;
            rect.Width = rect.Width - 2;
            e.Graphics.FillRectangle(sb, rect);
            Point p1 = new Point();
            p1.X = rect.X; p1.Y = rect.Y + +rect.Height;
            Point p2 = new Point();
            p2.X = rect.X + rect.Width - 1; p2.Y = p1.Y;
            using (Pen pen = new Pen(SystemColors.ControlDark, 1))
                e.Graphics.DrawLine(pen, p1, p2);
            DrawString(_TopText, rect, e.Graphics, font, FontCol);
            Rectangle rect1 = new Rectangle();
            rect1.X = e.CellBounds.X; rect1.Width = e.CellBounds.Width;
            // The lower label row is as tall as the top band and starts right under it.
            rect1.Y = rect.Y + rect.Height; rect1.Height = rect.Height;
            string stri = _DGV.Columns[e.ColumnIndex].HeaderText;
            DrawString(stri, rect1, e.Graphics, font, FontCol);
            // Walks leftward from the column before _StartCell, placing each header label one
            // column width further left.
            for (int i = _StartCell - 1; i > _StartCell - _NumCells; --i)
            {
                stri = _DGV.Columns[i].HeaderText;
                int w = _DGV.Columns[i].Width;
                rect1.X = rect1.X - w;
                rect1.Width = w;
                DrawString(stri, rect1, e.Graphics, font, FontCol);
 
 
            }
            // The brush, font and text brush are created per paint call and released here.
            sb.Dispose();
            font.Dispose();
            FontCol.Dispose();
        }
    }
}

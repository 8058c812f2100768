/*
 * Part of the configurator window: it holds the link state (serial port name, TCP listener and
 * client, GPRS and CSD threads, wait handles), the per-category row counts, and properties that
 * clamp timing values into 0..255. Several of those setters copy the clamped value into fixed rows
 * of one or more grids. While they write, they detach each grid's CellValueChanged handler and
 * reattach it afterwards, so the bulk writes don't run the per-cell handlers. fill_lists builds a
 * two-way character table: dev_to_win turns a device code (its index) into text, and win_to_dev
 * turns text back into that code. The constructor fixes the thread culture before any control is
 * built.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using Microsoft.Win32;
using System.IO.Ports;
using System.Net.Sockets;
using System.Xml;

namespace Configurator
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private double VoltageKoefficient = 0.06645751633986928;
		private formGroups frmGroups = null;
		private System.Windows.Forms.Timer replyTimer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Element n is the text for device code n, appended in code order by fill_lists; being an
		/// ArrayList, entries come back as object and need a cast to string.
		/// </summary>
		private ArrayList dev_to_win = new ArrayList();
		/// <summary>
		/// Reverse of dev_to_win; Dictionary.Add throws on a key already present, so fill_lists can
		/// fill it only once per form instance.
		/// </summary>
		private Dictionary<string, int> win_to_dev = new Dictionary<string, int>();
		private string serial_port_result="";
		private bool GPRS_connected = false;
		byte call_TIME = 0;
		byte calls_TO_BE_MADE = 0;
		byte sms_TO_BE_SEND = 0;
		int ignoreTime = 0;
		int onGuardDelayTime = 0;

		/// <summary>
		/// Created unsignaled, so the first WaitOne on it blocks until some thread calls Set;
		/// AutoResetEvent then resets after releasing one waiter.
		/// </summary>
		EventWaitHandle wh = new AutoResetEvent(false);
		/// <summary>
		/// This constructor binds to any local address on port 25000 but does not accept
		/// connections until Start is called in start_listener.
		/// </summary>
		TcpListener listener = new TcpListener( 25000);
		CustomToolTipDemo.CustomizedToolTip toolTip = new CustomToolTipDemo.CustomizedToolTip();
		XmlDocument ToolTips = new XmlDocument();
		Dictionary<string, string> WirelessCodes = new Dictionary<string, string>();
		/// <summary>
		/// Created signaled, unlike wh and ev_state, so the first WaitOne passes at once and the
		/// event then resets, which blocks the next waiter until Set.
		/// </summary>
		AutoResetEvent ev = new AutoResetEvent(true);
		string com_port = "";
		bool readDeviceResult = false;
		bool stopCommunicating = false;
		/// <summary>
		/// Several of these counts equal row counts hard-coded in the setters below: 4 zone rows, 2
		/// adc rows, 2 temp rows, 12 wireless rows, 4 power rows and 10 owner rows.
		/// </summary>
		int zone_num_sms = 4;
		int adc_num_sms = 2;
		int exit_num_sms = 4;
		int owner_num_sms = 10;
		int owner_num_notiffs = 10;
		int others_num_sms = 1;
		int signal_num_sms = 2;
		int temp_num_sms = 2;
		int wireless_num_sms = 12;
		int brelok_num_sms = 1;
		int buttons_num_sms = 20;
		int power_num_sms = 4;
		int zone_num_sms_r = 1;
		int adc_num_sms_r = 1;
		int exit_num_sms_r = 1;
		int owner_num_sms_r = 1;
		int owner_num_notiffs_r = 10;
		int others_num_sms_r = 1;
		int signal_num_sms_r = 1;
		int temp_num_sms_r = 1;
		int wireless_num_sms_r = 12;
		int hardware_information_r = 1;
		string WHAT = "";
		int WritingErrors = 0;
		Thread readerThread = null;
		Thread writerThread = null;
		bool port_is_free = true;
		AutoResetEvent ev_state = new AutoResetEvent(false);
		NetworkStream stream = null;
		TcpClient client = null;
		TcpListener server = null;
		bool GPRS_waiting = false;
		Thread GPRSThread = null;
		SWLoader.SWLoader_v2 loader = new SWLoader.SWLoader_v2();
		Thread CSDThread = null;

        public Form1() {
            // The culture is set before InitializeComponent so controls and later parsing and
            // formatting on this thread use en-US rules, for example '.' as the decimal separator
            // in double values such as VoltageKoefficient.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-Us");
            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-Us");
            InitializeComponent();
        }


        /// <summary>
        /// int facade over the byte field call_TIME; the setter clamps first, so 300 is stored as
        /// 255 and -5 as 0.
        /// </summary>
        private int CALL_TIME
		{
			get
			{
				return call_TIME;
			}
			set
			{
				try
				{
					if (value > 255) value = 255;
					if (value < 0) value = 0;
					byte n = 0;
					// After clamping, the text always holds 0..255, so byte.Parse succeeds and the
					// catch below is not reached for any int input.
					n = byte.Parse(value.ToString());
					call_TIME = n;
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		/// <summary>
		/// Takes the count as text; int.Parse throws on empty, non-numeric or out-of-int text, and
		/// a null value throws on ToString, so the message box shows and calls_TO_BE_MADE keeps its
		/// old value. Example: "300" parses, clamps to 255 and 255 goes into every owner row.
		/// </summary>
		private string CALLS_TO_BE_MADE
		{
			get
			{
				return calls_TO_BE_MADE.ToString();
			}
			set
			{
				try
				{
					int n = 0;
					n = int.Parse(value.ToString());
					if (n > 255) n = 255;
					if (n < 0) n = 0;
					calls_TO_BE_MADE = (byte)n;
					// Removing a freshly built delegate works because delegates compare equal by
					// target and method; without it each of the ten cell writes would run
					// dataGridView2_CellValueChanged.
					dgvOwners.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView2_CellValueChanged);
					// Assumes dgvOwners has at least ten rows; fewer makes Rows[i] throw, which
					// lands in the catch.
					for (int i = 0; i < 10; i++)
					{
						dgvOwners.Rows[i].Cells["owner_num_of_messages"].Value = calls_TO_BE_MADE;
					}
					dgvOwners.CellValueChanged += new DataGridViewCellEventHandler(dataGridView2_CellValueChanged);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		/// <summary>
		/// Same clamp-then-parse path as CALL_TIME, stored in the byte sms_TO_BE_SEND.
		/// </summary>
		private int SMS_TO_BE_SEND
		{
			get
			{
				return sms_TO_BE_SEND;
			}
			set
			{
				try
				{
					if (value > 255) value = 255;
					if (value < 0) value = 0;
					byte n = 0;
					n = byte.Parse(value.ToString());
					sms_TO_BE_SEND = n;
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
		/// <summary>
		/// Unlike the setters above, there is no try block: the value is stored, then clamped (400
		/// becomes 255), and any exception from a short grid reaches the caller.
		/// </summary>
		private int IgnoreTime
		{
			get
			{
				return ignoreTime;
			}
			set
			{
				ignoreTime = value;
				if (ignoreTime > 255) ignoreTime = 255;
				if (ignoreTime < 0) ignoreTime = 0;
				// All six handlers are detached before any cell is written, so no grid's handler
				// sees the value arriving in another grid.
				dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
				dataGridView3.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView3_CellValueChanged);
				dataGridView6.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView6_CellValueChanged);
				dataGridView8.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView8_CellValueChanged);
				dgvWirelessZones.CellValueChanged -= new DataGridViewCellEventHandler(dgvWirelessZones_CellValueChanged);
				dgvPower.CellValueChanged -= new DataGridViewCellEventHandler(dgvPower_CellValueChanged);
				// Row counts assumed here: 4 in dataGridView1, 2 each in dataGridView3,
				// dataGridView6 and dataGridView8, 12 in dgvWirelessZones and 4 in dgvPower.
				for (int i = 0; i < 4; i++)
				{
					dataGridView1.Rows[i].Cells["z_auto_check_time"].Value = ignoreTime;
				}
				for (int i = 0; i < 2; i++)
				{
					dataGridView3.Rows[i].Cells["a_auto_check_time"].Value = ignoreTime;
				}
				for (int i = 0; i < 2; i++)
				{
					dataGridView6.Rows[i].Cells["dataGridViewTextBoxColumn13"].Value = ignoreTime;
				}
				for (int i = 0; i < 2; i++)
				{
					dataGridView8.Rows[i].Cells["temp_ignore_time"].Value = ignoreTime;
				}
				for (int i = 0; i < 12; i++)
				{
					dgvWirelessZones.Rows[i].Cells["wireless_ignore_time"].Value = ignoreTime;
				}
				for (int i = 0; i < 4; i++)
				{
					dgvPower.Rows[i].Cells["power_ignore_time"].Value = ignoreTime;
				}
				dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
				dataGridView3.CellValueChanged += new DataGridViewCellEventHandler(dataGridView3_CellValueChanged);
				dataGridView6.CellValueChanged += new DataGridViewCellEventHandler(dataGridView6_CellValueChanged);
				dataGridView8.CellValueChanged += new DataGridViewCellEventHandler(dataGridView8_CellValueChanged);
				dgvWirelessZones.CellValueChanged += new DataGridViewCellEventHandler(dgvWirelessZones_CellValueChanged);
				dgvPower.CellValueChanged += new DataGridViewCellEventHandler(dgvPower_CellValueChanged);
			}
		}

		/// <summary>
		/// Clamps like IgnoreTime (-3 becomes 0) but writes only to dataGridView1, dataGridView3
		/// and dgvWirelessZones.
		/// </summary>
		private int OnGuardDelayTime
		{
			get
			{
				return onGuardDelayTime;
			}
			set
			{
				onGuardDelayTime = value;
				if (onGuardDelayTime > 255) onGuardDelayTime = 255;
				if (onGuardDelayTime < 0) onGuardDelayTime = 0;
				// dataGridView6 and dataGridView8 handlers are detached and reattached although
				// none of their cells are written; dgvPower's handler stays attached because none
				// of its cells change.
				dataGridView1.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
				dataGridView3.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView3_CellValueChanged);
				dataGridView6.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView6_CellValueChanged);
				dataGridView8.CellValueChanged -= new DataGridViewCellEventHandler(dataGridView8_CellValueChanged);
				dgvWirelessZones.CellValueChanged -= new DataGridViewCellEventHandler(dgvWirelessZones_CellValueChanged);
				for (int i = 0; i < 4; i++)
				{
					dataGridView1.Rows[i].Cells["zone_alarm_offset"].Value = onGuardDelayTime;
				}
				for (int i = 0; i < 2; i++)
				{
					dataGridView3.Rows[i].Cells["adc_guard_offset_time"].Value = onGuardDelayTime;
				}

				for (int i = 0; i < 12; i++)
				{
					dgvWirelessZones.Rows[i].Cells["wireless_on_guard_delay_time"].Value = onGuardDelayTime;
				}
				dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
				dataGridView3.CellValueChanged += new DataGridViewCellEventHandler(dataGridView3_CellValueChanged);
				dataGridView6.CellValueChanged += new DataGridViewCellEventHandler(dataGridView6_CellValueChanged);
				dataGridView8.CellValueChanged += new DataGridViewCellEventHandler(dataGridView8_CellValueChanged);
				dgvWirelessZones.CellValueChanged += new DataGridViewCellEventHandler(dgvWirelessZones_CellValueChanged);
			}
		}
		/// <summary>
		/// AcceptTcpClient blocks the calling thread until a client connects; the accepted client
		/// and its stream are held only in locals, not in the client and stream fields.
		/// </summary>
		void start_listener() {
			listener.Start();
			TcpClient client = listener.AcceptTcpClient();
			NetworkStream ns = client.GetStream();
		}
		/// <summary>
		/// Both tables must list the same entries in the same order, since the code for a character
		/// is its index in dev_to_win. Digits take 0x00-0x09, Latin capitals 0x0A-0x23, Latin lower
		/// case 0x24-0x3D, Cyrillic capitals 0x3E-0x5D and Cyrillic lower case 0x5E-0x7D. Then come
		/// ё at 0x7E and "Enter" and the punctuation from 0x7F to 0x8B, 140 entries in all.
		/// </summary>
		private void fill_lists() {
			dev_to_win.Add("0");
			dev_to_win.Add("1");
			dev_to_win.Add("2");
			dev_to_win.Add("3");
			dev_to_win.Add("4");
			dev_to_win.Add("5");
			dev_to_win.Add("6");
			dev_to_win.Add("7");
			dev_to_win.Add("8");
			dev_to_win.Add("9");
			// Latin "A" here and Cyrillic "А" at index 0x3E are distinct keys and codes, though
			// they look alike.
			dev_to_win.Add("A");
			dev_to_win.Add("B");
			dev_to_win.Add("C");
			dev_to_win.Add("D");
			dev_to_win.Add("E");
			dev_to_win.Add("F");
			dev_to_win.Add("G");
			dev_to_win.Add("H");
			dev_to_win.Add("I");
			dev_to_win.Add("J");
			dev_to_win.Add("K");
			dev_to_win.Add("L");
			dev_to_win.Add("M");
			dev_to_win.Add("N");
			dev_to_win.Add("O");
			dev_to_win.Add("P");
			dev_to_win.Add("Q");
			dev_to_win.Add("R");
			dev_to_win.Add("S");
			dev_to_win.Add("T");
			dev_to_win.Add("U");
			dev_to_win.Add("V");
			dev_to_win.Add("W");
			dev_to_win.Add("X");
			dev_to_win.Add("Y");
			dev_to_win.Add("Z");
			dev_to_win.Add("a");
			dev_to_win.Add("b");
			dev_to_win.Add("c");
			dev_to_win.Add("d");
			dev_to_win.Add("e");
			dev_to_win.Add("f");
			dev_to_win.Add("g");
			dev_to_win.Add("h");
			dev_to_win.Add("i");
			dev_to_win.Add("j");
			dev_to_win.Add("k");
			dev_to_win.Add("l");
			dev_to_win.Add("m");
			dev_to_win.Add("n");
			dev_to_win.Add("o");
			dev_to_win.Add("p");
			dev_to_win.Add("q");
			dev_to_win.Add("r");
			dev_to_win.Add("s");
			dev_to_win.Add("t");
			dev_to_win.Add("u");
			dev_to_win.Add("v");
			dev_to_win.Add("w");
			dev_to_win.Add("x");
			dev_to_win.Add("y");
			dev_to_win.Add("z");
			dev_to_win.Add("А");
			dev_to_win.Add("Б");
			dev_to_win.Add("В");
			dev_to_win.Add("Г");
			dev_to_win.Add("Д");
			dev_to_win.Add("Е");
			dev_to_win.Add("Ж");
			dev_to_win.Add("З");
			dev_to_win.Add("И");
			dev_to_win.Add("Й");
			dev_to_win.Add("К");
			dev_to_win.Add("Л");
			dev_to_win.Add("М");
			dev_to_win.Add("Н");
			dev_to_win.Add("О");
			dev_to_win.Add("П");
			dev_to_win.Add("Р");
			dev_to_win.Add("С");
			dev_to_win.Add("Т");
			dev_to_win.Add("У");
			dev_to_win.Add("Ф");
			dev_to_win.Add("Х");
			dev_to_win.Add("Ц");
			dev_to_win.Add("Ч");
			dev_to_win.Add("Ш");
			dev_to_win.Add("Щ");
			dev_to_win.Add("Ъ");
			dev_to_win.Add("Ы");
			dev_to_win.Add("Ь");
			dev_to_win.Add("Э");
			dev_to_win.Add("Ю");
			dev_to_win.Add("Я");
			dev_to_win.Add("а");
			dev_to_win.Add("б");
			dev_to_win.Add("в");
			dev_to_win.Add("г");
			dev_to_win.Add("д");
			dev_to_win.Add("е");
			dev_to_win.Add("ж");
			dev_to_win.Add("з");
			dev_to_win.Add("и");
			dev_to_win.Add("й");
			dev_to_win.Add("к");
			dev_to_win.Add("л");
			dev_to_win.Add("м");
			dev_to_win.Add("н");
			dev_to_win.Add("о");
			dev_to_win.Add("п");
			dev_to_win.Add("р");
			dev_to_win.Add("с");
			dev_to_win.Add("т");
			dev_to_win.Add("у");
			dev_to_win.Add("ф");
			dev_to_win.Add("х");
			dev_to_win.Add("ц");
			dev_to_win.Add("ч");
			dev_to_win.Add("ш");
			dev_to_win.Add("щ");
			dev_to_win.Add("ъ");
			dev_to_win.Add("ы");
			dev_to_win.Add("ь");
			dev_to_win.Add("э");
			dev_to_win.Add("ю");
			dev_to_win.Add("я");
			dev_to_win.Add("ё");
			// "Enter" and "LF \n" are multi-character strings, so lookups must use these exact
			// strings rather than a single character.
			dev_to_win.Add("Enter");
			dev_to_win.Add(" ");
			dev_to_win.Add(".");
			dev_to_win.Add(",");
			dev_to_win.Add(";");
			dev_to_win.Add("?");
			dev_to_win.Add("!");
			dev_to_win.Add(":");
			dev_to_win.Add("LF \n");
			dev_to_win.Add("+");
			dev_to_win.Add("*");
			dev_to_win.Add("#");
			dev_to_win.Add("-");

			// Each value equals the index of the same string in dev_to_win, so
			// dev_to_win[win_to_dev[s]] returns s for every key; for example "A" maps to 0xA and
			// dev_to_win[10] is "A". A new character must be appended to both tables at the same
			// position.
			win_to_dev.Add("0",0x0);
			win_to_dev.Add("1",0x1);
			win_to_dev.Add("2",0x2);
			win_to_dev.Add("3",0x3);
			win_to_dev.Add("4",0x4);
			win_to_dev.Add("5",0x5);
			win_to_dev.Add("6",0x6);
			win_to_dev.Add("7",0x7);
			win_to_dev.Add("8",0x8);
			win_to_dev.Add("9",0x9);
			win_to_dev.Add("A",0xA);
			win_to_dev.Add("B",0xB);
			win_to_dev.Add("C",0xC);
			win_to_dev.Add("D",0xD);
			win_to_dev.Add("E",0xE);
			win_to_dev.Add("F",0xF);
			win_to_dev.Add("G",0x10);
			win_to_dev.Add("H",0x11);
			win_to_dev.Add("I",0x12);
			win_to_dev.Add("J",0x13);
			win_to_dev.Add("K",0x14);
			win_to_dev.Add("L",0x15);
			win_to_dev.Add("M",0x16);
			win_to_dev.Add("N",0x17);
			win_to_dev.Add("O",0x18);
			win_to_dev.Add("P",0x19);
			win_to_dev.Add("Q",0x1A);
			win_to_dev.Add("R",0x1B);
			win_to_dev.Add("S",0x1C);
			win_to_dev.Add("T",0x1D);
			win_to_dev.Add("U",0x1E);
			win_to_dev.Add("V",0x1F);
			win_to_dev.Add("W",0x20);
			win_to_dev.Add("X",0x21);
			win_to_dev.Add("Y",0x22);
			win_to_dev.Add("Z",0x23);
			win_to_dev.Add("a",0x24);
			win_to_dev.Add("b",0x25);
			win_to_dev.Add("c",0x26);
			win_to_dev.Add("d",0x27);
			win_to_dev.Add("e",0x28);
			win_to_dev.Add("f",0x29);
			win_to_dev.Add("g",0x2A);
			win_to_dev.Add("h",0x2B);
			win_to_dev.Add("i",0x2C);
			win_to_dev.Add("j",0x2D);
			win_to_dev.Add("k",0x2E);
			win_to_dev.Add("l",0x2F);
			win_to_dev.Add("m",0x30);
			win_to_dev.Add("n",0x31);
			win_to_dev.Add("o",0x32);
			win_to_dev.Add("p",0x33);
			win_to_dev.Add("q",0x34);
			win_to_dev.Add("r",0x35);
			win_to_dev.Add("s",0x36);
			win_to_dev.Add("t",0x37);
			win_to_dev.Add("u",0x38);
			win_to_dev.Add("v",0x39);
			win_to_dev.Add("w",0x3A);
			win_to_dev.Add("x",0x3B);
			win_to_dev.Add("y",0x3C);
			win_to_dev.Add("z",0x3D);
			win_to_dev.Add("А",0x3E);
			win_to_dev.Add("Б",0x3F);
			win_to_dev.Add("В",0x40);
			win_to_dev.Add("Г",0x41);
			win_to_dev.Add("Д",0x42);
			win_to_dev.Add("Е",0x43);
			win_to_dev.Add("Ж",0x44);
			win_to_dev.Add("З",0x45);
			win_to_dev.Add("И",0x46);
			win_to_dev.Add("Й",0x47);
			win_to_dev.Add("К",0x48);
			win_to_dev.Add("Л",0x49);
			win_to_dev.Add("М",0x4A);
			win_to_dev.Add("Н",0x4B);
			win_to_dev.Add("О",0x4C);
			win_to_dev.Add("П",0x4D);
			win_to_dev.Add("Р",0x4E);
			win_to_dev.Add("С",0x4F);
			win_to_dev.Add("Т",0x50);
			win_to_dev.Add("У",0x51);
			win_to_dev.Add("Ф",0x52);
			win_to_dev.Add("Х",0x53);
			win_to_dev.Add("Ц",0x54);
			win_to_dev.Add("Ч",0x55);
			win_to_dev.Add("Ш",0x56);
			win_to_dev.Add("Щ",0x57);
			win_to_dev.Add("Ъ",0x58);
			win_to_dev.Add("Ы",0x59);
			win_to_dev.Add("Ь",0x5A);
			win_to_dev.Add("Э",0x5B);
			win_to_dev.Add("Ю",0x5C);
			win_to_dev.Add("Я",0x5D);
			win_to_dev.Add("а",0x5E);
			win_to_dev.Add("б",0x5F);
			win_to_dev.Add("в",0x60);
			win_to_dev.Add("г",0x61);
			win_to_dev.Add("д",0x62);
			win_to_dev.Add("е",0x63);
			win_to_dev.Add("ж",0x64);
			win_to_dev.Add("з",0x65);
			win_to_dev.Add("и",0x66);
			win_to_dev.Add("й",0x67);
			win_to_dev.Add("к",0x68);
			win_to_dev.Add("л",0x69);
			win_to_dev.Add("м",0x6A);
			win_to_dev.Add("н",0x6B);
			win_to_dev.Add("о",0x6C);
			win_to_dev.Add("п",0x6D);
			win_to_dev.Add("р",0x6E);
			win_to_dev.Add("с",0x6F);
			win_to_dev.Add("т",0x70);
			win_to_dev.Add("у",0x71);
			win_to_dev.Add("ф",0x72);
			win_to_dev.Add("х",0x73);
			win_to_dev.Add("ц",0x74);
			win_to_dev.Add("ч",0x75);
			win_to_dev.Add("ш",0x76);
			win_to_dev.Add("щ",0x77);
			win_to_dev.Add("ъ",0x78);
			win_to_dev.Add("ы",0x79);
			win_to_dev.Add("ь",0x7A);
			win_to_dev.Add("э",0x7B);
			win_to_dev.Add("ю",0x7C);
			win_to_dev.Add("я",0x7D);
			win_to_dev.Add("ё",0x7E);
			// 0x7F follows ё at 0x7E; the entries from here on continue one by one to "-" at 0x8B,
			// matching their indices in dev_to_win.
			win_to_dev.Add("Enter",0x7F);
			win_to_dev.Add(" ",0x80);
			win_to_dev.Add(".",0x81);
			win_to_dev.Add(",",0x82);
			win_to_dev.Add(";",0x83);
			win_to_dev.Add("?",0x84);
			win_to_dev.Add("!",0x85);
			win_to_dev.Add(":",0x86);
			win_to_dev.Add("LF \n",0x87);
			win_to_dev.Add("+",0x88);
			win_to_dev.Add("*",0x89);
			win_to_dev.Add("#",0x8A);
			win_to_dev.Add("-",0x8B);
		}
	}
}

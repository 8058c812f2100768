namespace Configurator
{
    partial class Form1
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabConnection = new System.Windows.Forms.TabPage();
            this.tabOwners = new System.Windows.Forms.TabPage();
            this.tabNotiffs = new System.Windows.Forms.TabPage();
            this.tabZones = new System.Windows.Forms.TabPage();
            this.tabWireless = new System.Windows.Forms.TabPage();
            this.tabExits = new System.Windows.Forms.TabPage();
            this.tabKeys = new System.Windows.Forms.TabPage();
            this.tabVoice = new System.Windows.Forms.TabPage();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.tabFirmware = new System.Windows.Forms.TabPage();
            this.dgvOwners = new System.Windows.Forms.DataGridView();
            this.owner_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maskedTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.call = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sms = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_z1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_z2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_z3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_z4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_ext_adc = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_w12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_low_sig = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_no_sig = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_temp = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_power = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.owner_alarm_button = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.action_on_answer = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.action_on_reject = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.OwnerGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.owner_num_of_messages = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.c_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.c_auto_answer = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_on_off_alarm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_on_1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_on_2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_on_3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_on_4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_on_alarm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_off_alarm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.c_set = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.dtmf_owner_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtmf_owner_phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtmf_1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtmf_11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView14 = new System.Windows.Forms.DataGridView();
            this.sms_owner_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sms_owner_phone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn87 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn88 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn89 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn90 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn91 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn92 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn93 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn94 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn95 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn96 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.smsUnknownNotiffs = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.call_dur = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.sms_send = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.on_gurd_monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.off_guard_monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.should_be_closed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.zone_alarm_offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zone_guard_delay = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.zone_notification_delay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zone_notification_delay_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.z_auto_check_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.z_auto_check_time_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZoneGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.z_voice_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWirelessZones = new System.Windows.Forms.DataGridView();
            this.wireless_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wireless_code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wireless_on_guard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_call = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_sms = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_on_guard_monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_off_guard_monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_alarm_delay_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wireless_alarm_delay_time_is_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_on_guard_delay_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wireless_on_guard_delay_time_is_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_ignore_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wireless_ignore_time_is_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.wireless_group_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wireless_voice_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wireless_sms_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adc_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewComboBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minsec = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.adc_guard_offset_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adc_guard_offset = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.adc_notification_offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.adc_notification_offset_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.a_auto_check_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a_auto_check_time_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.volt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ADCGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.a_voice_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.temp_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_state = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.temp_treshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_activation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_call_time = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.temp_sms = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.temp_on_guard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.temp_off_guard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.temp_should_be_closed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.temp_filter_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_filter_units = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.temp_ignore_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_ignore_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.temp_curr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TempGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.temp_voice_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewCheckBoxColumn11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn4 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sig_ignore_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SigGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sig_voice_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvPower = new System.Windows.Forms.DataGridView();
            this.power_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power_on_guard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.power_off_guard_monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.power_on_guard_monitor = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.power_trsh_ext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power_trsh_int = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power_ignore_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power_ignore_time_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.power_groups_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power_voice_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.power_sms_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exits_type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.exits_dlitelnost_impulsa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exits_invert = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_state = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_group = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exits_z1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_z2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_z3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_z4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w8 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w9 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w10 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w11 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_w12 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_adc_low = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_adc_high = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_low_sig = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_no_sig = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_temp_low = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_temp_high = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_power_off = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_power_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_bat_low = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_bat_off = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_on_guard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_off_guard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_alarm_button = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.exits_confirm = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvIButtons = new System.Windows.Forms.DataGridView();
            this.iBtn_Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iBtn_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iBtn_owner_num = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iBtn_on_off_guard = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iBtn_exit1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iBtn_exit2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iBtn_exit3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.iBtn_exit4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvBrelok = new System.Windows.Forms.DataGridView();
            this.brelok_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brelok_on = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.brelok_groups = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brelok_voice_message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.brelok_sms_text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvVoiceWired = new System.Windows.Forms.DataGridView();
            this.voiceWiredName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voiceWiredWrite = new System.Windows.Forms.DataGridViewButtonColumn();
            this.voiceWiredPlay = new System.Windows.Forms.DataGridViewButtonColumn();
            this.dgvVoiceRadio = new System.Windows.Forms.DataGridView();
            this.voiceRadioName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.voiceRadioWrite = new System.Windows.Forms.DataGridViewButtonColumn();
            this.voiceRadioPlay = new System.Windows.Forms.DataGridViewButtonColumn();
            this.label100 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.button5 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.button17 = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.button18 = new System.Windows.Forms.Button();
            this.label104 = new System.Windows.Forms.Label();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.button20 = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label107 = new System.Windows.Forms.Label();
            this.txbConfiguratorVersion = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label108 = new System.Windows.Forms.Label();
            this.txbMoneyPhone = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.mtbPinCode = new System.Windows.Forms.MaskedTextBox();
            this.chbMoneyCheckIsOn = new System.Windows.Forms.CheckBox();
            this.label110 = new System.Windows.Forms.Label();
            this.mtbMoneyTreshold = new System.Windows.Forms.MaskedTextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.txtAP_name = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.txbProgramVersion = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.txtWDTCounter = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.button19 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.label115 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.label120 = new System.Windows.Forms.Label();
            this.label121 = new System.Windows.Forms.Label();
            this.label122 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label125 = new System.Windows.Forms.Label();
            this.label126 = new System.Windows.Forms.Label();
            this.label127 = new System.Windows.Forms.Label();
            this.label128 = new System.Windows.Forms.Label();
            this.label129 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwners)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWirelessZones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrelok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoiceWired)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoiceRadio)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabConnection.SuspendLayout();
            this.tabOwners.SuspendLayout();
            this.tabNotiffs.SuspendLayout();
            this.tabZones.SuspendLayout();
            this.tabWireless.SuspendLayout();
            this.tabExits.SuspendLayout();
            this.tabKeys.SuspendLayout();
            this.tabVoice.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.tabFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived_1);
            this.serialPort1.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPort1_ErrorReceived);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabConnection);
            this.tabControl1.Controls.Add(this.tabOwners);
            this.tabControl1.Controls.Add(this.tabNotiffs);
            this.tabControl1.Controls.Add(this.tabZones);
            this.tabControl1.Controls.Add(this.tabWireless);
            this.tabControl1.Controls.Add(this.tabExits);
            this.tabControl1.Controls.Add(this.tabKeys);
            this.tabControl1.Controls.Add(this.tabVoice);
            this.tabControl1.Controls.Add(this.tabSettings);
            this.tabControl1.Controls.Add(this.tabFirmware);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1184, 761);
            this.tabControl1.TabIndex = 0;
            // 
            // tabConnection
            // 
            this.tabConnection.Controls.Add(this.label100);
            this.tabConnection.Controls.Add(this.comboBox1);
            this.tabConnection.Controls.Add(this.button5);
            this.tabConnection.Controls.Add(this.textBox1);
            this.tabConnection.Controls.Add(this.label101);
            this.tabConnection.Controls.Add(this.label102);
            this.tabConnection.Controls.Add(this.button17);
            this.tabConnection.Controls.Add(this.label16);
            this.tabConnection.Controls.Add(this.button18);
            this.tabConnection.Controls.Add(this.label104);
            this.tabConnection.Controls.Add(this.maskedTextBox1);
            this.tabConnection.Controls.Add(this.button20);
            this.tabConnection.Controls.Add(this.label20);
            this.tabConnection.Controls.Add(this.label106);
            this.tabConnection.Controls.Add(this.button1);
            this.tabConnection.Controls.Add(this.button2);
            this.tabConnection.Controls.Add(this.progressBar1);
            this.tabConnection.Controls.Add(this.button3);
            this.tabConnection.Controls.Add(this.button4);
            this.tabConnection.Controls.Add(this.label107);
            this.tabConnection.Controls.Add(this.txbConfiguratorVersion);
            this.tabConnection.Controls.Add(this.linkLabel1);
            this.tabConnection.AutoScroll = true;
            this.tabConnection.Location = new System.Drawing.Point(4, 22);
            this.tabConnection.Name = "tabConnection";
            this.tabConnection.Padding = new System.Windows.Forms.Padding(3);
            this.tabConnection.Size = new System.Drawing.Size(1176, 735);
            this.tabConnection.TabIndex = 0;
            this.tabConnection.Text = "Подключение";
            this.tabConnection.UseVisualStyleBackColor = true;
            // 
            // tabOwners
            // 
            this.tabOwners.Controls.Add(this.label115);
            this.tabOwners.Controls.Add(this.label116);
            this.tabOwners.Controls.Add(this.dgvOwners);
            this.tabOwners.Controls.Add(this.dataGridView7);
            this.tabOwners.AutoScroll = true;
            this.tabOwners.Location = new System.Drawing.Point(4, 22);
            this.tabOwners.Name = "tabOwners";
            this.tabOwners.Padding = new System.Windows.Forms.Padding(3);
            this.tabOwners.Size = new System.Drawing.Size(1176, 735);
            this.tabOwners.TabIndex = 1;
            this.tabOwners.Text = "Хозяева";
            this.tabOwners.UseVisualStyleBackColor = true;
            // 
            // tabNotiffs
            // 
            this.tabNotiffs.Controls.Add(this.label117);
            this.tabNotiffs.Controls.Add(this.label118);
            this.tabNotiffs.Controls.Add(this.dataGridView5);
            this.tabNotiffs.Controls.Add(this.dataGridView14);
            this.tabNotiffs.AutoScroll = true;
            this.tabNotiffs.Location = new System.Drawing.Point(4, 22);
            this.tabNotiffs.Name = "tabNotiffs";
            this.tabNotiffs.Padding = new System.Windows.Forms.Padding(3);
            this.tabNotiffs.Size = new System.Drawing.Size(1176, 735);
            this.tabNotiffs.TabIndex = 2;
            this.tabNotiffs.Text = "Уведомления";
            this.tabNotiffs.UseVisualStyleBackColor = true;
            // 
            // tabZones
            // 
            this.tabZones.Controls.Add(this.label119);
            this.tabZones.Controls.Add(this.label120);
            this.tabZones.Controls.Add(this.label121);
            this.tabZones.Controls.Add(this.label122);
            this.tabZones.Controls.Add(this.label123);
            this.tabZones.Controls.Add(this.dataGridView1);
            this.tabZones.Controls.Add(this.dataGridView3);
            this.tabZones.Controls.Add(this.dataGridView8);
            this.tabZones.Controls.Add(this.dataGridView6);
            this.tabZones.Controls.Add(this.dgvPower);
            this.tabZones.AutoScroll = true;
            this.tabZones.Location = new System.Drawing.Point(4, 22);
            this.tabZones.Name = "tabZones";
            this.tabZones.Padding = new System.Windows.Forms.Padding(3);
            this.tabZones.Size = new System.Drawing.Size(1176, 735);
            this.tabZones.TabIndex = 3;
            this.tabZones.Text = "Зоны";
            this.tabZones.UseVisualStyleBackColor = true;
            // 
            // tabWireless
            // 
            this.tabWireless.Controls.Add(this.label124);
            this.tabWireless.Controls.Add(this.dgvWirelessZones);
            this.tabWireless.AutoScroll = true;
            this.tabWireless.Location = new System.Drawing.Point(4, 22);
            this.tabWireless.Name = "tabWireless";
            this.tabWireless.Padding = new System.Windows.Forms.Padding(3);
            this.tabWireless.Size = new System.Drawing.Size(1176, 735);
            this.tabWireless.TabIndex = 4;
            this.tabWireless.Text = "Радиодатчики";
            this.tabWireless.UseVisualStyleBackColor = true;
            // 
            // tabExits
            // 
            this.tabExits.Controls.Add(this.label125);
            this.tabExits.Controls.Add(this.dataGridView4);
            this.tabExits.AutoScroll = true;
            this.tabExits.Location = new System.Drawing.Point(4, 22);
            this.tabExits.Name = "tabExits";
            this.tabExits.Padding = new System.Windows.Forms.Padding(3);
            this.tabExits.Size = new System.Drawing.Size(1176, 735);
            this.tabExits.TabIndex = 5;
            this.tabExits.Text = "Выходы";
            this.tabExits.UseVisualStyleBackColor = true;
            // 
            // tabKeys
            // 
            this.tabKeys.Controls.Add(this.label126);
            this.tabKeys.Controls.Add(this.label127);
            this.tabKeys.Controls.Add(this.dgvIButtons);
            this.tabKeys.Controls.Add(this.dgvBrelok);
            this.tabKeys.AutoScroll = true;
            this.tabKeys.Location = new System.Drawing.Point(4, 22);
            this.tabKeys.Name = "tabKeys";
            this.tabKeys.Padding = new System.Windows.Forms.Padding(3);
            this.tabKeys.Size = new System.Drawing.Size(1176, 735);
            this.tabKeys.TabIndex = 6;
            this.tabKeys.Text = "Ключи";
            this.tabKeys.UseVisualStyleBackColor = true;
            // 
            // tabVoice
            // 
            this.tabVoice.Controls.Add(this.label128);
            this.tabVoice.Controls.Add(this.label129);
            this.tabVoice.Controls.Add(this.dgvVoiceWired);
            this.tabVoice.Controls.Add(this.dgvVoiceRadio);
            this.tabVoice.AutoScroll = true;
            this.tabVoice.Location = new System.Drawing.Point(4, 22);
            this.tabVoice.Name = "tabVoice";
            this.tabVoice.Padding = new System.Windows.Forms.Padding(3);
            this.tabVoice.Size = new System.Drawing.Size(1176, 735);
            this.tabVoice.TabIndex = 7;
            this.tabVoice.Text = "Голос";
            this.tabVoice.UseVisualStyleBackColor = true;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.label108);
            this.tabSettings.Controls.Add(this.txbMoneyPhone);
            this.tabSettings.Controls.Add(this.label109);
            this.tabSettings.Controls.Add(this.mtbPinCode);
            this.tabSettings.Controls.Add(this.chbMoneyCheckIsOn);
            this.tabSettings.Controls.Add(this.label110);
            this.tabSettings.Controls.Add(this.mtbMoneyTreshold);
            this.tabSettings.Controls.Add(this.label111);
            this.tabSettings.Controls.Add(this.txtAP_name);
            this.tabSettings.Controls.Add(this.label112);
            this.tabSettings.Controls.Add(this.txbProgramVersion);
            this.tabSettings.Controls.Add(this.label113);
            this.tabSettings.Controls.Add(this.txtWDTCounter);
            this.tabSettings.AutoScroll = true;
            this.tabSettings.Location = new System.Drawing.Point(4, 22);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(1176, 735);
            this.tabSettings.TabIndex = 8;
            this.tabSettings.Text = "Общие настройки";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // tabFirmware
            // 
            this.tabFirmware.Controls.Add(this.label114);
            this.tabFirmware.Controls.Add(this.textBox6);
            this.tabFirmware.Controls.Add(this.button19);
            this.tabFirmware.Controls.Add(this.button21);
            this.tabFirmware.Controls.Add(this.progressBar2);
            this.tabFirmware.AutoScroll = true;
            this.tabFirmware.Location = new System.Drawing.Point(4, 22);
            this.tabFirmware.Name = "tabFirmware";
            this.tabFirmware.Padding = new System.Windows.Forms.Padding(3);
            this.tabFirmware.Size = new System.Drawing.Size(1176, 735);
            this.tabFirmware.TabIndex = 9;
            this.tabFirmware.Text = "Прошивка";
            this.tabFirmware.UseVisualStyleBackColor = true;
            // 
            // dgvOwners
            // 
            this.dgvOwners.AllowUserToAddRows = false;
            this.dgvOwners.AllowUserToDeleteRows = false;
            this.dgvOwners.AllowUserToResizeRows = false;
            this.dgvOwners.ColumnHeadersHeight = 44;
            this.dgvOwners.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvOwners.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.owner_number,
            this.maskedTextBoxColumn1,
            this.call,
            this.sms,
            this.owner_z1,
            this.owner_z2,
            this.owner_z3,
            this.owner_z4,
            this.owner_ext_adc,
            this.owner_w1,
            this.owner_w2,
            this.owner_w3,
            this.owner_w4,
            this.owner_w5,
            this.owner_w6,
            this.owner_w7,
            this.owner_w8,
            this.owner_w9,
            this.owner_w10,
            this.owner_w11,
            this.owner_w12,
            this.owner_low_sig,
            this.owner_no_sig,
            this.owner_temp,
            this.owner_power,
            this.owner_alarm_button,
            this.action_on_answer,
            this.action_on_reject,
            this.OwnerGroup,
            this.owner_num_of_messages});
            this.dgvOwners.Location = new System.Drawing.Point(8, 28);
            this.dgvOwners.Name = "dgvOwners";
            this.dgvOwners.RowHeadersVisible = false;
            this.dgvOwners.Size = new System.Drawing.Size(1130, 300);
            this.dgvOwners.TabIndex = 0;
            this.dgvOwners.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellValueChanged);
            this.dgvOwners.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellClick);
            this.dgvOwners.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvOwners_CellPainting);
            // 
            // owner_number
            // 
            this.owner_number.HeaderText = "№";
            this.owner_number.Name = "owner_number";
            this.owner_number.ReadOnly = true;
            this.owner_number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_number.Width = 30;
            // 
            // maskedTextBoxColumn1
            // 
            this.maskedTextBoxColumn1.HeaderText = "Телефон";
            this.maskedTextBoxColumn1.Name = "maskedTextBoxColumn1";
            this.maskedTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.maskedTextBoxColumn1.Width = 110;
            // 
            // call
            // 
            this.call.HeaderText = "Звонок";
            this.call.Name = "call";
            this.call.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.call.Width = 52;
            // 
            // sms
            // 
            this.sms.HeaderText = "SMS";
            this.sms.Name = "sms";
            this.sms.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sms.Width = 52;
            // 
            // owner_z1
            // 
            this.owner_z1.HeaderText = "1";
            this.owner_z1.Name = "owner_z1";
            this.owner_z1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_z1.Width = 25;
            // 
            // owner_z2
            // 
            this.owner_z2.HeaderText = "2";
            this.owner_z2.Name = "owner_z2";
            this.owner_z2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_z2.Width = 25;
            // 
            // owner_z3
            // 
            this.owner_z3.HeaderText = "3";
            this.owner_z3.Name = "owner_z3";
            this.owner_z3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_z3.Width = 25;
            // 
            // owner_z4
            // 
            this.owner_z4.HeaderText = "4";
            this.owner_z4.Name = "owner_z4";
            this.owner_z4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_z4.Width = 25;
            // 
            // owner_ext_adc
            // 
            this.owner_ext_adc.HeaderText = "Вольт-метр";
            this.owner_ext_adc.Name = "owner_ext_adc";
            this.owner_ext_adc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_ext_adc.Width = 52;
            // 
            // owner_w1
            // 
            this.owner_w1.HeaderText = "1";
            this.owner_w1.Name = "owner_w1";
            this.owner_w1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w1.Width = 25;
            // 
            // owner_w2
            // 
            this.owner_w2.HeaderText = "2";
            this.owner_w2.Name = "owner_w2";
            this.owner_w2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w2.Width = 25;
            // 
            // owner_w3
            // 
            this.owner_w3.HeaderText = "3";
            this.owner_w3.Name = "owner_w3";
            this.owner_w3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w3.Width = 25;
            // 
            // owner_w4
            // 
            this.owner_w4.HeaderText = "4";
            this.owner_w4.Name = "owner_w4";
            this.owner_w4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w4.Width = 25;
            // 
            // owner_w5
            // 
            this.owner_w5.HeaderText = "5";
            this.owner_w5.Name = "owner_w5";
            this.owner_w5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w5.Width = 25;
            // 
            // owner_w6
            // 
            this.owner_w6.HeaderText = "6";
            this.owner_w6.Name = "owner_w6";
            this.owner_w6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w6.Width = 25;
            // 
            // owner_w7
            // 
            this.owner_w7.HeaderText = "7";
            this.owner_w7.Name = "owner_w7";
            this.owner_w7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w7.Width = 25;
            // 
            // owner_w8
            // 
            this.owner_w8.HeaderText = "8";
            this.owner_w8.Name = "owner_w8";
            this.owner_w8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w8.Width = 25;
            // 
            // owner_w9
            // 
            this.owner_w9.HeaderText = "9";
            this.owner_w9.Name = "owner_w9";
            this.owner_w9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w9.Width = 25;
            // 
            // owner_w10
            // 
            this.owner_w10.HeaderText = "10";
            this.owner_w10.Name = "owner_w10";
            this.owner_w10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w10.Width = 25;
            // 
            // owner_w11
            // 
            this.owner_w11.HeaderText = "11";
            this.owner_w11.Name = "owner_w11";
            this.owner_w11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w11.Width = 25;
            // 
            // owner_w12
            // 
            this.owner_w12.HeaderText = "12";
            this.owner_w12.Name = "owner_w12";
            this.owner_w12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_w12.Width = 25;
            // 
            // owner_low_sig
            // 
            this.owner_low_sig.HeaderText = "Слабый";
            this.owner_low_sig.Name = "owner_low_sig";
            this.owner_low_sig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_low_sig.Width = 52;
            // 
            // owner_no_sig
            // 
            this.owner_no_sig.HeaderText = "Нет";
            this.owner_no_sig.Name = "owner_no_sig";
            this.owner_no_sig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_no_sig.Width = 52;
            // 
            // owner_temp
            // 
            this.owner_temp.HeaderText = "Темпер.";
            this.owner_temp.Name = "owner_temp";
            this.owner_temp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_temp.Width = 52;
            // 
            // owner_power
            // 
            this.owner_power.HeaderText = "Питание";
            this.owner_power.Name = "owner_power";
            this.owner_power.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_power.Width = 52;
            // 
            // owner_alarm_button
            // 
            this.owner_alarm_button.HeaderText = "Трев. кнопка";
            this.owner_alarm_button.Name = "owner_alarm_button";
            this.owner_alarm_button.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_alarm_button.Width = 52;
            // 
            // action_on_answer
            // 
            this.action_on_answer.Items.AddRange(new object[] {
            "Игнорировать",
            "Стоп этот номер",
            "Стоп все"});
            this.action_on_answer.HeaderText = "При ответе";
            this.action_on_answer.Name = "action_on_answer";
            this.action_on_answer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.action_on_answer.Width = 120;
            // 
            // action_on_reject
            // 
            this.action_on_reject.Items.AddRange(new object[] {
            "Игнорировать",
            "Стоп этот номер",
            "Стоп все"});
            this.action_on_reject.HeaderText = "При сбросе";
            this.action_on_reject.Name = "action_on_reject";
            this.action_on_reject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.action_on_reject.Width = 120;
            // 
            // OwnerGroup
            // 
            this.OwnerGroup.HeaderText = "Группы";
            this.OwnerGroup.Name = "OwnerGroup";
            this.OwnerGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OwnerGroup.Width = 70;
            // 
            // owner_num_of_messages
            // 
            this.owner_num_of_messages.HeaderText = "Кол-во звонков";
            this.owner_num_of_messages.Name = "owner_num_of_messages";
            this.owner_num_of_messages.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.owner_num_of_messages.Width = 70;
            // 
            // dataGridView7
            // 
            this.dataGridView7.AllowUserToAddRows = false;
            this.dataGridView7.AllowUserToDeleteRows = false;
            this.dataGridView7.AllowUserToResizeRows = false;
            this.dataGridView7.ColumnHeadersHeight = 44;
            this.dataGridView7.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView7.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.c_num,
            this.c_phone,
            this.c_auto_answer,
            this.c_on_off_alarm,
            this.c_on_1,
            this.c_on_2,
            this.c_on_3,
            this.c_on_4,
            this.c_on_alarm,
            this.c_off_alarm,
            this.c_set});
            this.dataGridView7.Location = new System.Drawing.Point(8, 360);
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.RowHeadersVisible = false;
            this.dataGridView7.Size = new System.Drawing.Size(700, 300);
            this.dataGridView7.TabIndex = 0;
            this.dataGridView7.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView7_CellPainting);
            // 
            // c_num
            // 
            this.c_num.HeaderText = "№";
            this.c_num.Name = "c_num";
            this.c_num.ReadOnly = true;
            this.c_num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_num.Width = 30;
            // 
            // c_phone
            // 
            this.c_phone.HeaderText = "Телефон";
            this.c_phone.Name = "c_phone";
            this.c_phone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_phone.Width = 110;
            // 
            // c_auto_answer
            // 
            this.c_auto_answer.HeaderText = "Авто-ответ";
            this.c_auto_answer.Name = "c_auto_answer";
            this.c_auto_answer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_auto_answer.Width = 52;
            // 
            // c_on_off_alarm
            // 
            this.c_on_off_alarm.HeaderText = "Пост/ снят";
            this.c_on_off_alarm.Name = "c_on_off_alarm";
            this.c_on_off_alarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_on_off_alarm.Width = 52;
            // 
            // c_on_1
            // 
            this.c_on_1.HeaderText = "Выход 1";
            this.c_on_1.Name = "c_on_1";
            this.c_on_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_on_1.Width = 52;
            // 
            // c_on_2
            // 
            this.c_on_2.HeaderText = "Выход 2";
            this.c_on_2.Name = "c_on_2";
            this.c_on_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_on_2.Width = 52;
            // 
            // c_on_3
            // 
            this.c_on_3.HeaderText = "Выход 3";
            this.c_on_3.Name = "c_on_3";
            this.c_on_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_on_3.Width = 52;
            // 
            // c_on_4
            // 
            this.c_on_4.HeaderText = "Выход 4";
            this.c_on_4.Name = "c_on_4";
            this.c_on_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_on_4.Width = 52;
            // 
            // c_on_alarm
            // 
            this.c_on_alarm.HeaderText = "Вкл. тревогу";
            this.c_on_alarm.Name = "c_on_alarm";
            this.c_on_alarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_on_alarm.Width = 52;
            // 
            // c_off_alarm
            // 
            this.c_off_alarm.HeaderText = "Выкл. тревогу";
            this.c_off_alarm.Name = "c_off_alarm";
            this.c_off_alarm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_off_alarm.Width = 52;
            // 
            // c_set
            // 
            this.c_set.HeaderText = "Настройка";
            this.c_set.Name = "c_set";
            this.c_set.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.c_set.Width = 52;
            // 
            // dataGridView5
            // 
            this.dataGridView5.AllowUserToAddRows = false;
            this.dataGridView5.AllowUserToDeleteRows = false;
            this.dataGridView5.AllowUserToResizeRows = false;
            this.dataGridView5.ColumnHeadersHeight = 44;
            this.dataGridView5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtmf_owner_number,
            this.dtmf_owner_phone,
            this.dtmf_1,
            this.dtmf_2,
            this.dtmf_3,
            this.dtmf_4,
            this.dtmf_5,
            this.dtmf_6,
            this.dtmf_7,
            this.dtmf_8,
            this.dtmf_9,
            this.dtmf_10,
            this.dtmf_11});
            this.dataGridView5.Location = new System.Drawing.Point(8, 28);
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.RowHeadersVisible = false;
            this.dataGridView5.Size = new System.Drawing.Size(1130, 300);
            this.dataGridView5.TabIndex = 0;
            // 
            // dtmf_owner_number
            // 
            this.dtmf_owner_number.HeaderText = "№";
            this.dtmf_owner_number.Name = "dtmf_owner_number";
            this.dtmf_owner_number.ReadOnly = true;
            this.dtmf_owner_number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_owner_number.Width = 30;
            // 
            // dtmf_owner_phone
            // 
            this.dtmf_owner_phone.HeaderText = "Телефон";
            this.dtmf_owner_phone.Name = "dtmf_owner_phone";
            this.dtmf_owner_phone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_owner_phone.Width = 110;
            // 
            // dtmf_1
            // 
            this.dtmf_1.HeaderText = "Проводные датчики";
            this.dtmf_1.Name = "dtmf_1";
            this.dtmf_1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_1.Width = 80;
            // 
            // dtmf_2
            // 
            this.dtmf_2.HeaderText = "Вольтметр";
            this.dtmf_2.Name = "dtmf_2";
            this.dtmf_2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_2.Width = 80;
            // 
            // dtmf_3
            // 
            this.dtmf_3.HeaderText = "Радиодатчики";
            this.dtmf_3.Name = "dtmf_3";
            this.dtmf_3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_3.Width = 80;
            // 
            // dtmf_4
            // 
            this.dtmf_4.HeaderText = "Температура";
            this.dtmf_4.Name = "dtmf_4";
            this.dtmf_4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_4.Width = 80;
            // 
            // dtmf_5
            // 
            this.dtmf_5.HeaderText = "GSM сигнал";
            this.dtmf_5.Name = "dtmf_5";
            this.dtmf_5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_5.Width = 80;
            // 
            // dtmf_6
            // 
            this.dtmf_6.HeaderText = "Питание";
            this.dtmf_6.Name = "dtmf_6";
            this.dtmf_6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_6.Width = 80;
            // 
            // dtmf_7
            // 
            this.dtmf_7.HeaderText = "Батарея";
            this.dtmf_7.Name = "dtmf_7";
            this.dtmf_7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_7.Width = 80;
            // 
            // dtmf_8
            // 
            this.dtmf_8.HeaderText = "Постановка на охрану";
            this.dtmf_8.Name = "dtmf_8";
            this.dtmf_8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_8.Width = 80;
            // 
            // dtmf_9
            // 
            this.dtmf_9.HeaderText = "Снятие с охраны";
            this.dtmf_9.Name = "dtmf_9";
            this.dtmf_9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_9.Width = 80;
            // 
            // dtmf_10
            // 
            this.dtmf_10.HeaderText = "Тревожная кнопка";
            this.dtmf_10.Name = "dtmf_10";
            this.dtmf_10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_10.Width = 80;
            // 
            // dtmf_11
            // 
            this.dtmf_11.HeaderText = "Прочие события";
            this.dtmf_11.Name = "dtmf_11";
            this.dtmf_11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtmf_11.Width = 80;
            // 
            // dataGridView14
            // 
            this.dataGridView14.AllowUserToAddRows = false;
            this.dataGridView14.AllowUserToDeleteRows = false;
            this.dataGridView14.AllowUserToResizeRows = false;
            this.dataGridView14.ColumnHeadersHeight = 44;
            this.dataGridView14.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView14.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sms_owner_number,
            this.sms_owner_phone,
            this.dataGridViewCheckBoxColumn87,
            this.dataGridViewCheckBoxColumn88,
            this.dataGridViewCheckBoxColumn89,
            this.dataGridViewCheckBoxColumn90,
            this.dataGridViewCheckBoxColumn91,
            this.dataGridViewCheckBoxColumn92,
            this.dataGridViewCheckBoxColumn93,
            this.dataGridViewCheckBoxColumn94,
            this.dataGridViewCheckBoxColumn95,
            this.dataGridViewCheckBoxColumn96,
            this.smsUnknownNotiffs});
            this.dataGridView14.Location = new System.Drawing.Point(8, 360);
            this.dataGridView14.Name = "dataGridView14";
            this.dataGridView14.RowHeadersVisible = false;
            this.dataGridView14.Size = new System.Drawing.Size(1130, 300);
            this.dataGridView14.TabIndex = 0;
            // 
            // sms_owner_number
            // 
            this.sms_owner_number.HeaderText = "№";
            this.sms_owner_number.Name = "sms_owner_number";
            this.sms_owner_number.ReadOnly = true;
            this.sms_owner_number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sms_owner_number.Width = 30;
            // 
            // sms_owner_phone
            // 
            this.sms_owner_phone.HeaderText = "Телефон";
            this.sms_owner_phone.Name = "sms_owner_phone";
            this.sms_owner_phone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sms_owner_phone.Width = 110;
            // 
            // dataGridViewCheckBoxColumn87
            // 
            this.dataGridViewCheckBoxColumn87.HeaderText = "Проводные датчики";
            this.dataGridViewCheckBoxColumn87.Name = "dataGridViewCheckBoxColumn87";
            this.dataGridViewCheckBoxColumn87.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn87.Width = 80;
            // 
            // dataGridViewCheckBoxColumn88
            // 
            this.dataGridViewCheckBoxColumn88.HeaderText = "Вольтметр";
            this.dataGridViewCheckBoxColumn88.Name = "dataGridViewCheckBoxColumn88";
            this.dataGridViewCheckBoxColumn88.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn88.Width = 80;
            // 
            // dataGridViewCheckBoxColumn89
            // 
            this.dataGridViewCheckBoxColumn89.HeaderText = "Радиодатчики";
            this.dataGridViewCheckBoxColumn89.Name = "dataGridViewCheckBoxColumn89";
            this.dataGridViewCheckBoxColumn89.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn89.Width = 80;
            // 
            // dataGridViewCheckBoxColumn90
            // 
            this.dataGridViewCheckBoxColumn90.HeaderText = "Температура";
            this.dataGridViewCheckBoxColumn90.Name = "dataGridViewCheckBoxColumn90";
            this.dataGridViewCheckBoxColumn90.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn90.Width = 80;
            // 
            // dataGridViewCheckBoxColumn91
            // 
            this.dataGridViewCheckBoxColumn91.HeaderText = "GSM сигнал";
            this.dataGridViewCheckBoxColumn91.Name = "dataGridViewCheckBoxColumn91";
            this.dataGridViewCheckBoxColumn91.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn91.Width = 80;
            // 
            // dataGridViewCheckBoxColumn92
            // 
            this.dataGridViewCheckBoxColumn92.HeaderText = "Питание";
            this.dataGridViewCheckBoxColumn92.Name = "dataGridViewCheckBoxColumn92";
            this.dataGridViewCheckBoxColumn92.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn92.Width = 80;
            // 
            // dataGridViewCheckBoxColumn93
            // 
            this.dataGridViewCheckBoxColumn93.HeaderText = "Батарея";
            this.dataGridViewCheckBoxColumn93.Name = "dataGridViewCheckBoxColumn93";
            this.dataGridViewCheckBoxColumn93.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn93.Width = 80;
            // 
            // dataGridViewCheckBoxColumn94
            // 
            this.dataGridViewCheckBoxColumn94.HeaderText = "Постановка на охрану";
            this.dataGridViewCheckBoxColumn94.Name = "dataGridViewCheckBoxColumn94";
            this.dataGridViewCheckBoxColumn94.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn94.Width = 80;
            // 
            // dataGridViewCheckBoxColumn95
            // 
            this.dataGridViewCheckBoxColumn95.HeaderText = "Снятие с охраны";
            this.dataGridViewCheckBoxColumn95.Name = "dataGridViewCheckBoxColumn95";
            this.dataGridViewCheckBoxColumn95.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn95.Width = 80;
            // 
            // dataGridViewCheckBoxColumn96
            // 
            this.dataGridViewCheckBoxColumn96.HeaderText = "Тревожная кнопка";
            this.dataGridViewCheckBoxColumn96.Name = "dataGridViewCheckBoxColumn96";
            this.dataGridViewCheckBoxColumn96.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn96.Width = 80;
            // 
            // smsUnknownNotiffs
            // 
            this.smsUnknownNotiffs.HeaderText = "Прочие события";
            this.smsUnknownNotiffs.Name = "smsUnknownNotiffs";
            this.smsUnknownNotiffs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.smsUnknownNotiffs.Width = 80;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeight = 44;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.number,
            this.monitor,
            this.type,
            this.call_dur,
            this.sms_send,
            this.on_gurd_monitor,
            this.off_guard_monitor,
            this.should_be_closed,
            this.offset,
            this.unit,
            this.zone_alarm_offset,
            this.zone_guard_delay,
            this.zone_notification_delay,
            this.zone_notification_delay_on,
            this.z_auto_check_time,
            this.z_auto_check_time_on,
            this.status,
            this.ZoneGroup,
            this.z_voice_message,
            this.message});
            this.dataGridView1.Location = new System.Drawing.Point(8, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(1130, 150);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            // 
            // number
            // 
            this.number.HeaderText = "№";
            this.number.Name = "number";
            this.number.ReadOnly = true;
            this.number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.number.Width = 30;
            // 
            // monitor
            // 
            this.monitor.HeaderText = "Охрана";
            this.monitor.Name = "monitor";
            this.monitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.monitor.Width = 52;
            // 
            // type
            // 
            this.type.Items.AddRange(new object[] {
            "Замыкание",
            "Размыкание",
            "Изменение",
            "Пост-снят"});
            this.type.HeaderText = "Тип";
            this.type.Name = "type";
            this.type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.type.Width = 100;
            // 
            // call_dur
            // 
            this.call_dur.HeaderText = "Звонок";
            this.call_dur.Name = "call_dur";
            this.call_dur.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.call_dur.Width = 52;
            // 
            // sms_send
            // 
            this.sms_send.HeaderText = "SMS";
            this.sms_send.Name = "sms_send";
            this.sms_send.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sms_send.Width = 52;
            // 
            // on_gurd_monitor
            // 
            this.on_gurd_monitor.HeaderText = "Под охраной";
            this.on_gurd_monitor.Name = "on_gurd_monitor";
            this.on_gurd_monitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.on_gurd_monitor.Width = 52;
            // 
            // off_guard_monitor
            // 
            this.off_guard_monitor.HeaderText = "Без охраны";
            this.off_guard_monitor.Name = "off_guard_monitor";
            this.off_guard_monitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.off_guard_monitor.Width = 52;
            // 
            // should_be_closed
            // 
            this.should_be_closed.HeaderText = "Норм. закрыт";
            this.should_be_closed.Name = "should_be_closed";
            this.should_be_closed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.should_be_closed.Width = 52;
            // 
            // offset
            // 
            this.offset.HeaderText = "Время";
            this.offset.Name = "offset";
            this.offset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.offset.Width = 50;
            // 
            // unit
            // 
            this.unit.Items.AddRange(new object[] {
            "msec*10",
            "сек",
            "мин"});
            this.unit.HeaderText = "Ед.";
            this.unit.Name = "unit";
            this.unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.unit.Width = 70;
            // 
            // zone_alarm_offset
            // 
            this.zone_alarm_offset.HeaderText = "Время";
            this.zone_alarm_offset.Name = "zone_alarm_offset";
            this.zone_alarm_offset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.zone_alarm_offset.Width = 50;
            // 
            // zone_guard_delay
            // 
            this.zone_guard_delay.HeaderText = "Вкл.";
            this.zone_guard_delay.Name = "zone_guard_delay";
            this.zone_guard_delay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.zone_guard_delay.Width = 52;
            // 
            // zone_notification_delay
            // 
            this.zone_notification_delay.HeaderText = "Время";
            this.zone_notification_delay.Name = "zone_notification_delay";
            this.zone_notification_delay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.zone_notification_delay.Width = 50;
            // 
            // zone_notification_delay_on
            // 
            this.zone_notification_delay_on.HeaderText = "Вкл.";
            this.zone_notification_delay_on.Name = "zone_notification_delay_on";
            this.zone_notification_delay_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.zone_notification_delay_on.Width = 52;
            // 
            // z_auto_check_time
            // 
            this.z_auto_check_time.HeaderText = "Время";
            this.z_auto_check_time.Name = "z_auto_check_time";
            this.z_auto_check_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.z_auto_check_time.Width = 50;
            // 
            // z_auto_check_time_on
            // 
            this.z_auto_check_time_on.HeaderText = "Вкл.";
            this.z_auto_check_time_on.Name = "z_auto_check_time_on";
            this.z_auto_check_time_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.z_auto_check_time_on.Width = 52;
            // 
            // status
            // 
            this.status.HeaderText = "Состояние";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.status.Width = 70;
            // 
            // ZoneGroup
            // 
            this.ZoneGroup.HeaderText = "Группы";
            this.ZoneGroup.Name = "ZoneGroup";
            this.ZoneGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ZoneGroup.Width = 70;
            // 
            // z_voice_message
            // 
            this.z_voice_message.HeaderText = "Голос. сообщ.";
            this.z_voice_message.Name = "z_voice_message";
            this.z_voice_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.z_voice_message.Width = 60;
            // 
            // message
            // 
            this.message.HeaderText = "Текст SMS";
            this.message.Name = "message";
            this.message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.message.Width = 200;
            // 
            // dgvWirelessZones
            // 
            this.dgvWirelessZones.AllowUserToAddRows = false;
            this.dgvWirelessZones.AllowUserToDeleteRows = false;
            this.dgvWirelessZones.AllowUserToResizeRows = false;
            this.dgvWirelessZones.ColumnHeadersHeight = 44;
            this.dgvWirelessZones.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvWirelessZones.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.wireless_number,
            this.wireless_code,
            this.wireless_on_guard,
            this.wireless_call,
            this.wireless_sms,
            this.wireless_on_guard_monitor,
            this.wireless_off_guard_monitor,
            this.wireless_alarm_delay_time,
            this.wireless_alarm_delay_time_is_on,
            this.wireless_on_guard_delay_time,
            this.wireless_on_guard_delay_time_is_on,
            this.wireless_ignore_time,
            this.wireless_ignore_time_is_on,
            this.wireless_group_no,
            this.wireless_voice_message,
            this.wireless_sms_text});
            this.dgvWirelessZones.Location = new System.Drawing.Point(8, 28);
            this.dgvWirelessZones.Name = "dgvWirelessZones";
            this.dgvWirelessZones.RowHeadersVisible = false;
            this.dgvWirelessZones.Size = new System.Drawing.Size(1130, 350);
            this.dgvWirelessZones.TabIndex = 0;
            this.dgvWirelessZones.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvWirelessZones_CellPainting);
            this.dgvWirelessZones.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWirelessZones_CellValueChanged);
            this.dgvWirelessZones.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWirelessZones_CellClick);
            // 
            // wireless_number
            // 
            this.wireless_number.HeaderText = "№";
            this.wireless_number.Name = "wireless_number";
            this.wireless_number.ReadOnly = true;
            this.wireless_number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_number.Width = 30;
            // 
            // wireless_code
            // 
            this.wireless_code.HeaderText = "Код";
            this.wireless_code.Name = "wireless_code";
            this.wireless_code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_code.Width = 50;
            // 
            // wireless_on_guard
            // 
            this.wireless_on_guard.HeaderText = "Охрана";
            this.wireless_on_guard.Name = "wireless_on_guard";
            this.wireless_on_guard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_on_guard.Width = 52;
            // 
            // wireless_call
            // 
            this.wireless_call.HeaderText = "Звонок";
            this.wireless_call.Name = "wireless_call";
            this.wireless_call.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_call.Width = 52;
            // 
            // wireless_sms
            // 
            this.wireless_sms.HeaderText = "SMS";
            this.wireless_sms.Name = "wireless_sms";
            this.wireless_sms.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_sms.Width = 52;
            // 
            // wireless_on_guard_monitor
            // 
            this.wireless_on_guard_monitor.HeaderText = "Под охраной";
            this.wireless_on_guard_monitor.Name = "wireless_on_guard_monitor";
            this.wireless_on_guard_monitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_on_guard_monitor.Width = 52;
            // 
            // wireless_off_guard_monitor
            // 
            this.wireless_off_guard_monitor.HeaderText = "Без охраны";
            this.wireless_off_guard_monitor.Name = "wireless_off_guard_monitor";
            this.wireless_off_guard_monitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_off_guard_monitor.Width = 52;
            // 
            // wireless_alarm_delay_time
            // 
            this.wireless_alarm_delay_time.HeaderText = "Время";
            this.wireless_alarm_delay_time.Name = "wireless_alarm_delay_time";
            this.wireless_alarm_delay_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_alarm_delay_time.Width = 50;
            // 
            // wireless_alarm_delay_time_is_on
            // 
            this.wireless_alarm_delay_time_is_on.HeaderText = "Вкл.";
            this.wireless_alarm_delay_time_is_on.Name = "wireless_alarm_delay_time_is_on";
            this.wireless_alarm_delay_time_is_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_alarm_delay_time_is_on.Width = 52;
            // 
            // wireless_on_guard_delay_time
            // 
            this.wireless_on_guard_delay_time.HeaderText = "Время";
            this.wireless_on_guard_delay_time.Name = "wireless_on_guard_delay_time";
            this.wireless_on_guard_delay_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_on_guard_delay_time.Width = 50;
            // 
            // wireless_on_guard_delay_time_is_on
            // 
            this.wireless_on_guard_delay_time_is_on.HeaderText = "Вкл.";
            this.wireless_on_guard_delay_time_is_on.Name = "wireless_on_guard_delay_time_is_on";
            this.wireless_on_guard_delay_time_is_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_on_guard_delay_time_is_on.Width = 52;
            // 
            // wireless_ignore_time
            // 
            this.wireless_ignore_time.HeaderText = "Время";
            this.wireless_ignore_time.Name = "wireless_ignore_time";
            this.wireless_ignore_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_ignore_time.Width = 50;
            // 
            // wireless_ignore_time_is_on
            // 
            this.wireless_ignore_time_is_on.HeaderText = "Вкл.";
            this.wireless_ignore_time_is_on.Name = "wireless_ignore_time_is_on";
            this.wireless_ignore_time_is_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_ignore_time_is_on.Width = 52;
            // 
            // wireless_group_no
            // 
            this.wireless_group_no.HeaderText = "Группы";
            this.wireless_group_no.Name = "wireless_group_no";
            this.wireless_group_no.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_group_no.Width = 70;
            // 
            // wireless_voice_message
            // 
            this.wireless_voice_message.HeaderText = "Голос. сообщ.";
            this.wireless_voice_message.Name = "wireless_voice_message";
            this.wireless_voice_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_voice_message.Width = 60;
            // 
            // wireless_sms_text
            // 
            this.wireless_sms_text.HeaderText = "Текст SMS";
            this.wireless_sms_text.Name = "wireless_sms_text";
            this.wireless_sms_text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wireless_sms_text.Width = 200;
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AllowUserToResizeRows = false;
            this.dataGridView3.ColumnHeadersHeight = 44;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.adc_type,
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewComboBoxColumn2,
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewCheckBoxColumn3,
            this.dataGridViewCheckBoxColumn4,
            this.dataGridViewCheckBoxColumn5,
            this.dataGridViewTextBoxColumn3,
            this.minsec,
            this.adc_guard_offset_time,
            this.adc_guard_offset,
            this.adc_notification_offset,
            this.adc_notification_offset_on,
            this.a_auto_check_time,
            this.a_auto_check_time_on,
            this.volt,
            this.dataGridViewTextBoxColumn4,
            this.ADCGroup,
            this.a_voice_message,
            this.dataGridViewTextBoxColumn5});
            this.dataGridView3.Location = new System.Drawing.Point(8, 206);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.Size = new System.Drawing.Size(1130, 110);
            this.dataGridView3.TabIndex = 0;
            this.dataGridView3.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView3_CellPainting);
            this.dataGridView3.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellValueChanged);
            this.dataGridView3.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellClick);
            this.dataGridView3.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView3_CellContentClick);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "№";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 30;
            // 
            // adc_type
            // 
            this.adc_type.HeaderText = "Порог";
            this.adc_type.Name = "adc_type";
            this.adc_type.ReadOnly = true;
            this.adc_type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.adc_type.Width = 60;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.HeaderText = "Охрана";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn1.Width = 52;
            // 
            // dataGridViewComboBoxColumn2
            // 
            this.dataGridViewComboBoxColumn2.HeaderText = "Звонок";
            this.dataGridViewComboBoxColumn2.Name = "dataGridViewComboBoxColumn2";
            this.dataGridViewComboBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewComboBoxColumn2.Width = 52;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.HeaderText = "SMS";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn2.Width = 52;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.HeaderText = "Под охраной";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn3.Width = 52;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.HeaderText = "Без охраны";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn4.Width = 52;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.HeaderText = "Норм. закрыт";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn5.Width = 52;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "Время";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 50;
            // 
            // minsec
            // 
            this.minsec.Items.AddRange(new object[] {
            "msec*10",
            "сек",
            "мин"});
            this.minsec.HeaderText = "Ед.";
            this.minsec.Name = "minsec";
            this.minsec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.minsec.Width = 70;
            // 
            // adc_guard_offset_time
            // 
            this.adc_guard_offset_time.HeaderText = "Время";
            this.adc_guard_offset_time.Name = "adc_guard_offset_time";
            this.adc_guard_offset_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.adc_guard_offset_time.Width = 50;
            // 
            // adc_guard_offset
            // 
            this.adc_guard_offset.HeaderText = "Вкл.";
            this.adc_guard_offset.Name = "adc_guard_offset";
            this.adc_guard_offset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.adc_guard_offset.Width = 52;
            // 
            // adc_notification_offset
            // 
            this.adc_notification_offset.HeaderText = "Время";
            this.adc_notification_offset.Name = "adc_notification_offset";
            this.adc_notification_offset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.adc_notification_offset.Width = 50;
            // 
            // adc_notification_offset_on
            // 
            this.adc_notification_offset_on.HeaderText = "Вкл.";
            this.adc_notification_offset_on.Name = "adc_notification_offset_on";
            this.adc_notification_offset_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.adc_notification_offset_on.Width = 52;
            // 
            // a_auto_check_time
            // 
            this.a_auto_check_time.HeaderText = "Время";
            this.a_auto_check_time.Name = "a_auto_check_time";
            this.a_auto_check_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.a_auto_check_time.Width = 50;
            // 
            // a_auto_check_time_on
            // 
            this.a_auto_check_time_on.HeaderText = "Вкл.";
            this.a_auto_check_time_on.Name = "a_auto_check_time_on";
            this.a_auto_check_time_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.a_auto_check_time_on.Width = 52;
            // 
            // volt
            // 
            this.volt.HeaderText = "Порог, В";
            this.volt.Name = "volt";
            this.volt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.volt.Width = 60;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.HeaderText = "Сейчас, В";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 60;
            // 
            // ADCGroup
            // 
            this.ADCGroup.HeaderText = "Группы";
            this.ADCGroup.Name = "ADCGroup";
            this.ADCGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ADCGroup.Width = 70;
            // 
            // a_voice_message
            // 
            this.a_voice_message.HeaderText = "Голос. сообщ.";
            this.a_voice_message.Name = "a_voice_message";
            this.a_voice_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.a_voice_message.Width = 60;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "Текст SMS";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 200;
            // 
            // dataGridView8
            // 
            this.dataGridView8.AllowUserToAddRows = false;
            this.dataGridView8.AllowUserToDeleteRows = false;
            this.dataGridView8.AllowUserToResizeRows = false;
            this.dataGridView8.ColumnHeadersHeight = 44;
            this.dataGridView8.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView8.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.temp_number,
            this.temp_name,
            this.temp_text,
            this.temp_state,
            this.temp_treshold,
            this.temp_activation,
            this.temp_call_time,
            this.temp_sms,
            this.temp_on_guard,
            this.temp_off_guard,
            this.temp_should_be_closed,
            this.temp_filter_time,
            this.temp_filter_units,
            this.temp_ignore_time,
            this.temp_ignore_on,
            this.temp_curr,
            this.TempGroup,
            this.temp_voice_message});
            this.dataGridView8.Location = new System.Drawing.Point(8, 344);
            this.dataGridView8.Name = "dataGridView8";
            this.dataGridView8.RowHeadersVisible = false;
            this.dataGridView8.Size = new System.Drawing.Size(1130, 110);
            this.dataGridView8.TabIndex = 0;
            this.dataGridView8.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView8_CellPainting);
            this.dataGridView8.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView8_CellValueChanged);
            this.dataGridView8.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView8_CellClick);
            this.dataGridView8.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView8_CellContentClick);
            // 
            // temp_number
            // 
            this.temp_number.HeaderText = "№";
            this.temp_number.Name = "temp_number";
            this.temp_number.ReadOnly = true;
            this.temp_number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_number.Width = 30;
            // 
            // temp_name
            // 
            this.temp_name.HeaderText = "Имя";
            this.temp_name.Name = "temp_name";
            this.temp_name.ReadOnly = true;
            this.temp_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_name.Width = 70;
            // 
            // temp_text
            // 
            this.temp_text.HeaderText = "Описание";
            this.temp_text.Name = "temp_text";
            this.temp_text.ReadOnly = true;
            this.temp_text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_text.Width = 130;
            // 
            // temp_state
            // 
            this.temp_state.HeaderText = "Охрана";
            this.temp_state.Name = "temp_state";
            this.temp_state.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_state.Width = 52;
            // 
            // temp_treshold
            // 
            this.temp_treshold.HeaderText = "Порог";
            this.temp_treshold.Name = "temp_treshold";
            this.temp_treshold.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_treshold.Width = 50;
            // 
            // temp_activation
            // 
            this.temp_activation.HeaderText = "Возврат";
            this.temp_activation.Name = "temp_activation";
            this.temp_activation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_activation.Width = 50;
            // 
            // temp_call_time
            // 
            this.temp_call_time.HeaderText = "Звонок";
            this.temp_call_time.Name = "temp_call_time";
            this.temp_call_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_call_time.Width = 52;
            // 
            // temp_sms
            // 
            this.temp_sms.HeaderText = "SMS";
            this.temp_sms.Name = "temp_sms";
            this.temp_sms.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_sms.Width = 52;
            // 
            // temp_on_guard
            // 
            this.temp_on_guard.HeaderText = "Под охраной";
            this.temp_on_guard.Name = "temp_on_guard";
            this.temp_on_guard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_on_guard.Width = 52;
            // 
            // temp_off_guard
            // 
            this.temp_off_guard.HeaderText = "Без охраны";
            this.temp_off_guard.Name = "temp_off_guard";
            this.temp_off_guard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_off_guard.Width = 52;
            // 
            // temp_should_be_closed
            // 
            this.temp_should_be_closed.HeaderText = "Норм. закрыт";
            this.temp_should_be_closed.Name = "temp_should_be_closed";
            this.temp_should_be_closed.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_should_be_closed.Width = 52;
            // 
            // temp_filter_time
            // 
            this.temp_filter_time.HeaderText = "Время";
            this.temp_filter_time.Name = "temp_filter_time";
            this.temp_filter_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_filter_time.Width = 50;
            // 
            // temp_filter_units
            // 
            this.temp_filter_units.Items.AddRange(new object[] {
            "msec*10",
            "сек",
            "мин"});
            this.temp_filter_units.HeaderText = "Ед.";
            this.temp_filter_units.Name = "temp_filter_units";
            this.temp_filter_units.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_filter_units.Width = 70;
            // 
            // temp_ignore_time
            // 
            this.temp_ignore_time.HeaderText = "Время";
            this.temp_ignore_time.Name = "temp_ignore_time";
            this.temp_ignore_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_ignore_time.Width = 50;
            // 
            // temp_ignore_on
            // 
            this.temp_ignore_on.HeaderText = "Вкл.";
            this.temp_ignore_on.Name = "temp_ignore_on";
            this.temp_ignore_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_ignore_on.Width = 52;
            // 
            // temp_curr
            // 
            this.temp_curr.HeaderText = "Сейчас";
            this.temp_curr.Name = "temp_curr";
            this.temp_curr.ReadOnly = true;
            this.temp_curr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_curr.Width = 50;
            // 
            // TempGroup
            // 
            this.TempGroup.HeaderText = "Группы";
            this.TempGroup.Name = "TempGroup";
            this.TempGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TempGroup.Width = 70;
            // 
            // temp_voice_message
            // 
            this.temp_voice_message.HeaderText = "Голос. сообщ.";
            this.temp_voice_message.Name = "temp_voice_message";
            this.temp_voice_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.temp_voice_message.Width = 60;
            // 
            // dataGridView6
            // 
            this.dataGridView6.AllowUserToAddRows = false;
            this.dataGridView6.AllowUserToDeleteRows = false;
            this.dataGridView6.AllowUserToResizeRows = false;
            this.dataGridView6.ColumnHeadersHeight = 44;
            this.dataGridView6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewCheckBoxColumn7,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewComboBoxColumn3,
            this.dataGridViewCheckBoxColumn8,
            this.dataGridViewCheckBoxColumn9,
            this.dataGridViewCheckBoxColumn10,
            this.dataGridViewCheckBoxColumn11,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewComboBoxColumn4,
            this.dataGridViewTextBoxColumn13,
            this.sig_ignore_on,
            this.dataGridViewTextBoxColumn14,
            this.SigGroup,
            this.sig_voice_message});
            this.dataGridView6.Location = new System.Drawing.Point(8, 482);
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.RowHeadersVisible = false;
            this.dataGridView6.Size = new System.Drawing.Size(1130, 110);
            this.dataGridView6.TabIndex = 0;
            this.dataGridView6.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView6_CellPainting);
            this.dataGridView6.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellValueChanged);
            this.dataGridView6.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellClick);
            this.dataGridView6.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellContentClick);
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.HeaderText = "№";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            this.dataGridViewTextBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn8.Width = 30;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.HeaderText = "Имя";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            this.dataGridViewTextBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn9.Width = 70;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.HeaderText = "Описание";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            this.dataGridViewTextBoxColumn15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn15.Width = 150;
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.HeaderText = "Охрана";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn7.Width = 52;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.HeaderText = "Порог";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 50;
            // 
            // dataGridViewComboBoxColumn3
            // 
            this.dataGridViewComboBoxColumn3.HeaderText = "Звонок";
            this.dataGridViewComboBoxColumn3.Name = "dataGridViewComboBoxColumn3";
            this.dataGridViewComboBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewComboBoxColumn3.Width = 52;
            // 
            // dataGridViewCheckBoxColumn8
            // 
            this.dataGridViewCheckBoxColumn8.HeaderText = "SMS";
            this.dataGridViewCheckBoxColumn8.Name = "dataGridViewCheckBoxColumn8";
            this.dataGridViewCheckBoxColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn8.Width = 52;
            // 
            // dataGridViewCheckBoxColumn9
            // 
            this.dataGridViewCheckBoxColumn9.HeaderText = "Под охраной";
            this.dataGridViewCheckBoxColumn9.Name = "dataGridViewCheckBoxColumn9";
            this.dataGridViewCheckBoxColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn9.Width = 52;
            // 
            // dataGridViewCheckBoxColumn10
            // 
            this.dataGridViewCheckBoxColumn10.HeaderText = "Без охраны";
            this.dataGridViewCheckBoxColumn10.Name = "dataGridViewCheckBoxColumn10";
            this.dataGridViewCheckBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn10.Width = 52;
            // 
            // dataGridViewCheckBoxColumn11
            // 
            this.dataGridViewCheckBoxColumn11.HeaderText = "Норм. закрыт";
            this.dataGridViewCheckBoxColumn11.Name = "dataGridViewCheckBoxColumn11";
            this.dataGridViewCheckBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewCheckBoxColumn11.Width = 52;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.HeaderText = "Время";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn11.Width = 50;
            // 
            // dataGridViewComboBoxColumn4
            // 
            this.dataGridViewComboBoxColumn4.Items.AddRange(new object[] {
            "msec*10",
            "сек",
            "мин"});
            this.dataGridViewComboBoxColumn4.HeaderText = "Ед.";
            this.dataGridViewComboBoxColumn4.Name = "dataGridViewComboBoxColumn4";
            this.dataGridViewComboBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewComboBoxColumn4.Width = 70;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.HeaderText = "Время";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn13.Width = 50;
            // 
            // sig_ignore_on
            // 
            this.sig_ignore_on.HeaderText = "Вкл.";
            this.sig_ignore_on.Name = "sig_ignore_on";
            this.sig_ignore_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sig_ignore_on.Width = 52;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.HeaderText = "Сейчас";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.Width = 50;
            // 
            // SigGroup
            // 
            this.SigGroup.HeaderText = "Группы";
            this.SigGroup.Name = "SigGroup";
            this.SigGroup.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SigGroup.Width = 70;
            // 
            // sig_voice_message
            // 
            this.sig_voice_message.HeaderText = "Голос. сообщ.";
            this.sig_voice_message.Name = "sig_voice_message";
            this.sig_voice_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sig_voice_message.Width = 60;
            // 
            // dgvPower
            // 
            this.dgvPower.AllowUserToAddRows = false;
            this.dgvPower.AllowUserToDeleteRows = false;
            this.dgvPower.AllowUserToResizeRows = false;
            this.dgvPower.ColumnHeadersHeight = 44;
            this.dgvPower.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvPower.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.power_num,
            this.power_name,
            this.power_on_guard,
            this.power_off_guard_monitor,
            this.power_on_guard_monitor,
            this.power_trsh_ext,
            this.power_trsh_int,
            this.power_ignore_time,
            this.power_ignore_time_on,
            this.power_groups_no,
            this.power_voice_message,
            this.power_sms_text});
            this.dgvPower.Location = new System.Drawing.Point(8, 620);
            this.dgvPower.Name = "dgvPower";
            this.dgvPower.RowHeadersVisible = false;
            this.dgvPower.Size = new System.Drawing.Size(1130, 150);
            this.dgvPower.TabIndex = 0;
            this.dgvPower.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dgvPower_CellPainting);
            this.dgvPower.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPower_CellValueChanged);
            this.dgvPower.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPower_CellClick);
            this.dgvPower.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPower_CellContentClick);
            // 
            // power_num
            // 
            this.power_num.HeaderText = "№";
            this.power_num.Name = "power_num";
            this.power_num.ReadOnly = true;
            this.power_num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_num.Width = 30;
            // 
            // power_name
            // 
            this.power_name.HeaderText = "Имя";
            this.power_name.Name = "power_name";
            this.power_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_name.Width = 80;
            // 
            // power_on_guard
            // 
            this.power_on_guard.HeaderText = "Охрана";
            this.power_on_guard.Name = "power_on_guard";
            this.power_on_guard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_on_guard.Width = 52;
            // 
            // power_off_guard_monitor
            // 
            this.power_off_guard_monitor.HeaderText = "Без охраны";
            this.power_off_guard_monitor.Name = "power_off_guard_monitor";
            this.power_off_guard_monitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_off_guard_monitor.Width = 52;
            // 
            // power_on_guard_monitor
            // 
            this.power_on_guard_monitor.HeaderText = "Под охраной";
            this.power_on_guard_monitor.Name = "power_on_guard_monitor";
            this.power_on_guard_monitor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_on_guard_monitor.Width = 52;
            // 
            // power_trsh_ext
            // 
            this.power_trsh_ext.HeaderText = "Порог внеш., В";
            this.power_trsh_ext.Name = "power_trsh_ext";
            this.power_trsh_ext.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_trsh_ext.Width = 60;
            // 
            // power_trsh_int
            // 
            this.power_trsh_int.HeaderText = "Порог внутр., В";
            this.power_trsh_int.Name = "power_trsh_int";
            this.power_trsh_int.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_trsh_int.Width = 60;
            // 
            // power_ignore_time
            // 
            this.power_ignore_time.HeaderText = "Время";
            this.power_ignore_time.Name = "power_ignore_time";
            this.power_ignore_time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_ignore_time.Width = 50;
            // 
            // power_ignore_time_on
            // 
            this.power_ignore_time_on.HeaderText = "Вкл.";
            this.power_ignore_time_on.Name = "power_ignore_time_on";
            this.power_ignore_time_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_ignore_time_on.Width = 52;
            // 
            // power_groups_no
            // 
            this.power_groups_no.HeaderText = "Группы";
            this.power_groups_no.Name = "power_groups_no";
            this.power_groups_no.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_groups_no.Width = 70;
            // 
            // power_voice_message
            // 
            this.power_voice_message.HeaderText = "Голос. сообщ.";
            this.power_voice_message.Name = "power_voice_message";
            this.power_voice_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_voice_message.Width = 60;
            // 
            // power_sms_text
            // 
            this.power_sms_text.HeaderText = "Текст SMS";
            this.power_sms_text.Name = "power_sms_text";
            this.power_sms_text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.power_sms_text.Width = 200;
            // 
            // dataGridView4
            // 
            this.dataGridView4.AllowUserToAddRows = false;
            this.dataGridView4.AllowUserToDeleteRows = false;
            this.dataGridView4.AllowUserToResizeRows = false;
            this.dataGridView4.ColumnHeadersHeight = 44;
            this.dataGridView4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.exits_type,
            this.exits_dlitelnost_impulsa,
            this.exits_invert,
            this.exits_state,
            this.exits_group,
            this.exits_z1,
            this.exits_z2,
            this.exits_z3,
            this.exits_z4,
            this.exits_w1,
            this.exits_w2,
            this.exits_w3,
            this.exits_w4,
            this.exits_w5,
            this.exits_w6,
            this.exits_w7,
            this.exits_w8,
            this.exits_w9,
            this.exits_w10,
            this.exits_w11,
            this.exits_w12,
            this.exits_adc_low,
            this.exits_adc_high,
            this.exits_low_sig,
            this.exits_no_sig,
            this.exits_temp_low,
            this.exits_temp_high,
            this.exits_power_off,
            this.exits_power_on,
            this.exits_bat_low,
            this.exits_bat_off,
            this.exits_on_guard,
            this.exits_off_guard,
            this.exits_alarm_button,
            this.exits_confirm});
            this.dataGridView4.Location = new System.Drawing.Point(8, 28);
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.RowHeadersVisible = false;
            this.dataGridView4.Size = new System.Drawing.Size(1130, 160);
            this.dataGridView4.TabIndex = 0;
            this.dataGridView4.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView4_CellPainting_1);
            this.dataGridView4.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellValueChanged);
            this.dataGridView4.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellClick);
            this.dataGridView4.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellContentClick);
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.HeaderText = "Выход";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 90;
            // 
            // exits_type
            // 
            this.exits_type.Items.AddRange(new object[] {
            "Импульс",
            "Светодиод",
            "Триггер",
            "Включен"});
            this.exits_type.HeaderText = "Тип";
            this.exits_type.Name = "exits_type";
            this.exits_type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_type.Width = 90;
            // 
            // exits_dlitelnost_impulsa
            // 
            this.exits_dlitelnost_impulsa.HeaderText = "Длит. имп.";
            this.exits_dlitelnost_impulsa.Name = "exits_dlitelnost_impulsa";
            this.exits_dlitelnost_impulsa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_dlitelnost_impulsa.Width = 50;
            // 
            // exits_invert
            // 
            this.exits_invert.HeaderText = "Инверсия";
            this.exits_invert.Name = "exits_invert";
            this.exits_invert.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_invert.Width = 52;
            // 
            // exits_state
            // 
            this.exits_state.HeaderText = "Включен";
            this.exits_state.Name = "exits_state";
            this.exits_state.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_state.Width = 52;
            // 
            // exits_group
            // 
            this.exits_group.HeaderText = "Группы";
            this.exits_group.Name = "exits_group";
            this.exits_group.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_group.Width = 70;
            // 
            // exits_z1
            // 
            this.exits_z1.HeaderText = "1";
            this.exits_z1.Name = "exits_z1";
            this.exits_z1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_z1.Width = 25;
            // 
            // exits_z2
            // 
            this.exits_z2.HeaderText = "2";
            this.exits_z2.Name = "exits_z2";
            this.exits_z2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_z2.Width = 25;
            // 
            // exits_z3
            // 
            this.exits_z3.HeaderText = "3";
            this.exits_z3.Name = "exits_z3";
            this.exits_z3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_z3.Width = 25;
            // 
            // exits_z4
            // 
            this.exits_z4.HeaderText = "4";
            this.exits_z4.Name = "exits_z4";
            this.exits_z4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_z4.Width = 25;
            // 
            // exits_w1
            // 
            this.exits_w1.HeaderText = "1";
            this.exits_w1.Name = "exits_w1";
            this.exits_w1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w1.Width = 25;
            // 
            // exits_w2
            // 
            this.exits_w2.HeaderText = "2";
            this.exits_w2.Name = "exits_w2";
            this.exits_w2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w2.Width = 25;
            // 
            // exits_w3
            // 
            this.exits_w3.HeaderText = "3";
            this.exits_w3.Name = "exits_w3";
            this.exits_w3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w3.Width = 25;
            // 
            // exits_w4
            // 
            this.exits_w4.HeaderText = "4";
            this.exits_w4.Name = "exits_w4";
            this.exits_w4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w4.Width = 25;
            // 
            // exits_w5
            // 
            this.exits_w5.HeaderText = "5";
            this.exits_w5.Name = "exits_w5";
            this.exits_w5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w5.Width = 25;
            // 
            // exits_w6
            // 
            this.exits_w6.HeaderText = "6";
            this.exits_w6.Name = "exits_w6";
            this.exits_w6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w6.Width = 25;
            // 
            // exits_w7
            // 
            this.exits_w7.HeaderText = "7";
            this.exits_w7.Name = "exits_w7";
            this.exits_w7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w7.Width = 25;
            // 
            // exits_w8
            // 
            this.exits_w8.HeaderText = "8";
            this.exits_w8.Name = "exits_w8";
            this.exits_w8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w8.Width = 25;
            // 
            // exits_w9
            // 
            this.exits_w9.HeaderText = "9";
            this.exits_w9.Name = "exits_w9";
            this.exits_w9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w9.Width = 25;
            // 
            // exits_w10
            // 
            this.exits_w10.HeaderText = "10";
            this.exits_w10.Name = "exits_w10";
            this.exits_w10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w10.Width = 25;
            // 
            // exits_w11
            // 
            this.exits_w11.HeaderText = "11";
            this.exits_w11.Name = "exits_w11";
            this.exits_w11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w11.Width = 25;
            // 
            // exits_w12
            // 
            this.exits_w12.HeaderText = "12";
            this.exits_w12.Name = "exits_w12";
            this.exits_w12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_w12.Width = 25;
            // 
            // exits_adc_low
            // 
            this.exits_adc_low.HeaderText = "Меньше";
            this.exits_adc_low.Name = "exits_adc_low";
            this.exits_adc_low.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_adc_low.Width = 52;
            // 
            // exits_adc_high
            // 
            this.exits_adc_high.HeaderText = "Больше";
            this.exits_adc_high.Name = "exits_adc_high";
            this.exits_adc_high.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_adc_high.Width = 52;
            // 
            // exits_low_sig
            // 
            this.exits_low_sig.HeaderText = "Слабый";
            this.exits_low_sig.Name = "exits_low_sig";
            this.exits_low_sig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_low_sig.Width = 52;
            // 
            // exits_no_sig
            // 
            this.exits_no_sig.HeaderText = "Нет";
            this.exits_no_sig.Name = "exits_no_sig";
            this.exits_no_sig.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_no_sig.Width = 52;
            // 
            // exits_temp_low
            // 
            this.exits_temp_low.HeaderText = "Низкая";
            this.exits_temp_low.Name = "exits_temp_low";
            this.exits_temp_low.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_temp_low.Width = 52;
            // 
            // exits_temp_high
            // 
            this.exits_temp_high.HeaderText = "Высокая";
            this.exits_temp_high.Name = "exits_temp_high";
            this.exits_temp_high.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_temp_high.Width = 52;
            // 
            // exits_power_off
            // 
            this.exits_power_off.HeaderText = "Выкл.";
            this.exits_power_off.Name = "exits_power_off";
            this.exits_power_off.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_power_off.Width = 52;
            // 
            // exits_power_on
            // 
            this.exits_power_on.HeaderText = "Вкл.";
            this.exits_power_on.Name = "exits_power_on";
            this.exits_power_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_power_on.Width = 52;
            // 
            // exits_bat_low
            // 
            this.exits_bat_low.HeaderText = "Низкий";
            this.exits_bat_low.Name = "exits_bat_low";
            this.exits_bat_low.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_bat_low.Width = 52;
            // 
            // exits_bat_off
            // 
            this.exits_bat_off.HeaderText = "Разряд";
            this.exits_bat_off.Name = "exits_bat_off";
            this.exits_bat_off.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_bat_off.Width = 52;
            // 
            // exits_on_guard
            // 
            this.exits_on_guard.HeaderText = "Пост.";
            this.exits_on_guard.Name = "exits_on_guard";
            this.exits_on_guard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_on_guard.Width = 52;
            // 
            // exits_off_guard
            // 
            this.exits_off_guard.HeaderText = "Снят.";
            this.exits_off_guard.Name = "exits_off_guard";
            this.exits_off_guard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_off_guard.Width = 52;
            // 
            // exits_alarm_button
            // 
            this.exits_alarm_button.HeaderText = "Трев. кнопка";
            this.exits_alarm_button.Name = "exits_alarm_button";
            this.exits_alarm_button.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_alarm_button.Width = 52;
            // 
            // exits_confirm
            // 
            this.exits_confirm.HeaderText = "Подтв.";
            this.exits_confirm.Name = "exits_confirm";
            this.exits_confirm.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exits_confirm.Width = 52;
            // 
            // dgvIButtons
            // 
            this.dgvIButtons.AllowUserToAddRows = false;
            this.dgvIButtons.AllowUserToDeleteRows = false;
            this.dgvIButtons.AllowUserToResizeRows = false;
            this.dgvIButtons.ColumnHeadersHeight = 44;
            this.dgvIButtons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIButtons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.iBtn_Number,
            this.iBtn_Code,
            this.iBtn_owner_num,
            this.iBtn_on_off_guard,
            this.iBtn_exit1,
            this.iBtn_exit2,
            this.iBtn_exit3,
            this.iBtn_exit4});
            this.dgvIButtons.Location = new System.Drawing.Point(8, 28);
            this.dgvIButtons.Name = "dgvIButtons";
            this.dgvIButtons.RowHeadersVisible = false;
            this.dgvIButtons.Size = new System.Drawing.Size(560, 500);
            this.dgvIButtons.TabIndex = 0;
            this.dgvIButtons.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIButtons_CellValueChanged);
            this.dgvIButtons.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIButtons_CellContentClick);
            // 
            // iBtn_Number
            // 
            this.iBtn_Number.HeaderText = "№";
            this.iBtn_Number.Name = "iBtn_Number";
            this.iBtn_Number.ReadOnly = true;
            this.iBtn_Number.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_Number.Width = 30;
            // 
            // iBtn_Code
            // 
            this.iBtn_Code.HeaderText = "Код ключа";
            this.iBtn_Code.Name = "iBtn_Code";
            this.iBtn_Code.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_Code.Width = 140;
            // 
            // iBtn_owner_num
            // 
            this.iBtn_owner_num.HeaderText = "Хозяин";
            this.iBtn_owner_num.Name = "iBtn_owner_num";
            this.iBtn_owner_num.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_owner_num.Width = 60;
            // 
            // iBtn_on_off_guard
            // 
            this.iBtn_on_off_guard.HeaderText = "Пост/ снят";
            this.iBtn_on_off_guard.Name = "iBtn_on_off_guard";
            this.iBtn_on_off_guard.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_on_off_guard.Width = 52;
            // 
            // iBtn_exit1
            // 
            this.iBtn_exit1.HeaderText = "Выход 1";
            this.iBtn_exit1.Name = "iBtn_exit1";
            this.iBtn_exit1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_exit1.Width = 52;
            // 
            // iBtn_exit2
            // 
            this.iBtn_exit2.HeaderText = "Выход 2";
            this.iBtn_exit2.Name = "iBtn_exit2";
            this.iBtn_exit2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_exit2.Width = 52;
            // 
            // iBtn_exit3
            // 
            this.iBtn_exit3.HeaderText = "Выход 3";
            this.iBtn_exit3.Name = "iBtn_exit3";
            this.iBtn_exit3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_exit3.Width = 52;
            // 
            // iBtn_exit4
            // 
            this.iBtn_exit4.HeaderText = "Выход 4";
            this.iBtn_exit4.Name = "iBtn_exit4";
            this.iBtn_exit4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.iBtn_exit4.Width = 52;
            // 
            // dgvBrelok
            // 
            this.dgvBrelok.AllowUserToAddRows = false;
            this.dgvBrelok.AllowUserToDeleteRows = false;
            this.dgvBrelok.AllowUserToResizeRows = false;
            this.dgvBrelok.ColumnHeadersHeight = 44;
            this.dgvBrelok.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvBrelok.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.brelok_name,
            this.brelok_on,
            this.brelok_groups,
            this.brelok_voice_message,
            this.brelok_sms_text});
            this.dgvBrelok.Location = new System.Drawing.Point(590, 28);
            this.dgvBrelok.Name = "dgvBrelok";
            this.dgvBrelok.RowHeadersVisible = false;
            this.dgvBrelok.Size = new System.Drawing.Size(560, 150);
            this.dgvBrelok.TabIndex = 0;
            this.dgvBrelok.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvBrelok_CellClick);
            // 
            // brelok_name
            // 
            this.brelok_name.HeaderText = "Кнопка";
            this.brelok_name.Name = "brelok_name";
            this.brelok_name.ReadOnly = true;
            this.brelok_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.brelok_name.Width = 150;
            // 
            // brelok_on
            // 
            this.brelok_on.HeaderText = "Вкл.";
            this.brelok_on.Name = "brelok_on";
            this.brelok_on.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.brelok_on.Width = 52;
            // 
            // brelok_groups
            // 
            this.brelok_groups.HeaderText = "Группы";
            this.brelok_groups.Name = "brelok_groups";
            this.brelok_groups.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.brelok_groups.Width = 70;
            // 
            // brelok_voice_message
            // 
            this.brelok_voice_message.HeaderText = "Голос. сообщ.";
            this.brelok_voice_message.Name = "brelok_voice_message";
            this.brelok_voice_message.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.brelok_voice_message.Width = 60;
            // 
            // brelok_sms_text
            // 
            this.brelok_sms_text.HeaderText = "Текст SMS";
            this.brelok_sms_text.Name = "brelok_sms_text";
            this.brelok_sms_text.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.brelok_sms_text.Width = 200;
            // 
            // dgvVoiceWired
            // 
            this.dgvVoiceWired.AllowUserToAddRows = false;
            this.dgvVoiceWired.AllowUserToDeleteRows = false;
            this.dgvVoiceWired.AllowUserToResizeRows = false;
            this.dgvVoiceWired.ColumnHeadersHeight = 44;
            this.dgvVoiceWired.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVoiceWired.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.voiceWiredName,
            this.voiceWiredWrite,
            this.voiceWiredPlay});
            this.dgvVoiceWired.Location = new System.Drawing.Point(8, 28);
            this.dgvVoiceWired.Name = "dgvVoiceWired";
            this.dgvVoiceWired.RowHeadersVisible = false;
            this.dgvVoiceWired.Size = new System.Drawing.Size(440, 200);
            this.dgvVoiceWired.TabIndex = 0;
            this.dgvVoiceWired.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoiceWired_CellClick);
            // 
            // voiceWiredName
            // 
            this.voiceWiredName.HeaderText = "Сообщение";
            this.voiceWiredName.Name = "voiceWiredName";
            this.voiceWiredName.ReadOnly = true;
            this.voiceWiredName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.voiceWiredName.Width = 220;
            // 
            // voiceWiredWrite
            // 
            this.voiceWiredWrite.Text = "Записать";
            this.voiceWiredWrite.UseColumnTextForButtonValue = true;
            this.voiceWiredWrite.HeaderText = "Записать";
            this.voiceWiredWrite.Name = "voiceWiredWrite";
            this.voiceWiredWrite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.voiceWiredWrite.Width = 90;
            // 
            // voiceWiredPlay
            // 
            this.voiceWiredPlay.Text = "Прослушать";
            this.voiceWiredPlay.UseColumnTextForButtonValue = true;
            this.voiceWiredPlay.HeaderText = "Прослушать";
            this.voiceWiredPlay.Name = "voiceWiredPlay";
            this.voiceWiredPlay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.voiceWiredPlay.Width = 90;
            // 
            // dgvVoiceRadio
            // 
            this.dgvVoiceRadio.AllowUserToAddRows = false;
            this.dgvVoiceRadio.AllowUserToDeleteRows = false;
            this.dgvVoiceRadio.AllowUserToResizeRows = false;
            this.dgvVoiceRadio.ColumnHeadersHeight = 44;
            this.dgvVoiceRadio.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvVoiceRadio.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.voiceRadioName,
            this.voiceRadioWrite,
            this.voiceRadioPlay});
            this.dgvVoiceRadio.Location = new System.Drawing.Point(470, 28);
            this.dgvVoiceRadio.Name = "dgvVoiceRadio";
            this.dgvVoiceRadio.RowHeadersVisible = false;
            this.dgvVoiceRadio.Size = new System.Drawing.Size(240, 620);
            this.dgvVoiceRadio.TabIndex = 0;
            this.dgvVoiceRadio.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvVoiceRadio_CellClick);
            // 
            // voiceRadioName
            // 
            this.voiceRadioName.HeaderText = "№";
            this.voiceRadioName.Name = "voiceRadioName";
            this.voiceRadioName.ReadOnly = true;
            this.voiceRadioName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.voiceRadioName.Width = 40;
            // 
            // voiceRadioWrite
            // 
            this.voiceRadioWrite.Text = "Записать";
            this.voiceRadioWrite.UseColumnTextForButtonValue = true;
            this.voiceRadioWrite.HeaderText = "Записать";
            this.voiceRadioWrite.Name = "voiceRadioWrite";
            this.voiceRadioWrite.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.voiceRadioWrite.Width = 90;
            // 
            // voiceRadioPlay
            // 
            this.voiceRadioPlay.Text = "Прослушать";
            this.voiceRadioPlay.UseColumnTextForButtonValue = true;
            this.voiceRadioPlay.HeaderText = "Прослушать";
            this.voiceRadioPlay.Name = "voiceRadioPlay";
            this.voiceRadioPlay.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.voiceRadioPlay.Width = 90;
            // 
            // label100
            // 
            this.label100.AutoSize = true;
            this.label100.Location = new System.Drawing.Point(16, 20);
            this.label100.Name = "label100";
            this.label100.Text = "Подключение по кабелю, порт:";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(16, 40);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(160, 21);
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(184, 38);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(120, 25);
            this.button5.Text = "Подключитсья";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // textBox1
            // 
            this.textBox1.ReadOnly = true;
            this.textBox1.Location = new System.Drawing.Point(312, 40);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(120, 20);
            this.textBox1.DoubleClick += new System.EventHandler(this.textBox1_DoubleClick);
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Location = new System.Drawing.Point(440, 43);
            this.label101.Name = "label101";
            this.label101.Text = "(двойной щелчок обновляет список портов)";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Location = new System.Drawing.Point(16, 84);
            this.label102.Name = "label102";
            this.label102.Text = "GPRS (контроллер подключается к порту 80):";
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(16, 104);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(120, 25);
            this.button17.Text = "Подключиться";
            this.button17.UseVisualStyleBackColor = true;
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(144, 109);
            this.label16.Name = "label16";
            this.label16.Text = "Отключено";
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(312, 104);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(160, 25);
            this.button18.Text = "Тестовая страница";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Click += new System.EventHandler(this.button18_Click_1);
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Location = new System.Drawing.Point(16, 148);
            this.label104.Name = "label104";
            this.label104.Text = "CSD звонок через модем, номер:";
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(16, 168);
            this.maskedTextBox1.Mask = "+000000000000";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(160, 20);
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(184, 166);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(120, 25);
            this.button20.Text = "Подключится";
            this.button20.UseVisualStyleBackColor = true;
            this.button20.Click += new System.EventHandler(this.button20_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(312, 171);
            this.label20.Name = "label20";
            this.label20.Text = "Отключено";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Location = new System.Drawing.Point(16, 212);
            this.label106.Name = "label106";
            this.label106.Text = "Настройки контроллера:";
            // 
            // button1
            // 
            this.button1.Enabled = false;
            this.button1.Location = new System.Drawing.Point(16, 232);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 25);
            this.button1.Text = "Прочитать";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(144, 232);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 25);
            this.button2.Text = "Записать";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(272, 234);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(300, 21);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(16, 268);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(120, 25);
            this.button3.Text = "Сохранить в файл";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(144, 268);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(120, 25);
            this.button4.Text = "Загрузить из файла";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Location = new System.Drawing.Point(16, 320);
            this.label107.Name = "label107";
            this.label107.Text = "Версия конфигуратора:";
            // 
            // txbConfiguratorVersion
            // 
            this.txbConfiguratorVersion.ReadOnly = true;
            this.txbConfiguratorVersion.Location = new System.Drawing.Point(180, 317);
            this.txbConfiguratorVersion.Name = "txbConfiguratorVersion";
            this.txbConfiguratorVersion.Size = new System.Drawing.Size(100, 20);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(16, 350);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Text = "http://www.example.com/";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Location = new System.Drawing.Point(16, 20);
            this.label108.Name = "label108";
            this.label108.Text = "Номер проверки счета:";
            // 
            // txbMoneyPhone
            // 
            this.txbMoneyPhone.Location = new System.Drawing.Point(200, 17);
            this.txbMoneyPhone.Name = "txbMoneyPhone";
            this.txbMoneyPhone.Size = new System.Drawing.Size(120, 20);
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Location = new System.Drawing.Point(16, 50);
            this.label109.Name = "label109";
            this.label109.Text = "PIN-код SIM-карты:";
            // 
            // mtbPinCode
            // 
            this.mtbPinCode.Location = new System.Drawing.Point(200, 47);
            this.mtbPinCode.Mask = "00000";
            this.mtbPinCode.Name = "mtbPinCode";
            this.mtbPinCode.Size = new System.Drawing.Size(60, 20);
            // 
            // chbMoneyCheckIsOn
            // 
            this.chbMoneyCheckIsOn.AutoSize = true;
            this.chbMoneyCheckIsOn.Location = new System.Drawing.Point(16, 78);
            this.chbMoneyCheckIsOn.Name = "chbMoneyCheckIsOn";
            this.chbMoneyCheckIsOn.Text = "Проверять остаток на счете";
            this.chbMoneyCheckIsOn.UseVisualStyleBackColor = true;
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Location = new System.Drawing.Point(16, 110);
            this.label110.Name = "label110";
            this.label110.Text = "Порог остатка на счете:";
            // 
            // mtbMoneyTreshold
            // 
            this.mtbMoneyTreshold.Location = new System.Drawing.Point(200, 107);
            this.mtbMoneyTreshold.Mask = "000";
            this.mtbMoneyTreshold.Name = "mtbMoneyTreshold";
            this.mtbMoneyTreshold.Size = new System.Drawing.Size(40, 20);
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(16, 140);
            this.label111.Name = "label111";
            this.label111.Text = "Точка доступа GPRS (APN):";
            // 
            // txtAP_name
            // 
            this.txtAP_name.Location = new System.Drawing.Point(200, 137);
            this.txtAP_name.Name = "txtAP_name";
            this.txtAP_name.Size = new System.Drawing.Size(240, 20);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Location = new System.Drawing.Point(16, 170);
            this.label112.Name = "label112";
            this.label112.Text = "Версия прошивки:";
            // 
            // txbProgramVersion
            // 
            this.txbProgramVersion.ReadOnly = true;
            this.txbProgramVersion.Location = new System.Drawing.Point(200, 167);
            this.txbProgramVersion.Name = "txbProgramVersion";
            this.txbProgramVersion.Size = new System.Drawing.Size(120, 20);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(16, 200);
            this.label113.Name = "label113";
            this.label113.Text = "Сработки вотчдога:";
            // 
            // txtWDTCounter
            // 
            this.txtWDTCounter.ReadOnly = true;
            this.txtWDTCounter.Location = new System.Drawing.Point(200, 197);
            this.txtWDTCounter.Name = "txtWDTCounter";
            this.txtWDTCounter.Size = new System.Drawing.Size(120, 20);
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Location = new System.Drawing.Point(16, 20);
            this.label114.Name = "label114";
            this.label114.Text = "Файл прошивки (*.aff), порт выбирается на вкладке «Подключение»:";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(16, 40);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(400, 20);
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(424, 38);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(100, 25);
            this.button19.Text = "Выбрать...";
            this.button19.UseVisualStyleBackColor = true;
            this.button19.Click += new System.EventHandler(this.button19_Click);
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(16, 72);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(120, 25);
            this.button21.Text = "Записать";
            this.button21.UseVisualStyleBackColor = true;
            this.button21.Click += new System.EventHandler(this.button21_Click);
            // 
            // progressBar2
            // 
            this.progressBar2.Location = new System.Drawing.Point(144, 74);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(380, 21);
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Location = new System.Drawing.Point(8, 8);
            this.label115.Name = "label115";
            this.label115.Text = "Хозяева и их оповещения";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Location = new System.Drawing.Point(8, 340);
            this.label116.Name = "label116";
            this.label116.Text = "Права хозяев";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Location = new System.Drawing.Point(8, 8);
            this.label117.Name = "label117";
            this.label117.Text = "Оповещения звонком";
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(8, 340);
            this.label118.Name = "label118";
            this.label118.Text = "Оповещения по SMS";
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Location = new System.Drawing.Point(8, 8);
            this.label119.Name = "label119";
            this.label119.Text = "Проводные датчики";
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Location = new System.Drawing.Point(8, 186);
            this.label120.Name = "label120";
            this.label120.Text = "Вольтметр";
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Location = new System.Drawing.Point(8, 324);
            this.label121.Name = "label121";
            this.label121.Text = "Температура";
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Location = new System.Drawing.Point(8, 462);
            this.label122.Name = "label122";
            this.label122.Text = "Сигнал GSM";
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Location = new System.Drawing.Point(8, 600);
            this.label123.Name = "label123";
            this.label123.Text = "Питание";
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Location = new System.Drawing.Point(8, 8);
            this.label124.Name = "label124";
            this.label124.Text = "Радиодатчики";
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Location = new System.Drawing.Point(8, 8);
            this.label125.Name = "label125";
            this.label125.Text = "Выходы";
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Location = new System.Drawing.Point(8, 8);
            this.label126.Name = "label126";
            this.label126.Text = "Электронные ключи";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Location = new System.Drawing.Point(590, 8);
            this.label127.Name = "label127";
            this.label127.Text = "Брелок";
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Location = new System.Drawing.Point(8, 8);
            this.label128.Name = "label128";
            this.label128.Text = "Системные сообщения";
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Location = new System.Drawing.Point(470, 8);
            this.label129.Name = "label129";
            this.label129.Text = "Сообщения зон";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOwners)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWirelessZones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvBrelok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoiceWired)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvVoiceRadio)).EndInit();
            this.tabConnection.ResumeLayout(false);
            this.tabConnection.PerformLayout();
            this.tabOwners.ResumeLayout(false);
            this.tabOwners.PerformLayout();
            this.tabNotiffs.ResumeLayout(false);
            this.tabNotiffs.PerformLayout();
            this.tabZones.ResumeLayout(false);
            this.tabZones.PerformLayout();
            this.tabWireless.ResumeLayout(false);
            this.tabWireless.PerformLayout();
            this.tabExits.ResumeLayout(false);
            this.tabExits.PerformLayout();
            this.tabKeys.ResumeLayout(false);
            this.tabKeys.PerformLayout();
            this.tabVoice.ResumeLayout(false);
            this.tabVoice.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.tabFirmware.ResumeLayout(false);
            this.tabFirmware.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabConnection;
        private System.Windows.Forms.TabPage tabOwners;
        private System.Windows.Forms.TabPage tabNotiffs;
        private System.Windows.Forms.TabPage tabZones;
        private System.Windows.Forms.TabPage tabWireless;
        private System.Windows.Forms.TabPage tabExits;
        private System.Windows.Forms.TabPage tabKeys;
        private System.Windows.Forms.TabPage tabVoice;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.TabPage tabFirmware;
        private System.Windows.Forms.DataGridView dgvOwners;
        private System.Windows.Forms.DataGridViewTextBoxColumn owner_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn maskedTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn call;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sms;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_z1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_z2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_z3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_z4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_ext_adc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_w12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_low_sig;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_no_sig;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_temp;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_power;
        private System.Windows.Forms.DataGridViewCheckBoxColumn owner_alarm_button;
        private System.Windows.Forms.DataGridViewComboBoxColumn action_on_answer;
        private System.Windows.Forms.DataGridViewComboBoxColumn action_on_reject;
        private System.Windows.Forms.DataGridViewTextBoxColumn OwnerGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn owner_num_of_messages;
        private System.Windows.Forms.DataGridView dataGridView7;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn c_phone;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_auto_answer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_on_off_alarm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_on_1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_on_2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_on_3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_on_4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_on_alarm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_off_alarm;
        private System.Windows.Forms.DataGridViewCheckBoxColumn c_set;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtmf_owner_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtmf_owner_phone;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtmf_11;
        private System.Windows.Forms.DataGridView dataGridView14;
        private System.Windows.Forms.DataGridViewTextBoxColumn sms_owner_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn sms_owner_phone;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn87;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn88;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn89;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn90;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn91;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn92;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn93;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn94;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn95;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn96;
        private System.Windows.Forms.DataGridViewCheckBoxColumn smsUnknownNotiffs;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn number;
        private System.Windows.Forms.DataGridViewCheckBoxColumn monitor;
        private System.Windows.Forms.DataGridViewComboBoxColumn type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn call_dur;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sms_send;
        private System.Windows.Forms.DataGridViewCheckBoxColumn on_gurd_monitor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn off_guard_monitor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn should_be_closed;
        private System.Windows.Forms.DataGridViewTextBoxColumn offset;
        private System.Windows.Forms.DataGridViewComboBoxColumn unit;
        private System.Windows.Forms.DataGridViewTextBoxColumn zone_alarm_offset;
        private System.Windows.Forms.DataGridViewCheckBoxColumn zone_guard_delay;
        private System.Windows.Forms.DataGridViewTextBoxColumn zone_notification_delay;
        private System.Windows.Forms.DataGridViewCheckBoxColumn zone_notification_delay_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn z_auto_check_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn z_auto_check_time_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZoneGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn z_voice_message;
        private System.Windows.Forms.DataGridViewTextBoxColumn message;
        private System.Windows.Forms.DataGridView dgvWirelessZones;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_code;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_on_guard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_call;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_sms;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_on_guard_monitor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_off_guard_monitor;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_alarm_delay_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_alarm_delay_time_is_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_on_guard_delay_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_on_guard_delay_time_is_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_ignore_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn wireless_ignore_time_is_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_group_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_voice_message;
        private System.Windows.Forms.DataGridViewTextBoxColumn wireless_sms_text;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn adc_type;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewComboBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewComboBoxColumn minsec;
        private System.Windows.Forms.DataGridViewTextBoxColumn adc_guard_offset_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn adc_guard_offset;
        private System.Windows.Forms.DataGridViewTextBoxColumn adc_notification_offset;
        private System.Windows.Forms.DataGridViewCheckBoxColumn adc_notification_offset_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn a_auto_check_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn a_auto_check_time_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn volt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ADCGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn a_voice_message;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridView dataGridView8;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_number;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_text;
        private System.Windows.Forms.DataGridViewCheckBoxColumn temp_state;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_treshold;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_activation;
        private System.Windows.Forms.DataGridViewCheckBoxColumn temp_call_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn temp_sms;
        private System.Windows.Forms.DataGridViewCheckBoxColumn temp_on_guard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn temp_off_guard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn temp_should_be_closed;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_filter_time;
        private System.Windows.Forms.DataGridViewComboBoxColumn temp_filter_units;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_ignore_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn temp_ignore_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_curr;
        private System.Windows.Forms.DataGridViewTextBoxColumn TempGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn temp_voice_message;
        private System.Windows.Forms.DataGridView dataGridView6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewComboBoxColumn3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sig_ignore_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn SigGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn sig_voice_message;
        private System.Windows.Forms.DataGridView dgvPower;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_num;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn power_on_guard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn power_off_guard_monitor;
        private System.Windows.Forms.DataGridViewCheckBoxColumn power_on_guard_monitor;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_trsh_ext;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_trsh_int;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_ignore_time;
        private System.Windows.Forms.DataGridViewCheckBoxColumn power_ignore_time_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_groups_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_voice_message;
        private System.Windows.Forms.DataGridViewTextBoxColumn power_sms_text;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewComboBoxColumn exits_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn exits_dlitelnost_impulsa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_invert;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_state;
        private System.Windows.Forms.DataGridViewTextBoxColumn exits_group;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_z1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_z2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_z3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_z4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w5;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w6;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w8;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w9;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w10;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w11;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_w12;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_adc_low;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_adc_high;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_low_sig;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_no_sig;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_temp_low;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_temp_high;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_power_off;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_power_on;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_bat_low;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_bat_off;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_on_guard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_off_guard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_alarm_button;
        private System.Windows.Forms.DataGridViewCheckBoxColumn exits_confirm;
        private System.Windows.Forms.DataGridView dgvIButtons;
        private System.Windows.Forms.DataGridViewTextBoxColumn iBtn_Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn iBtn_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn iBtn_owner_num;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iBtn_on_off_guard;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iBtn_exit1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iBtn_exit2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iBtn_exit3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn iBtn_exit4;
        private System.Windows.Forms.DataGridView dgvBrelok;
        private System.Windows.Forms.DataGridViewTextBoxColumn brelok_name;
        private System.Windows.Forms.DataGridViewCheckBoxColumn brelok_on;
        private System.Windows.Forms.DataGridViewTextBoxColumn brelok_groups;
        private System.Windows.Forms.DataGridViewTextBoxColumn brelok_voice_message;
        private System.Windows.Forms.DataGridViewTextBoxColumn brelok_sms_text;
        private System.Windows.Forms.DataGridView dgvVoiceWired;
        private System.Windows.Forms.DataGridViewTextBoxColumn voiceWiredName;
        private System.Windows.Forms.DataGridViewButtonColumn voiceWiredWrite;
        private System.Windows.Forms.DataGridViewButtonColumn voiceWiredPlay;
        private System.Windows.Forms.DataGridView dgvVoiceRadio;
        private System.Windows.Forms.DataGridViewTextBoxColumn voiceRadioName;
        private System.Windows.Forms.DataGridViewButtonColumn voiceRadioWrite;
        private System.Windows.Forms.DataGridViewButtonColumn voiceRadioPlay;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox txbConfiguratorVersion;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox txbMoneyPhone;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.MaskedTextBox mtbPinCode;
        private System.Windows.Forms.CheckBox chbMoneyCheckIsOn;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.MaskedTextBox mtbMoneyTreshold;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TextBox txtAP_name;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox txbProgramVersion;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox txtWDTCounter;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.ProgressBar progressBar2;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label129;
    }
}

namespace VDR_Player
{
    partial class Setting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_dvr = new System.Windows.Forms.TabPage();
            this.panel_wifiNetSetting = new System.Windows.Forms.Panel();
            this.richTextBox_WiFi提示 = new System.Windows.Forms.RichTextBox();
            this.textBox_comfirmPassword = new System.Windows.Forms.TextBox();
            this.显示密码 = new System.Windows.Forms.RadioButton();
            this.扫码输入 = new System.Windows.Forms.Button();
            this.pictureBox_showWifiPsw = new System.Windows.Forms.PictureBox();
            this.textBox_wifi_ssid = new System.Windows.Forms.TextBox();
            this.textBox_wifi_password = new System.Windows.Forms.TextBox();
            this.网络名称 = new System.Windows.Forms.Label();
            this.密码 = new System.Windows.Forms.Label();
            this.textBox_picPath = new System.Windows.Forms.TextBox();
            this.panel_wifiBaudSetting = new System.Windows.Forms.Panel();
            this.radioButton_2_4G = new System.Windows.Forms.RadioButton();
            this.radioButton_5G = new System.Windows.Forms.RadioButton();
            this.WIFI频段设置 = new System.Windows.Forms.Label();
            this.button_viewSnapSavePath = new System.Windows.Forms.Button();
            this.panel_dvrLanSetting = new System.Windows.Forms.Panel();
            this.comboBox_language = new System.Windows.Forms.ComboBox();
            this.语言设置 = new System.Windows.Forms.Label();
            this.panel_vehicleTypeSetting = new System.Windows.Forms.Panel();
            this.richTextBox_车型设置 = new System.Windows.Forms.RichTextBox();
            this.pictureBox_unlockSetting = new System.Windows.Forms.PictureBox();
            this.comboBox_vehicleType = new System.Windows.Forms.ComboBox();
            this.车型设置 = new System.Windows.Forms.Label();
            this.panel_timeZoneSetting = new System.Windows.Forms.Panel();
            this.comboBox_timeZone = new System.Windows.Forms.ComboBox();
            this.时区设置 = new System.Windows.Forms.Label();
            this.panel_dvrSetting = new System.Windows.Forms.Panel();
            this.radioButton_DVR_前路 = new System.Windows.Forms.RadioButton();
            this.radioButton_DVR_前路后路 = new System.Windows.Forms.RadioButton();
            this.DVR设置 = new System.Windows.Forms.Label();
            this.截图路径 = new System.Windows.Forms.Label();
            this.tabPage_videoRecord = new System.Windows.Forms.TabPage();
            this.panel18 = new System.Windows.Forms.Panel();
            this.radioButton_playVol_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_playVol_5 = new System.Windows.Forms.RadioButton();
            this.radioButton_playVol_4 = new System.Windows.Forms.RadioButton();
            this.radioButton_playVol_3 = new System.Windows.Forms.RadioButton();
            this.radioButton_playVol_2 = new System.Windows.Forms.RadioButton();
            this.radioButton_playVol_1 = new System.Windows.Forms.RadioButton();
            this.回放音量 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.radioButton_beepVol_OFF = new System.Windows.Forms.RadioButton();
            this.radioButton_beepVol_5 = new System.Windows.Forms.RadioButton();
            this.radioButton_beepVol_4 = new System.Windows.Forms.RadioButton();
            this.radioButton_beepVol_3 = new System.Windows.Forms.RadioButton();
            this.radioButton_beepVol_2 = new System.Windows.Forms.RadioButton();
            this.radioButton_beepVol_1 = new System.Windows.Forms.RadioButton();
            this.通知音量 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.radioButton_eventSensitvity_5 = new System.Windows.Forms.RadioButton();
            this.radioButton_eventSensitvity_4 = new System.Windows.Forms.RadioButton();
            this.radioButton_eventSensitvity_3 = new System.Windows.Forms.RadioButton();
            this.radioButton_eventSensitvity_2 = new System.Windows.Forms.RadioButton();
            this.radioButton_eventSensitvity_1 = new System.Windows.Forms.RadioButton();
            this.label_Sensitivity2 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioButton_eventRecoverOn = new System.Windows.Forms.RadioButton();
            this.radioButton_eventRecoverOff = new System.Windows.Forms.RadioButton();
            this.循环覆盖录像_事件 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.radioButton_userRecoverOn = new System.Windows.Forms.RadioButton();
            this.radioButton_userRecoverOff = new System.Windows.Forms.RadioButton();
            this.循环覆盖录像_手动 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.所有录像 = new System.Windows.Forms.RadioButton();
            this.常时录像 = new System.Windows.Forms.RadioButton();
            this.录音记录 = new System.Windows.Forms.Label();
            this.手动紧急停车 = new System.Windows.Forms.RadioButton();
            this.radioButton_norTap_Off = new System.Windows.Forms.RadioButton();
            this.panel5 = new System.Windows.Forms.Panel();
            this.长时间画质 = new System.Windows.Forms.RadioButton();
            this.高画质 = new System.Windows.Forms.RadioButton();
            this.标准画质 = new System.Windows.Forms.RadioButton();
            this.最高画质 = new System.Windows.Forms.RadioButton();
            this.视频画质 = new System.Windows.Forms.Label();
            this.tabPage_parkingVedio = new System.Windows.Forms.TabPage();
            this.panel14 = new System.Windows.Forms.Panel();
            this.乘车3min后 = new System.Windows.Forms.RadioButton();
            this.乘车1min后 = new System.Windows.Forms.RadioButton();
            this.乘车30秒后 = new System.Windows.Forms.RadioButton();
            this.乘车时 = new System.Windows.Forms.RadioButton();
            this.录像待机结束时间 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.下车3min后 = new System.Windows.Forms.RadioButton();
            this.下车1min后 = new System.Windows.Forms.RadioButton();
            this.下车30秒后 = new System.Windows.Forms.RadioButton();
            this.下车时 = new System.Windows.Forms.RadioButton();
            this.录像待机开始时间 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButton_parkSensitvity_5 = new System.Windows.Forms.RadioButton();
            this.radioButton_parkSensitvity_4 = new System.Windows.Forms.RadioButton();
            this.radioButton_parkSensitvity_3 = new System.Windows.Forms.RadioButton();
            this.radioButton_parkSensitvity_2 = new System.Windows.Forms.RadioButton();
            this.radioButton_parkSensitvity_1 = new System.Windows.Forms.RadioButton();
            this.灵敏度 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.radioButton_parkRecoverOn = new System.Windows.Forms.RadioButton();
            this.radioButton_parkRecoverOff = new System.Windows.Forms.RadioButton();
            this.循环覆盖录像 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButton_parkRecordTime_1min = new System.Windows.Forms.RadioButton();
            this.radioButton_parkRecordTime_30s = new System.Windows.Forms.RadioButton();
            this.radioButton_parkRecordTime_15s = new System.Windows.Forms.RadioButton();
            this.radioButton_parkOff = new System.Windows.Forms.RadioButton();
            this.录像时间 = new System.Windows.Forms.Label();
            this.tabPage_language = new System.Windows.Forms.TabPage();
            this.panel20 = new System.Windows.Forms.Panel();
            this.comboBox_appLan = new System.Windows.Forms.ComboBox();
            this.APP语言设置 = new System.Windows.Forms.Label();
            this.DVR当前版本 = new System.Windows.Forms.Label();
            this.确认 = new System.Windows.Forms.Button();
            this.取消 = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.label_dvrCurVer = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage_dvr.SuspendLayout();
            this.panel_wifiNetSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showWifiPsw)).BeginInit();
            this.panel_wifiBaudSetting.SuspendLayout();
            this.panel_dvrLanSetting.SuspendLayout();
            this.panel_vehicleTypeSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_unlockSetting)).BeginInit();
            this.panel_timeZoneSetting.SuspendLayout();
            this.panel_dvrSetting.SuspendLayout();
            this.tabPage_videoRecord.SuspendLayout();
            this.panel18.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tabPage_parkingVedio.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage_language.SuspendLayout();
            this.panel20.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_dvr);
            this.tabControl1.Controls.Add(this.tabPage_videoRecord);
            this.tabControl1.Controls.Add(this.tabPage_parkingVedio);
            this.tabControl1.Controls.Add(this.tabPage_language);
            this.tabControl1.Location = new System.Drawing.Point(7, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(618, 613);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage_dvr
            // 
            this.tabPage_dvr.Controls.Add(this.panel_wifiNetSetting);
            this.tabPage_dvr.Controls.Add(this.textBox_picPath);
            this.tabPage_dvr.Controls.Add(this.panel_wifiBaudSetting);
            this.tabPage_dvr.Controls.Add(this.button_viewSnapSavePath);
            this.tabPage_dvr.Controls.Add(this.panel_dvrLanSetting);
            this.tabPage_dvr.Controls.Add(this.panel_vehicleTypeSetting);
            this.tabPage_dvr.Controls.Add(this.panel_timeZoneSetting);
            this.tabPage_dvr.Controls.Add(this.panel_dvrSetting);
            this.tabPage_dvr.Controls.Add(this.截图路径);
            this.tabPage_dvr.Location = new System.Drawing.Point(4, 22);
            this.tabPage_dvr.Name = "tabPage_dvr";
            this.tabPage_dvr.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_dvr.Size = new System.Drawing.Size(610, 587);
            this.tabPage_dvr.TabIndex = 2;
            this.tabPage_dvr.Text = "DVR System Settings";
            this.tabPage_dvr.UseVisualStyleBackColor = true;
            // 
            // panel_wifiNetSetting
            // 
            this.panel_wifiNetSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_wifiNetSetting.Controls.Add(this.richTextBox_WiFi提示);
            this.panel_wifiNetSetting.Controls.Add(this.textBox_comfirmPassword);
            this.panel_wifiNetSetting.Controls.Add(this.显示密码);
            this.panel_wifiNetSetting.Controls.Add(this.扫码输入);
            this.panel_wifiNetSetting.Controls.Add(this.pictureBox_showWifiPsw);
            this.panel_wifiNetSetting.Controls.Add(this.textBox_wifi_ssid);
            this.panel_wifiNetSetting.Controls.Add(this.textBox_wifi_password);
            this.panel_wifiNetSetting.Controls.Add(this.网络名称);
            this.panel_wifiNetSetting.Controls.Add(this.密码);
            this.panel_wifiNetSetting.Location = new System.Drawing.Point(5, 337);
            this.panel_wifiNetSetting.Name = "panel_wifiNetSetting";
            this.panel_wifiNetSetting.Size = new System.Drawing.Size(598, 247);
            this.panel_wifiNetSetting.TabIndex = 84;
            // 
            // richTextBox_WiFi提示
            // 
            this.richTextBox_WiFi提示.BackColor = System.Drawing.Color.White;
            this.richTextBox_WiFi提示.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_WiFi提示.Enabled = false;
            this.richTextBox_WiFi提示.Location = new System.Drawing.Point(4, 161);
            this.richTextBox_WiFi提示.Name = "richTextBox_WiFi提示";
            this.richTextBox_WiFi提示.ReadOnly = true;
            this.richTextBox_WiFi提示.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox_WiFi提示.Size = new System.Drawing.Size(447, 83);
            this.richTextBox_WiFi提示.TabIndex = 85;
            this.richTextBox_WiFi提示.Text = "";
            // 
            // textBox_comfirmPassword
            // 
            this.textBox_comfirmPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_comfirmPassword.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_comfirmPassword.Location = new System.Drawing.Point(4, 113);
            this.textBox_comfirmPassword.MaxLength = 16;
            this.textBox_comfirmPassword.Name = "textBox_comfirmPassword";
            this.textBox_comfirmPassword.Size = new System.Drawing.Size(450, 23);
            this.textBox_comfirmPassword.TabIndex = 81;
            this.textBox_comfirmPassword.UseSystemPasswordChar = true;
            this.textBox_comfirmPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_wifi_password_KeyPress);
            // 
            // 显示密码
            // 
            this.显示密码.AutoCheck = false;
            this.显示密码.AutoSize = true;
            this.显示密码.Location = new System.Drawing.Point(4, 140);
            this.显示密码.Name = "显示密码";
            this.显示密码.Size = new System.Drawing.Size(71, 16);
            this.显示密码.TabIndex = 84;
            this.显示密码.TabStop = true;
            this.显示密码.Text = "显示密码";
            this.显示密码.UseVisualStyleBackColor = true;
            this.显示密码.Click += new System.EventHandler(this.显示密码_Click);
            // 
            // 扫码输入
            // 
            this.扫码输入.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.扫码输入.Location = new System.Drawing.Point(459, 32);
            this.扫码输入.Name = "扫码输入";
            this.扫码输入.Size = new System.Drawing.Size(136, 24);
            this.扫码输入.TabIndex = 83;
            this.扫码输入.Text = "扫码输入";
            this.扫码输入.UseVisualStyleBackColor = true;
            this.扫码输入.Click += new System.EventHandler(this.扫码输入_Click);
            // 
            // pictureBox_showWifiPsw
            // 
            this.pictureBox_showWifiPsw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_showWifiPsw.Image = global::VDR_Player.Properties.Resources.Eye_ViewDis;
            this.pictureBox_showWifiPsw.Location = new System.Drawing.Point(459, 84);
            this.pictureBox_showWifiPsw.Name = "pictureBox_showWifiPsw";
            this.pictureBox_showWifiPsw.Size = new System.Drawing.Size(29, 21);
            this.pictureBox_showWifiPsw.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_showWifiPsw.TabIndex = 82;
            this.pictureBox_showWifiPsw.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBox_showWifiPsw, " Display the password if it is selected.\r\n");
            this.pictureBox_showWifiPsw.Visible = false;
            this.pictureBox_showWifiPsw.Click += new System.EventHandler(this.PictureBox_viewWifiPw_Click);
            // 
            // textBox_wifi_ssid
            // 
            this.textBox_wifi_ssid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_wifi_ssid.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_wifi_ssid.Location = new System.Drawing.Point(5, 32);
            this.textBox_wifi_ssid.MaxLength = 16;
            this.textBox_wifi_ssid.Name = "textBox_wifi_ssid";
            this.textBox_wifi_ssid.Size = new System.Drawing.Size(449, 23);
            this.textBox_wifi_ssid.TabIndex = 80;
            this.textBox_wifi_ssid.TextChanged += new System.EventHandler(this.textBox_wifi_ssid_TextChanged);
            this.textBox_wifi_ssid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_wifi_ssid_KeyPress);
            // 
            // textBox_wifi_password
            // 
            this.textBox_wifi_password.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_wifi_password.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_wifi_password.Location = new System.Drawing.Point(4, 84);
            this.textBox_wifi_password.MaxLength = 16;
            this.textBox_wifi_password.Name = "textBox_wifi_password";
            this.textBox_wifi_password.Size = new System.Drawing.Size(450, 23);
            this.textBox_wifi_password.TabIndex = 81;
            this.textBox_wifi_password.UseSystemPasswordChar = true;
            this.textBox_wifi_password.TextChanged += new System.EventHandler(this.TextBox_wifi_password_TextChanged);
            this.textBox_wifi_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_wifi_password_KeyPress);
            // 
            // 网络名称
            // 
            this.网络名称.AutoSize = true;
            this.网络名称.Location = new System.Drawing.Point(3, 8);
            this.网络名称.Name = "网络名称";
            this.网络名称.Size = new System.Drawing.Size(143, 12);
            this.网络名称.TabIndex = 0;
            this.网络名称.Text = "网络名称：Network Name:";
            // 
            // 密码
            // 
            this.密码.AutoSize = true;
            this.密码.Location = new System.Drawing.Point(2, 65);
            this.密码.Name = "密码";
            this.密码.Size = new System.Drawing.Size(95, 12);
            this.密码.TabIndex = 0;
            this.密码.Text = "密码：Password:";
            // 
            // textBox_picPath
            // 
            this.textBox_picPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_picPath.Location = new System.Drawing.Point(69, 564);
            this.textBox_picPath.Name = "textBox_picPath";
            this.textBox_picPath.Size = new System.Drawing.Size(483, 21);
            this.textBox_picPath.TabIndex = 13;
            this.textBox_picPath.Visible = false;
            // 
            // panel_wifiBaudSetting
            // 
            this.panel_wifiBaudSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_wifiBaudSetting.Controls.Add(this.radioButton_2_4G);
            this.panel_wifiBaudSetting.Controls.Add(this.radioButton_5G);
            this.panel_wifiBaudSetting.Controls.Add(this.WIFI频段设置);
            this.panel_wifiBaudSetting.Location = new System.Drawing.Point(5, 284);
            this.panel_wifiBaudSetting.Name = "panel_wifiBaudSetting";
            this.panel_wifiBaudSetting.Size = new System.Drawing.Size(597, 44);
            this.panel_wifiBaudSetting.TabIndex = 83;
            // 
            // radioButton_2_4G
            // 
            this.radioButton_2_4G.AutoSize = true;
            this.radioButton_2_4G.Location = new System.Drawing.Point(84, 24);
            this.radioButton_2_4G.Name = "radioButton_2_4G";
            this.radioButton_2_4G.Size = new System.Drawing.Size(47, 16);
            this.radioButton_2_4G.TabIndex = 1;
            this.radioButton_2_4G.Text = "2.4G";
            this.radioButton_2_4G.UseVisualStyleBackColor = true;
            // 
            // radioButton_5G
            // 
            this.radioButton_5G.AutoSize = true;
            this.radioButton_5G.Checked = true;
            this.radioButton_5G.Location = new System.Drawing.Point(10, 24);
            this.radioButton_5G.Name = "radioButton_5G";
            this.radioButton_5G.Size = new System.Drawing.Size(41, 16);
            this.radioButton_5G.TabIndex = 1;
            this.radioButton_5G.TabStop = true;
            this.radioButton_5G.Text = "5G*";
            this.radioButton_5G.UseVisualStyleBackColor = true;
            // 
            // WIFI频段设置
            // 
            this.WIFI频段设置.AutoSize = true;
            this.WIFI频段设置.Location = new System.Drawing.Point(3, 4);
            this.WIFI频段设置.Name = "WIFI频段设置";
            this.WIFI频段设置.Size = new System.Drawing.Size(77, 12);
            this.WIFI频段设置.TabIndex = 0;
            this.WIFI频段设置.Text = "WIFI频段设置";
            // 
            // button_viewSnapSavePath
            // 
            this.button_viewSnapSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_viewSnapSavePath.Location = new System.Drawing.Point(558, 564);
            this.button_viewSnapSavePath.Name = "button_viewSnapSavePath";
            this.button_viewSnapSavePath.Size = new System.Drawing.Size(44, 23);
            this.button_viewSnapSavePath.TabIndex = 14;
            this.button_viewSnapSavePath.Text = "浏览";
            this.button_viewSnapSavePath.UseVisualStyleBackColor = true;
            this.button_viewSnapSavePath.Visible = false;
            // 
            // panel_dvrLanSetting
            // 
            this.panel_dvrLanSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_dvrLanSetting.Controls.Add(this.comboBox_language);
            this.panel_dvrLanSetting.Controls.Add(this.语言设置);
            this.panel_dvrLanSetting.Location = new System.Drawing.Point(5, 224);
            this.panel_dvrLanSetting.Name = "panel_dvrLanSetting";
            this.panel_dvrLanSetting.Size = new System.Drawing.Size(597, 51);
            this.panel_dvrLanSetting.TabIndex = 12;
            // 
            // comboBox_language
            // 
            this.comboBox_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_language.FormattingEnabled = true;
            this.comboBox_language.Location = new System.Drawing.Point(7, 25);
            this.comboBox_language.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_language.Name = "comboBox_language";
            this.comboBox_language.Size = new System.Drawing.Size(201, 20);
            this.comboBox_language.TabIndex = 1;
            // 
            // 语言设置
            // 
            this.语言设置.AutoSize = true;
            this.语言设置.Location = new System.Drawing.Point(3, 7);
            this.语言设置.Name = "语言设置";
            this.语言设置.Size = new System.Drawing.Size(167, 12);
            this.语言设置.TabIndex = 0;
            this.语言设置.Text = "语言设置：Language Setting:";
            // 
            // panel_vehicleTypeSetting
            // 
            this.panel_vehicleTypeSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_vehicleTypeSetting.Controls.Add(this.richTextBox_车型设置);
            this.panel_vehicleTypeSetting.Controls.Add(this.pictureBox_unlockSetting);
            this.panel_vehicleTypeSetting.Controls.Add(this.comboBox_vehicleType);
            this.panel_vehicleTypeSetting.Controls.Add(this.车型设置);
            this.panel_vehicleTypeSetting.Location = new System.Drawing.Point(5, 61);
            this.panel_vehicleTypeSetting.Name = "panel_vehicleTypeSetting";
            this.panel_vehicleTypeSetting.Size = new System.Drawing.Size(597, 99);
            this.panel_vehicleTypeSetting.TabIndex = 12;
            // 
            // richTextBox_车型设置
            // 
            this.richTextBox_车型设置.BackColor = System.Drawing.Color.White;
            this.richTextBox_车型设置.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox_车型设置.Enabled = false;
            this.richTextBox_车型设置.ForeColor = System.Drawing.Color.Black;
            this.richTextBox_车型设置.Location = new System.Drawing.Point(7, 46);
            this.richTextBox_车型设置.Name = "richTextBox_车型设置";
            this.richTextBox_车型设置.Size = new System.Drawing.Size(447, 51);
            this.richTextBox_车型设置.TabIndex = 3;
            this.richTextBox_车型设置.Text = "";
            // 
            // pictureBox_unlockSetting
            // 
            this.pictureBox_unlockSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox_unlockSetting.Image = global::VDR_Player.Properties.Resources.Locked;
            this.pictureBox_unlockSetting.Location = new System.Drawing.Point(459, 23);
            this.pictureBox_unlockSetting.Name = "pictureBox_unlockSetting";
            this.pictureBox_unlockSetting.Size = new System.Drawing.Size(24, 22);
            this.pictureBox_unlockSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_unlockSetting.TabIndex = 2;
            this.pictureBox_unlockSetting.TabStop = false;
            this.pictureBox_unlockSetting.Click += new System.EventHandler(this.PictureBox_UnlockSetting_Click);
            // 
            // comboBox_vehicleType
            // 
            this.comboBox_vehicleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_vehicleType.Enabled = false;
            this.comboBox_vehicleType.FormattingEnabled = true;
            this.comboBox_vehicleType.Location = new System.Drawing.Point(7, 23);
            this.comboBox_vehicleType.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_vehicleType.Name = "comboBox_vehicleType";
            this.comboBox_vehicleType.Size = new System.Drawing.Size(447, 20);
            this.comboBox_vehicleType.TabIndex = 1;
            // 
            // 车型设置
            // 
            this.车型设置.AutoSize = true;
            this.车型设置.Location = new System.Drawing.Point(3, 6);
            this.车型设置.Name = "车型设置";
            this.车型设置.Size = new System.Drawing.Size(191, 12);
            this.车型设置.TabIndex = 0;
            this.车型设置.Text = "车型设置：Vehicle Type Setting:";
            // 
            // panel_timeZoneSetting
            // 
            this.panel_timeZoneSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_timeZoneSetting.Controls.Add(this.comboBox_timeZone);
            this.panel_timeZoneSetting.Controls.Add(this.时区设置);
            this.panel_timeZoneSetting.Location = new System.Drawing.Point(5, 164);
            this.panel_timeZoneSetting.Name = "panel_timeZoneSetting";
            this.panel_timeZoneSetting.Size = new System.Drawing.Size(597, 53);
            this.panel_timeZoneSetting.TabIndex = 12;
            // 
            // comboBox_timeZone
            // 
            this.comboBox_timeZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_timeZone.FormattingEnabled = true;
            this.comboBox_timeZone.Location = new System.Drawing.Point(7, 29);
            this.comboBox_timeZone.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_timeZone.Name = "comboBox_timeZone";
            this.comboBox_timeZone.Size = new System.Drawing.Size(447, 20);
            this.comboBox_timeZone.TabIndex = 1;
            // 
            // 时区设置
            // 
            this.时区设置.AutoSize = true;
            this.时区设置.Location = new System.Drawing.Point(3, 9);
            this.时区设置.Name = "时区设置";
            this.时区设置.Size = new System.Drawing.Size(173, 12);
            this.时区设置.TabIndex = 0;
            this.时区设置.Text = "时区设置：Time Zone Setting:";
            // 
            // panel_dvrSetting
            // 
            this.panel_dvrSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_dvrSetting.Controls.Add(this.radioButton_DVR_前路);
            this.panel_dvrSetting.Controls.Add(this.radioButton_DVR_前路后路);
            this.panel_dvrSetting.Controls.Add(this.DVR设置);
            this.panel_dvrSetting.Location = new System.Drawing.Point(6, 6);
            this.panel_dvrSetting.Name = "panel_dvrSetting";
            this.panel_dvrSetting.Size = new System.Drawing.Size(597, 50);
            this.panel_dvrSetting.TabIndex = 12;
            // 
            // radioButton_DVR_前路
            // 
            this.radioButton_DVR_前路.AutoSize = true;
            this.radioButton_DVR_前路.Location = new System.Drawing.Point(174, 28);
            this.radioButton_DVR_前路.Name = "radioButton_DVR_前路";
            this.radioButton_DVR_前路.Size = new System.Drawing.Size(83, 16);
            this.radioButton_DVR_前路.TabIndex = 4;
            this.radioButton_DVR_前路.Text = "Single DVR";
            this.radioButton_DVR_前路.UseVisualStyleBackColor = true;
            // 
            // radioButton_DVR_前路后路
            // 
            this.radioButton_DVR_前路后路.AutoSize = true;
            this.radioButton_DVR_前路后路.Checked = true;
            this.radioButton_DVR_前路后路.Location = new System.Drawing.Point(5, 28);
            this.radioButton_DVR_前路后路.Name = "radioButton_DVR_前路后路";
            this.radioButton_DVR_前路后路.Size = new System.Drawing.Size(119, 16);
            this.radioButton_DVR_前路后路.TabIndex = 1;
            this.radioButton_DVR_前路后路.TabStop = true;
            this.radioButton_DVR_前路后路.Text = "Front + Rear DVR";
            this.radioButton_DVR_前路后路.UseVisualStyleBackColor = true;
            // 
            // DVR设置
            // 
            this.DVR设置.AutoSize = true;
            this.DVR设置.Location = new System.Drawing.Point(3, 9);
            this.DVR设置.Name = "DVR设置";
            this.DVR设置.Size = new System.Drawing.Size(131, 12);
            this.DVR设置.TabIndex = 0;
            this.DVR设置.Text = "DVR设置：DVR Setting:";
            // 
            // 截图路径
            // 
            this.截图路径.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.截图路径.AutoSize = true;
            this.截图路径.Location = new System.Drawing.Point(7, 569);
            this.截图路径.Name = "截图路径";
            this.截图路径.Size = new System.Drawing.Size(65, 12);
            this.截图路径.TabIndex = 0;
            this.截图路径.Text = "截图路径：";
            this.截图路径.Visible = false;
            // 
            // tabPage_videoRecord
            // 
            this.tabPage_videoRecord.Controls.Add(this.panel18);
            this.tabPage_videoRecord.Controls.Add(this.panel10);
            this.tabPage_videoRecord.Controls.Add(this.panel9);
            this.tabPage_videoRecord.Controls.Add(this.panel8);
            this.tabPage_videoRecord.Controls.Add(this.panel7);
            this.tabPage_videoRecord.Controls.Add(this.panel6);
            this.tabPage_videoRecord.Controls.Add(this.panel5);
            this.tabPage_videoRecord.Location = new System.Drawing.Point(4, 22);
            this.tabPage_videoRecord.Name = "tabPage_videoRecord";
            this.tabPage_videoRecord.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_videoRecord.Size = new System.Drawing.Size(610, 587);
            this.tabPage_videoRecord.TabIndex = 1;
            this.tabPage_videoRecord.Text = "Video Redording Setting";
            this.tabPage_videoRecord.UseVisualStyleBackColor = true;
            // 
            // panel18
            // 
            this.panel18.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel18.Controls.Add(this.radioButton_playVol_OFF);
            this.panel18.Controls.Add(this.radioButton_playVol_5);
            this.panel18.Controls.Add(this.radioButton_playVol_4);
            this.panel18.Controls.Add(this.radioButton_playVol_3);
            this.panel18.Controls.Add(this.radioButton_playVol_2);
            this.panel18.Controls.Add(this.radioButton_playVol_1);
            this.panel18.Controls.Add(this.回放音量);
            this.panel18.Location = new System.Drawing.Point(6, 457);
            this.panel18.Name = "panel18";
            this.panel18.Size = new System.Drawing.Size(532, 54);
            this.panel18.TabIndex = 14;
            // 
            // radioButton_playVol_OFF
            // 
            this.radioButton_playVol_OFF.AutoSize = true;
            this.radioButton_playVol_OFF.Location = new System.Drawing.Point(5, 32);
            this.radioButton_playVol_OFF.Name = "radioButton_playVol_OFF";
            this.radioButton_playVol_OFF.Size = new System.Drawing.Size(41, 16);
            this.radioButton_playVol_OFF.TabIndex = 5;
            this.radioButton_playVol_OFF.Text = "OFF";
            this.radioButton_playVol_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_playVol_5
            // 
            this.radioButton_playVol_5.AutoSize = true;
            this.radioButton_playVol_5.Location = new System.Drawing.Point(314, 32);
            this.radioButton_playVol_5.Name = "radioButton_playVol_5";
            this.radioButton_playVol_5.Size = new System.Drawing.Size(29, 16);
            this.radioButton_playVol_5.TabIndex = 5;
            this.radioButton_playVol_5.Text = "5";
            this.radioButton_playVol_5.UseVisualStyleBackColor = true;
            // 
            // radioButton_playVol_4
            // 
            this.radioButton_playVol_4.AutoSize = true;
            this.radioButton_playVol_4.Location = new System.Drawing.Point(254, 32);
            this.radioButton_playVol_4.Name = "radioButton_playVol_4";
            this.radioButton_playVol_4.Size = new System.Drawing.Size(29, 16);
            this.radioButton_playVol_4.TabIndex = 4;
            this.radioButton_playVol_4.Text = "4";
            this.radioButton_playVol_4.UseVisualStyleBackColor = true;
            // 
            // radioButton_playVol_3
            // 
            this.radioButton_playVol_3.AutoSize = true;
            this.radioButton_playVol_3.Checked = true;
            this.radioButton_playVol_3.Location = new System.Drawing.Point(186, 32);
            this.radioButton_playVol_3.Name = "radioButton_playVol_3";
            this.radioButton_playVol_3.Size = new System.Drawing.Size(35, 16);
            this.radioButton_playVol_3.TabIndex = 3;
            this.radioButton_playVol_3.TabStop = true;
            this.radioButton_playVol_3.Text = "3*";
            this.radioButton_playVol_3.UseVisualStyleBackColor = true;
            // 
            // radioButton_playVol_2
            // 
            this.radioButton_playVol_2.AutoSize = true;
            this.radioButton_playVol_2.Location = new System.Drawing.Point(126, 32);
            this.radioButton_playVol_2.Name = "radioButton_playVol_2";
            this.radioButton_playVol_2.Size = new System.Drawing.Size(29, 16);
            this.radioButton_playVol_2.TabIndex = 2;
            this.radioButton_playVol_2.Text = "2";
            this.radioButton_playVol_2.UseVisualStyleBackColor = true;
            // 
            // radioButton_playVol_1
            // 
            this.radioButton_playVol_1.AutoSize = true;
            this.radioButton_playVol_1.Location = new System.Drawing.Point(63, 32);
            this.radioButton_playVol_1.Name = "radioButton_playVol_1";
            this.radioButton_playVol_1.Size = new System.Drawing.Size(29, 16);
            this.radioButton_playVol_1.TabIndex = 1;
            this.radioButton_playVol_1.Text = "1";
            this.radioButton_playVol_1.UseVisualStyleBackColor = true;
            // 
            // 回放音量
            // 
            this.回放音量.AutoSize = true;
            this.回放音量.Location = new System.Drawing.Point(3, 9);
            this.回放音量.Name = "回放音量";
            this.回放音量.Size = new System.Drawing.Size(275, 12);
            this.回放音量.TabIndex = 0;
            this.回放音量.Text = "回放音量(低->高)：Playback Volume(Low->High):";
            // 
            // panel10
            // 
            this.panel10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel10.Controls.Add(this.radioButton_beepVol_OFF);
            this.panel10.Controls.Add(this.radioButton_beepVol_5);
            this.panel10.Controls.Add(this.radioButton_beepVol_4);
            this.panel10.Controls.Add(this.radioButton_beepVol_3);
            this.panel10.Controls.Add(this.radioButton_beepVol_2);
            this.panel10.Controls.Add(this.radioButton_beepVol_1);
            this.panel10.Controls.Add(this.通知音量);
            this.panel10.Location = new System.Drawing.Point(6, 397);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(532, 54);
            this.panel10.TabIndex = 15;
            // 
            // radioButton_beepVol_OFF
            // 
            this.radioButton_beepVol_OFF.AutoSize = true;
            this.radioButton_beepVol_OFF.Location = new System.Drawing.Point(5, 33);
            this.radioButton_beepVol_OFF.Name = "radioButton_beepVol_OFF";
            this.radioButton_beepVol_OFF.Size = new System.Drawing.Size(41, 16);
            this.radioButton_beepVol_OFF.TabIndex = 5;
            this.radioButton_beepVol_OFF.Text = "OFF";
            this.radioButton_beepVol_OFF.UseVisualStyleBackColor = true;
            // 
            // radioButton_beepVol_5
            // 
            this.radioButton_beepVol_5.AutoSize = true;
            this.radioButton_beepVol_5.Location = new System.Drawing.Point(314, 33);
            this.radioButton_beepVol_5.Name = "radioButton_beepVol_5";
            this.radioButton_beepVol_5.Size = new System.Drawing.Size(29, 16);
            this.radioButton_beepVol_5.TabIndex = 5;
            this.radioButton_beepVol_5.Text = "5";
            this.radioButton_beepVol_5.UseVisualStyleBackColor = true;
            // 
            // radioButton_beepVol_4
            // 
            this.radioButton_beepVol_4.AutoSize = true;
            this.radioButton_beepVol_4.Location = new System.Drawing.Point(254, 33);
            this.radioButton_beepVol_4.Name = "radioButton_beepVol_4";
            this.radioButton_beepVol_4.Size = new System.Drawing.Size(29, 16);
            this.radioButton_beepVol_4.TabIndex = 4;
            this.radioButton_beepVol_4.Text = "4";
            this.radioButton_beepVol_4.UseVisualStyleBackColor = true;
            // 
            // radioButton_beepVol_3
            // 
            this.radioButton_beepVol_3.AutoSize = true;
            this.radioButton_beepVol_3.Checked = true;
            this.radioButton_beepVol_3.Location = new System.Drawing.Point(186, 33);
            this.radioButton_beepVol_3.Name = "radioButton_beepVol_3";
            this.radioButton_beepVol_3.Size = new System.Drawing.Size(35, 16);
            this.radioButton_beepVol_3.TabIndex = 3;
            this.radioButton_beepVol_3.TabStop = true;
            this.radioButton_beepVol_3.Text = "3*";
            this.radioButton_beepVol_3.UseVisualStyleBackColor = true;
            // 
            // radioButton_beepVol_2
            // 
            this.radioButton_beepVol_2.AutoSize = true;
            this.radioButton_beepVol_2.Location = new System.Drawing.Point(126, 35);
            this.radioButton_beepVol_2.Name = "radioButton_beepVol_2";
            this.radioButton_beepVol_2.Size = new System.Drawing.Size(29, 16);
            this.radioButton_beepVol_2.TabIndex = 2;
            this.radioButton_beepVol_2.Text = "2";
            this.radioButton_beepVol_2.UseVisualStyleBackColor = true;
            // 
            // radioButton_beepVol_1
            // 
            this.radioButton_beepVol_1.AutoSize = true;
            this.radioButton_beepVol_1.Location = new System.Drawing.Point(63, 33);
            this.radioButton_beepVol_1.Name = "radioButton_beepVol_1";
            this.radioButton_beepVol_1.Size = new System.Drawing.Size(29, 16);
            this.radioButton_beepVol_1.TabIndex = 1;
            this.radioButton_beepVol_1.Text = "1";
            this.radioButton_beepVol_1.UseVisualStyleBackColor = true;
            // 
            // 通知音量
            // 
            this.通知音量.AutoSize = true;
            this.通知音量.Location = new System.Drawing.Point(3, 9);
            this.通知音量.Name = "通知音量";
            this.通知音量.Size = new System.Drawing.Size(287, 12);
            this.通知音量.TabIndex = 0;
            this.通知音量.Text = "通知音量(低->高)：Inform the Volume(Low->High):";
            // 
            // panel9
            // 
            this.panel9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel9.Controls.Add(this.radioButton_eventSensitvity_5);
            this.panel9.Controls.Add(this.radioButton_eventSensitvity_4);
            this.panel9.Controls.Add(this.radioButton_eventSensitvity_3);
            this.panel9.Controls.Add(this.radioButton_eventSensitvity_2);
            this.panel9.Controls.Add(this.radioButton_eventSensitvity_1);
            this.panel9.Controls.Add(this.label_Sensitivity2);
            this.panel9.Location = new System.Drawing.Point(6, 329);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(531, 59);
            this.panel9.TabIndex = 10;
            // 
            // radioButton_eventSensitvity_5
            // 
            this.radioButton_eventSensitvity_5.AutoSize = true;
            this.radioButton_eventSensitvity_5.Location = new System.Drawing.Point(254, 34);
            this.radioButton_eventSensitvity_5.Name = "radioButton_eventSensitvity_5";
            this.radioButton_eventSensitvity_5.Size = new System.Drawing.Size(29, 16);
            this.radioButton_eventSensitvity_5.TabIndex = 1;
            this.radioButton_eventSensitvity_5.Text = "5";
            this.radioButton_eventSensitvity_5.UseVisualStyleBackColor = true;
            // 
            // radioButton_eventSensitvity_4
            // 
            this.radioButton_eventSensitvity_4.AutoSize = true;
            this.radioButton_eventSensitvity_4.Location = new System.Drawing.Point(186, 34);
            this.radioButton_eventSensitvity_4.Name = "radioButton_eventSensitvity_4";
            this.radioButton_eventSensitvity_4.Size = new System.Drawing.Size(29, 16);
            this.radioButton_eventSensitvity_4.TabIndex = 1;
            this.radioButton_eventSensitvity_4.Text = "4";
            this.radioButton_eventSensitvity_4.UseVisualStyleBackColor = true;
            // 
            // radioButton_eventSensitvity_3
            // 
            this.radioButton_eventSensitvity_3.AutoSize = true;
            this.radioButton_eventSensitvity_3.Checked = true;
            this.radioButton_eventSensitvity_3.Location = new System.Drawing.Point(126, 34);
            this.radioButton_eventSensitvity_3.Name = "radioButton_eventSensitvity_3";
            this.radioButton_eventSensitvity_3.Size = new System.Drawing.Size(35, 16);
            this.radioButton_eventSensitvity_3.TabIndex = 1;
            this.radioButton_eventSensitvity_3.TabStop = true;
            this.radioButton_eventSensitvity_3.Text = "3*";
            this.radioButton_eventSensitvity_3.UseVisualStyleBackColor = true;
            // 
            // radioButton_eventSensitvity_2
            // 
            this.radioButton_eventSensitvity_2.AutoSize = true;
            this.radioButton_eventSensitvity_2.Location = new System.Drawing.Point(63, 34);
            this.radioButton_eventSensitvity_2.Name = "radioButton_eventSensitvity_2";
            this.radioButton_eventSensitvity_2.Size = new System.Drawing.Size(29, 16);
            this.radioButton_eventSensitvity_2.TabIndex = 1;
            this.radioButton_eventSensitvity_2.Text = "2";
            this.radioButton_eventSensitvity_2.UseVisualStyleBackColor = true;
            // 
            // radioButton_eventSensitvity_1
            // 
            this.radioButton_eventSensitvity_1.AutoSize = true;
            this.radioButton_eventSensitvity_1.Location = new System.Drawing.Point(5, 34);
            this.radioButton_eventSensitvity_1.Name = "radioButton_eventSensitvity_1";
            this.radioButton_eventSensitvity_1.Size = new System.Drawing.Size(29, 16);
            this.radioButton_eventSensitvity_1.TabIndex = 1;
            this.radioButton_eventSensitvity_1.Text = "1";
            this.radioButton_eventSensitvity_1.UseVisualStyleBackColor = true;
            // 
            // label_Sensitivity2
            // 
            this.label_Sensitivity2.AutoSize = true;
            this.label_Sensitivity2.Location = new System.Drawing.Point(3, 9);
            this.label_Sensitivity2.Name = "label_Sensitivity2";
            this.label_Sensitivity2.Size = new System.Drawing.Size(143, 12);
            this.label_Sensitivity2.TabIndex = 0;
            this.label_Sensitivity2.Text = "Sensitivity(Low->High):";
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.Controls.Add(this.radioButton_eventRecoverOn);
            this.panel8.Controls.Add(this.radioButton_eventRecoverOff);
            this.panel8.Controls.Add(this.循环覆盖录像_事件);
            this.panel8.Location = new System.Drawing.Point(6, 264);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(531, 58);
            this.panel8.TabIndex = 9;
            // 
            // radioButton_eventRecoverOn
            // 
            this.radioButton_eventRecoverOn.AutoSize = true;
            this.radioButton_eventRecoverOn.Checked = true;
            this.radioButton_eventRecoverOn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton_eventRecoverOn.Location = new System.Drawing.Point(186, 34);
            this.radioButton_eventRecoverOn.Name = "radioButton_eventRecoverOn";
            this.radioButton_eventRecoverOn.Size = new System.Drawing.Size(41, 16);
            this.radioButton_eventRecoverOn.TabIndex = 1;
            this.radioButton_eventRecoverOn.TabStop = true;
            this.radioButton_eventRecoverOn.Text = "ON*";
            this.radioButton_eventRecoverOn.UseVisualStyleBackColor = true;
            // 
            // radioButton_eventRecoverOff
            // 
            this.radioButton_eventRecoverOff.AutoSize = true;
            this.radioButton_eventRecoverOff.Location = new System.Drawing.Point(5, 34);
            this.radioButton_eventRecoverOff.Name = "radioButton_eventRecoverOff";
            this.radioButton_eventRecoverOff.Size = new System.Drawing.Size(41, 16);
            this.radioButton_eventRecoverOff.TabIndex = 1;
            this.radioButton_eventRecoverOff.Text = "OFF";
            this.radioButton_eventRecoverOff.UseVisualStyleBackColor = true;
            // 
            // 循环覆盖录像_事件
            // 
            this.循环覆盖录像_事件.AutoSize = true;
            this.循环覆盖录像_事件.Location = new System.Drawing.Point(3, 9);
            this.循环覆盖录像_事件.Name = "循环覆盖录像_事件";
            this.循环覆盖录像_事件.Size = new System.Drawing.Size(161, 12);
            this.循环覆盖录像_事件.TabIndex = 0;
            this.循环覆盖录像_事件.Text = "Loop Overlay Video(Event):";
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.Controls.Add(this.radioButton_userRecoverOn);
            this.panel7.Controls.Add(this.radioButton_userRecoverOff);
            this.panel7.Controls.Add(this.循环覆盖录像_手动);
            this.panel7.Location = new System.Drawing.Point(6, 199);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(531, 58);
            this.panel7.TabIndex = 8;
            // 
            // radioButton_userRecoverOn
            // 
            this.radioButton_userRecoverOn.AutoSize = true;
            this.radioButton_userRecoverOn.Checked = true;
            this.radioButton_userRecoverOn.Location = new System.Drawing.Point(186, 34);
            this.radioButton_userRecoverOn.Name = "radioButton_userRecoverOn";
            this.radioButton_userRecoverOn.Size = new System.Drawing.Size(41, 16);
            this.radioButton_userRecoverOn.TabIndex = 1;
            this.radioButton_userRecoverOn.TabStop = true;
            this.radioButton_userRecoverOn.Text = "ON*";
            this.radioButton_userRecoverOn.UseVisualStyleBackColor = true;
            // 
            // radioButton_userRecoverOff
            // 
            this.radioButton_userRecoverOff.AutoSize = true;
            this.radioButton_userRecoverOff.Location = new System.Drawing.Point(5, 34);
            this.radioButton_userRecoverOff.Name = "radioButton_userRecoverOff";
            this.radioButton_userRecoverOff.Size = new System.Drawing.Size(41, 16);
            this.radioButton_userRecoverOff.TabIndex = 1;
            this.radioButton_userRecoverOff.Text = "OFF";
            this.radioButton_userRecoverOff.UseVisualStyleBackColor = true;
            // 
            // 循环覆盖录像_手动
            // 
            this.循环覆盖录像_手动.AutoSize = true;
            this.循环覆盖录像_手动.Location = new System.Drawing.Point(3, 9);
            this.循环覆盖录像_手动.Name = "循环覆盖录像_手动";
            this.循环覆盖录像_手动.Size = new System.Drawing.Size(167, 12);
            this.循环覆盖录像_手动.TabIndex = 0;
            this.循环覆盖录像_手动.Text = "Loop Overlay Video(Manual):";
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.Controls.Add(this.所有录像);
            this.panel6.Controls.Add(this.常时录像);
            this.panel6.Controls.Add(this.录音记录);
            this.panel6.Controls.Add(this.手动紧急停车);
            this.panel6.Controls.Add(this.radioButton_norTap_Off);
            this.panel6.Location = new System.Drawing.Point(6, 102);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(531, 90);
            this.panel6.TabIndex = 7;
            // 
            // 所有录像
            // 
            this.所有录像.AutoSize = true;
            this.所有录像.Checked = true;
            this.所有录像.Location = new System.Drawing.Point(254, 59);
            this.所有录像.Name = "所有录像";
            this.所有录像.Size = new System.Drawing.Size(107, 16);
            this.所有录像.TabIndex = 1;
            this.所有录像.TabStop = true;
            this.所有录像.Text = "ON（所有录画）";
            this.所有录像.UseVisualStyleBackColor = true;
            // 
            // 常时录像
            // 
            this.常时录像.AutoSize = true;
            this.常时录像.Location = new System.Drawing.Point(254, 24);
            this.常时录像.Name = "常时录像";
            this.常时录像.Size = new System.Drawing.Size(107, 16);
            this.常时录像.TabIndex = 1;
            this.常时录像.Text = "ON（常时录画）";
            this.常时录像.UseVisualStyleBackColor = true;
            // 
            // 录音记录
            // 
            this.录音记录.AutoSize = true;
            this.录音记录.Location = new System.Drawing.Point(3, 9);
            this.录音记录.Name = "录音记录";
            this.录音记录.Size = new System.Drawing.Size(101, 12);
            this.录音记录.TabIndex = 0;
            this.录音记录.Text = "Voice Recording:";
            // 
            // 手动紧急停车
            // 
            this.手动紧急停车.AutoSize = true;
            this.手动紧急停车.Location = new System.Drawing.Point(5, 59);
            this.手动紧急停车.Name = "手动紧急停车";
            this.手动紧急停车.Size = new System.Drawing.Size(143, 16);
            this.手动紧急停车.TabIndex = 1;
            this.手动紧急停车.Text = "ON（手动/紧急/停车）";
            this.手动紧急停车.UseVisualStyleBackColor = true;
            // 
            // radioButton_norTap_Off
            // 
            this.radioButton_norTap_Off.AutoSize = true;
            this.radioButton_norTap_Off.Location = new System.Drawing.Point(5, 34);
            this.radioButton_norTap_Off.Name = "radioButton_norTap_Off";
            this.radioButton_norTap_Off.Size = new System.Drawing.Size(41, 16);
            this.radioButton_norTap_Off.TabIndex = 1;
            this.radioButton_norTap_Off.Text = "OFF";
            this.radioButton_norTap_Off.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.长时间画质);
            this.panel5.Controls.Add(this.高画质);
            this.panel5.Controls.Add(this.标准画质);
            this.panel5.Controls.Add(this.最高画质);
            this.panel5.Controls.Add(this.视频画质);
            this.panel5.Location = new System.Drawing.Point(6, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(531, 90);
            this.panel5.TabIndex = 6;
            // 
            // 长时间画质
            // 
            this.长时间画质.AutoSize = true;
            this.长时间画质.Location = new System.Drawing.Point(254, 63);
            this.长时间画质.Name = "长时间画质";
            this.长时间画质.Size = new System.Drawing.Size(119, 16);
            this.长时间画质.TabIndex = 1;
            this.长时间画质.Text = "长时间画质（LP）";
            this.长时间画质.UseVisualStyleBackColor = true;
            // 
            // 高画质
            // 
            this.高画质.AutoSize = true;
            this.高画质.Location = new System.Drawing.Point(254, 34);
            this.高画质.Name = "高画质";
            this.高画质.Size = new System.Drawing.Size(95, 16);
            this.高画质.TabIndex = 1;
            this.高画质.Text = "高画质（XP）";
            this.高画质.UseVisualStyleBackColor = true;
            // 
            // 标准画质
            // 
            this.标准画质.AutoSize = true;
            this.标准画质.Checked = true;
            this.标准画质.Location = new System.Drawing.Point(5, 63);
            this.标准画质.Name = "标准画质";
            this.标准画质.Size = new System.Drawing.Size(107, 16);
            this.标准画质.TabIndex = 1;
            this.标准画质.TabStop = true;
            this.标准画质.Text = "标准画质（SP）";
            this.标准画质.UseVisualStyleBackColor = true;
            // 
            // 最高画质
            // 
            this.最高画质.AutoSize = true;
            this.最高画质.Location = new System.Drawing.Point(5, 34);
            this.最高画质.Name = "最高画质";
            this.最高画质.Size = new System.Drawing.Size(113, 16);
            this.最高画质.TabIndex = 1;
            this.最高画质.Text = "最高画质（UXP）";
            this.最高画质.UseVisualStyleBackColor = true;
            // 
            // 视频画质
            // 
            this.视频画质.AutoSize = true;
            this.视频画质.Location = new System.Drawing.Point(3, 9);
            this.视频画质.Name = "视频画质";
            this.视频画质.Size = new System.Drawing.Size(89, 12);
            this.视频画质.TabIndex = 0;
            this.视频画质.Text = "Video Quality:";
            // 
            // tabPage_parkingVedio
            // 
            this.tabPage_parkingVedio.Controls.Add(this.panel14);
            this.tabPage_parkingVedio.Controls.Add(this.panel2);
            this.tabPage_parkingVedio.Controls.Add(this.panel4);
            this.tabPage_parkingVedio.Controls.Add(this.panel3);
            this.tabPage_parkingVedio.Controls.Add(this.panel1);
            this.tabPage_parkingVedio.Location = new System.Drawing.Point(4, 22);
            this.tabPage_parkingVedio.Name = "tabPage_parkingVedio";
            this.tabPage_parkingVedio.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_parkingVedio.Size = new System.Drawing.Size(610, 587);
            this.tabPage_parkingVedio.TabIndex = 0;
            this.tabPage_parkingVedio.Text = "Parking Vedio Setting";
            this.tabPage_parkingVedio.UseVisualStyleBackColor = true;
            // 
            // panel14
            // 
            this.panel14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel14.Controls.Add(this.乘车3min后);
            this.panel14.Controls.Add(this.乘车1min后);
            this.panel14.Controls.Add(this.乘车30秒后);
            this.panel14.Controls.Add(this.乘车时);
            this.panel14.Controls.Add(this.录像待机结束时间);
            this.panel14.Location = new System.Drawing.Point(6, 164);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(531, 85);
            this.panel14.TabIndex = 3;
            // 
            // 乘车3min后
            // 
            this.乘车3min后.AutoSize = true;
            this.乘车3min后.Location = new System.Drawing.Point(254, 60);
            this.乘车3min后.Name = "乘车3min后";
            this.乘车3min后.Size = new System.Drawing.Size(83, 16);
            this.乘车3min后.TabIndex = 9;
            this.乘车3min后.Text = "乘车3min后";
            this.乘车3min后.UseVisualStyleBackColor = true;
            // 
            // 乘车1min后
            // 
            this.乘车1min后.AutoSize = true;
            this.乘车1min后.Location = new System.Drawing.Point(5, 60);
            this.乘车1min后.Name = "乘车1min后";
            this.乘车1min后.Size = new System.Drawing.Size(83, 16);
            this.乘车1min后.TabIndex = 8;
            this.乘车1min后.Text = "乘车1min后";
            this.乘车1min后.UseVisualStyleBackColor = true;
            // 
            // 乘车30秒后
            // 
            this.乘车30秒后.AutoSize = true;
            this.乘车30秒后.Location = new System.Drawing.Point(254, 34);
            this.乘车30秒后.Name = "乘车30秒后";
            this.乘车30秒后.Size = new System.Drawing.Size(83, 16);
            this.乘车30秒后.TabIndex = 7;
            this.乘车30秒后.Text = "乘车30秒后";
            this.乘车30秒后.UseVisualStyleBackColor = true;
            // 
            // 乘车时
            // 
            this.乘车时.AutoSize = true;
            this.乘车时.Checked = true;
            this.乘车时.Location = new System.Drawing.Point(5, 34);
            this.乘车时.Name = "乘车时";
            this.乘车时.Size = new System.Drawing.Size(59, 16);
            this.乘车时.TabIndex = 6;
            this.乘车时.TabStop = true;
            this.乘车时.Text = "乘车时";
            this.乘车时.UseVisualStyleBackColor = true;
            // 
            // 录像待机结束时间
            // 
            this.录像待机结束时间.AutoSize = true;
            this.录像待机结束时间.Location = new System.Drawing.Point(3, 9);
            this.录像待机结束时间.Name = "录像待机结束时间";
            this.录像待机结束时间.Size = new System.Drawing.Size(251, 12);
            this.录像待机结束时间.TabIndex = 0;
            this.录像待机结束时间.Text = "录像待机结束时间：Video Standby End Time:";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.下车3min后);
            this.panel2.Controls.Add(this.下车1min后);
            this.panel2.Controls.Add(this.下车30秒后);
            this.panel2.Controls.Add(this.下车时);
            this.panel2.Controls.Add(this.录像待机开始时间);
            this.panel2.Location = new System.Drawing.Point(6, 74);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(531, 85);
            this.panel2.TabIndex = 3;
            // 
            // 下车3min后
            // 
            this.下车3min后.AutoSize = true;
            this.下车3min后.Location = new System.Drawing.Point(254, 60);
            this.下车3min后.Name = "下车3min后";
            this.下车3min后.Size = new System.Drawing.Size(83, 16);
            this.下车3min后.TabIndex = 9;
            this.下车3min后.Text = "下车3min后";
            this.下车3min后.UseVisualStyleBackColor = true;
            // 
            // 下车1min后
            // 
            this.下车1min后.AutoSize = true;
            this.下车1min后.Location = new System.Drawing.Point(5, 60);
            this.下车1min后.Name = "下车1min后";
            this.下车1min后.Size = new System.Drawing.Size(83, 16);
            this.下车1min后.TabIndex = 8;
            this.下车1min后.Text = "下车1min后";
            this.下车1min后.UseVisualStyleBackColor = true;
            // 
            // 下车30秒后
            // 
            this.下车30秒后.AutoSize = true;
            this.下车30秒后.Location = new System.Drawing.Point(254, 34);
            this.下车30秒后.Name = "下车30秒后";
            this.下车30秒后.Size = new System.Drawing.Size(83, 16);
            this.下车30秒后.TabIndex = 7;
            this.下车30秒后.Text = "下车30秒后";
            this.下车30秒后.UseVisualStyleBackColor = true;
            // 
            // 下车时
            // 
            this.下车时.AutoSize = true;
            this.下车时.Checked = true;
            this.下车时.Location = new System.Drawing.Point(5, 34);
            this.下车时.Name = "下车时";
            this.下车时.Size = new System.Drawing.Size(59, 16);
            this.下车时.TabIndex = 6;
            this.下车时.TabStop = true;
            this.下车时.Text = "下车时";
            this.下车时.UseVisualStyleBackColor = true;
            // 
            // 录像待机开始时间
            // 
            this.录像待机开始时间.AutoSize = true;
            this.录像待机开始时间.Location = new System.Drawing.Point(3, 9);
            this.录像待机开始时间.Name = "录像待机开始时间";
            this.录像待机开始时间.Size = new System.Drawing.Size(263, 12);
            this.录像待机开始时间.TabIndex = 0;
            this.录像待机开始时间.Text = "录画待机开始时间：Video Standby Start Time:";
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.radioButton_parkSensitvity_5);
            this.panel4.Controls.Add(this.radioButton_parkSensitvity_4);
            this.panel4.Controls.Add(this.radioButton_parkSensitvity_3);
            this.panel4.Controls.Add(this.radioButton_parkSensitvity_2);
            this.panel4.Controls.Add(this.radioButton_parkSensitvity_1);
            this.panel4.Controls.Add(this.灵敏度);
            this.panel4.Location = new System.Drawing.Point(6, 326);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(531, 59);
            this.panel4.TabIndex = 5;
            // 
            // radioButton_parkSensitvity_5
            // 
            this.radioButton_parkSensitvity_5.AutoSize = true;
            this.radioButton_parkSensitvity_5.Location = new System.Drawing.Point(253, 34);
            this.radioButton_parkSensitvity_5.Name = "radioButton_parkSensitvity_5";
            this.radioButton_parkSensitvity_5.Size = new System.Drawing.Size(29, 16);
            this.radioButton_parkSensitvity_5.TabIndex = 16;
            this.radioButton_parkSensitvity_5.Text = "5";
            this.radioButton_parkSensitvity_5.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkSensitvity_4
            // 
            this.radioButton_parkSensitvity_4.AutoSize = true;
            this.radioButton_parkSensitvity_4.Location = new System.Drawing.Point(189, 34);
            this.radioButton_parkSensitvity_4.Name = "radioButton_parkSensitvity_4";
            this.radioButton_parkSensitvity_4.Size = new System.Drawing.Size(29, 16);
            this.radioButton_parkSensitvity_4.TabIndex = 15;
            this.radioButton_parkSensitvity_4.Text = "4";
            this.radioButton_parkSensitvity_4.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkSensitvity_3
            // 
            this.radioButton_parkSensitvity_3.AutoSize = true;
            this.radioButton_parkSensitvity_3.Checked = true;
            this.radioButton_parkSensitvity_3.Location = new System.Drawing.Point(126, 34);
            this.radioButton_parkSensitvity_3.Name = "radioButton_parkSensitvity_3";
            this.radioButton_parkSensitvity_3.Size = new System.Drawing.Size(35, 16);
            this.radioButton_parkSensitvity_3.TabIndex = 14;
            this.radioButton_parkSensitvity_3.TabStop = true;
            this.radioButton_parkSensitvity_3.Text = "3*";
            this.radioButton_parkSensitvity_3.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkSensitvity_2
            // 
            this.radioButton_parkSensitvity_2.AutoSize = true;
            this.radioButton_parkSensitvity_2.Location = new System.Drawing.Point(63, 34);
            this.radioButton_parkSensitvity_2.Name = "radioButton_parkSensitvity_2";
            this.radioButton_parkSensitvity_2.Size = new System.Drawing.Size(29, 16);
            this.radioButton_parkSensitvity_2.TabIndex = 13;
            this.radioButton_parkSensitvity_2.Text = "2";
            this.radioButton_parkSensitvity_2.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkSensitvity_1
            // 
            this.radioButton_parkSensitvity_1.AutoSize = true;
            this.radioButton_parkSensitvity_1.Location = new System.Drawing.Point(5, 34);
            this.radioButton_parkSensitvity_1.Name = "radioButton_parkSensitvity_1";
            this.radioButton_parkSensitvity_1.Size = new System.Drawing.Size(29, 16);
            this.radioButton_parkSensitvity_1.TabIndex = 12;
            this.radioButton_parkSensitvity_1.Text = "1";
            this.radioButton_parkSensitvity_1.UseVisualStyleBackColor = true;
            // 
            // 灵敏度
            // 
            this.灵敏度.AutoSize = true;
            this.灵敏度.Location = new System.Drawing.Point(3, 9);
            this.灵敏度.Name = "灵敏度";
            this.灵敏度.Size = new System.Drawing.Size(239, 12);
            this.灵敏度.TabIndex = 0;
            this.灵敏度.Text = "灵敏度(低->高)：Sensitivity(Low->High):";
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel3.Controls.Add(this.radioButton_parkRecoverOn);
            this.panel3.Controls.Add(this.radioButton_parkRecoverOff);
            this.panel3.Controls.Add(this.循环覆盖录像);
            this.panel3.Location = new System.Drawing.Point(6, 257);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(531, 62);
            this.panel3.TabIndex = 4;
            // 
            // radioButton_parkRecoverOn
            // 
            this.radioButton_parkRecoverOn.AutoSize = true;
            this.radioButton_parkRecoverOn.Checked = true;
            this.radioButton_parkRecoverOn.Location = new System.Drawing.Point(63, 34);
            this.radioButton_parkRecoverOn.Name = "radioButton_parkRecoverOn";
            this.radioButton_parkRecoverOn.Size = new System.Drawing.Size(41, 16);
            this.radioButton_parkRecoverOn.TabIndex = 11;
            this.radioButton_parkRecoverOn.TabStop = true;
            this.radioButton_parkRecoverOn.Text = "ON*";
            this.radioButton_parkRecoverOn.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkRecoverOff
            // 
            this.radioButton_parkRecoverOff.AutoSize = true;
            this.radioButton_parkRecoverOff.Location = new System.Drawing.Point(5, 34);
            this.radioButton_parkRecoverOff.Name = "radioButton_parkRecoverOff";
            this.radioButton_parkRecoverOff.Size = new System.Drawing.Size(41, 16);
            this.radioButton_parkRecoverOff.TabIndex = 10;
            this.radioButton_parkRecoverOff.Text = "OFF";
            this.radioButton_parkRecoverOff.UseVisualStyleBackColor = true;
            // 
            // 循环覆盖录像
            // 
            this.循环覆盖录像.AutoSize = true;
            this.循环覆盖录像.Location = new System.Drawing.Point(3, 9);
            this.循环覆盖录像.Name = "循环覆盖录像";
            this.循环覆盖录像.Size = new System.Drawing.Size(203, 12);
            this.循环覆盖录像.TabIndex = 0;
            this.循环覆盖录像.Text = "循环覆盖录像：Look Overlay Video:";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.radioButton_parkRecordTime_1min);
            this.panel1.Controls.Add(this.radioButton_parkRecordTime_30s);
            this.panel1.Controls.Add(this.radioButton_parkRecordTime_15s);
            this.panel1.Controls.Add(this.radioButton_parkOff);
            this.panel1.Controls.Add(this.录像时间);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(531, 62);
            this.panel1.TabIndex = 2;
            // 
            // radioButton_parkRecordTime_1min
            // 
            this.radioButton_parkRecordTime_1min.AutoSize = true;
            this.radioButton_parkRecordTime_1min.Location = new System.Drawing.Point(186, 34);
            this.radioButton_parkRecordTime_1min.Name = "radioButton_parkRecordTime_1min";
            this.radioButton_parkRecordTime_1min.Size = new System.Drawing.Size(47, 16);
            this.radioButton_parkRecordTime_1min.TabIndex = 4;
            this.radioButton_parkRecordTime_1min.Text = "1min";
            this.radioButton_parkRecordTime_1min.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkRecordTime_30s
            // 
            this.radioButton_parkRecordTime_30s.AutoSize = true;
            this.radioButton_parkRecordTime_30s.Checked = true;
            this.radioButton_parkRecordTime_30s.Location = new System.Drawing.Point(126, 34);
            this.radioButton_parkRecordTime_30s.Name = "radioButton_parkRecordTime_30s";
            this.radioButton_parkRecordTime_30s.Size = new System.Drawing.Size(47, 16);
            this.radioButton_parkRecordTime_30s.TabIndex = 3;
            this.radioButton_parkRecordTime_30s.TabStop = true;
            this.radioButton_parkRecordTime_30s.Text = "30s*";
            this.radioButton_parkRecordTime_30s.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkRecordTime_15s
            // 
            this.radioButton_parkRecordTime_15s.AutoSize = true;
            this.radioButton_parkRecordTime_15s.Location = new System.Drawing.Point(63, 34);
            this.radioButton_parkRecordTime_15s.Name = "radioButton_parkRecordTime_15s";
            this.radioButton_parkRecordTime_15s.Size = new System.Drawing.Size(41, 16);
            this.radioButton_parkRecordTime_15s.TabIndex = 2;
            this.radioButton_parkRecordTime_15s.Text = "15s";
            this.radioButton_parkRecordTime_15s.UseVisualStyleBackColor = true;
            // 
            // radioButton_parkOff
            // 
            this.radioButton_parkOff.AutoSize = true;
            this.radioButton_parkOff.Location = new System.Drawing.Point(5, 34);
            this.radioButton_parkOff.Name = "radioButton_parkOff";
            this.radioButton_parkOff.Size = new System.Drawing.Size(41, 16);
            this.radioButton_parkOff.TabIndex = 1;
            this.radioButton_parkOff.Text = "OFF";
            this.radioButton_parkOff.UseVisualStyleBackColor = true;
            // 
            // 录像时间
            // 
            this.录像时间.AutoSize = true;
            this.录像时间.Location = new System.Drawing.Point(3, 9);
            this.录像时间.Name = "录像时间";
            this.录像时间.Size = new System.Drawing.Size(71, 12);
            this.录像时间.TabIndex = 0;
            this.录像时间.Text = "Video Time:";
            // 
            // tabPage_language
            // 
            this.tabPage_language.Controls.Add(this.panel20);
            this.tabPage_language.Location = new System.Drawing.Point(4, 22);
            this.tabPage_language.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_language.Name = "tabPage_language";
            this.tabPage_language.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_language.Size = new System.Drawing.Size(610, 587);
            this.tabPage_language.TabIndex = 4;
            this.tabPage_language.Text = "Language Setting";
            this.tabPage_language.UseVisualStyleBackColor = true;
            // 
            // panel20
            // 
            this.panel20.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel20.Controls.Add(this.comboBox_appLan);
            this.panel20.Controls.Add(this.APP语言设置);
            this.panel20.Location = new System.Drawing.Point(6, 6);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(599, 209);
            this.panel20.TabIndex = 13;
            // 
            // comboBox_appLan
            // 
            this.comboBox_appLan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_appLan.FormattingEnabled = true;
            this.comboBox_appLan.Items.AddRange(new object[] {
            "日本語",
            "English"});
            this.comboBox_appLan.Location = new System.Drawing.Point(7, 31);
            this.comboBox_appLan.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_appLan.Name = "comboBox_appLan";
            this.comboBox_appLan.Size = new System.Drawing.Size(201, 20);
            this.comboBox_appLan.TabIndex = 1;
            this.comboBox_appLan.SelectedIndexChanged += new System.EventHandler(this.ComboBox_appLan_SelectedIndexChanged);
            // 
            // APP语言设置
            // 
            this.APP语言设置.AutoSize = true;
            this.APP语言设置.Location = new System.Drawing.Point(3, 9);
            this.APP语言设置.Name = "APP语言设置";
            this.APP语言设置.Size = new System.Drawing.Size(131, 12);
            this.APP语言设置.TabIndex = 0;
            this.APP语言设置.Text = "APP Language Setting:";
            // 
            // DVR当前版本
            // 
            this.DVR当前版本.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DVR当前版本.AutoSize = true;
            this.DVR当前版本.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DVR当前版本.Location = new System.Drawing.Point(9, 634);
            this.DVR当前版本.Name = "DVR当前版本";
            this.DVR当前版本.Size = new System.Drawing.Size(84, 14);
            this.DVR当前版本.TabIndex = 1;
            this.DVR当前版本.Text = "DVR当前版本";
            this.DVR当前版本.Visible = false;
            // 
            // 确认
            // 
            this.确认.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.确认.Location = new System.Drawing.Point(445, 625);
            this.确认.Name = "确认";
            this.确认.Size = new System.Drawing.Size(85, 30);
            this.确认.TabIndex = 82;
            this.确认.Text = "确认";
            this.确认.UseVisualStyleBackColor = true;
            this.确认.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // 取消
            // 
            this.取消.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.取消.Location = new System.Drawing.Point(536, 625);
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(85, 30);
            this.取消.TabIndex = 83;
            this.取消.Text = "取消";
            this.取消.UseVisualStyleBackColor = true;
            this.取消.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "System Configure File|*.conf|All Files|*.*";
            // 
            // label_dvrCurVer
            // 
            this.label_dvrCurVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_dvrCurVer.AutoSize = true;
            this.label_dvrCurVer.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_dvrCurVer.Location = new System.Drawing.Point(139, 634);
            this.label_dvrCurVer.Name = "label_dvrCurVer";
            this.label_dvrCurVer.Size = new System.Drawing.Size(28, 14);
            this.label_dvrCurVer.TabIndex = 1;
            this.label_dvrCurVer.Text = "N/A";
            this.label_dvrCurVer.Visible = false;
            // 
            // Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 664);
            this.Controls.Add(this.取消);
            this.Controls.Add(this.确认);
            this.Controls.Add(this.label_dvrCurVer);
            this.Controls.Add(this.DVR当前版本);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Setting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.tabControl1.ResumeLayout(false);
            this.tabPage_dvr.ResumeLayout(false);
            this.tabPage_dvr.PerformLayout();
            this.panel_wifiNetSetting.ResumeLayout(false);
            this.panel_wifiNetSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_showWifiPsw)).EndInit();
            this.panel_wifiBaudSetting.ResumeLayout(false);
            this.panel_wifiBaudSetting.PerformLayout();
            this.panel_dvrLanSetting.ResumeLayout(false);
            this.panel_dvrLanSetting.PerformLayout();
            this.panel_vehicleTypeSetting.ResumeLayout(false);
            this.panel_vehicleTypeSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_unlockSetting)).EndInit();
            this.panel_timeZoneSetting.ResumeLayout(false);
            this.panel_timeZoneSetting.PerformLayout();
            this.panel_dvrSetting.ResumeLayout(false);
            this.panel_dvrSetting.PerformLayout();
            this.tabPage_videoRecord.ResumeLayout(false);
            this.panel18.ResumeLayout(false);
            this.panel18.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tabPage_parkingVedio.ResumeLayout(false);
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabPage_language.ResumeLayout(false);
            this.panel20.ResumeLayout(false);
            this.panel20.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_parkingVedio;
        private System.Windows.Forms.TabPage tabPage_videoRecord;
        private System.Windows.Forms.Label DVR当前版本;
        private System.Windows.Forms.TabPage tabPage_dvr;
        private System.Windows.Forms.Button 确认;
        private System.Windows.Forms.Button 取消;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton 下车3min后;
        private System.Windows.Forms.RadioButton 下车1min后;
        private System.Windows.Forms.RadioButton 下车30秒后;
        private System.Windows.Forms.RadioButton 下车时;
        private System.Windows.Forms.Label 录像待机开始时间;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButton_parkSensitvity_5;
        private System.Windows.Forms.RadioButton radioButton_parkSensitvity_4;
        private System.Windows.Forms.RadioButton radioButton_parkSensitvity_3;
        private System.Windows.Forms.RadioButton radioButton_parkSensitvity_2;
        private System.Windows.Forms.RadioButton radioButton_parkSensitvity_1;
        private System.Windows.Forms.Label 灵敏度;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton radioButton_parkRecoverOn;
        private System.Windows.Forms.RadioButton radioButton_parkRecoverOff;
        private System.Windows.Forms.Label 循环覆盖录像;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_parkRecordTime_1min;
        private System.Windows.Forms.RadioButton radioButton_parkRecordTime_30s;
        private System.Windows.Forms.RadioButton radioButton_parkRecordTime_15s;
        private System.Windows.Forms.RadioButton radioButton_parkOff;
        private System.Windows.Forms.Label 录像时间;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radioButton_eventRecoverOn;
        private System.Windows.Forms.RadioButton radioButton_eventRecoverOff;
        private System.Windows.Forms.Label 循环覆盖录像_事件;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton radioButton_userRecoverOn;
        private System.Windows.Forms.RadioButton radioButton_userRecoverOff;
        private System.Windows.Forms.Label 循环覆盖录像_手动;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.RadioButton 所有录像;
        private System.Windows.Forms.RadioButton 常时录像;
        private System.Windows.Forms.RadioButton 手动紧急停车;
        private System.Windows.Forms.RadioButton radioButton_norTap_Off;
        private System.Windows.Forms.Label 录音记录;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton 长时间画质;
        private System.Windows.Forms.RadioButton 高画质;
        private System.Windows.Forms.RadioButton 标准画质;
        private System.Windows.Forms.RadioButton 最高画质;
        private System.Windows.Forms.Label 视频画质;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.RadioButton radioButton_eventSensitvity_5;
        private System.Windows.Forms.RadioButton radioButton_eventSensitvity_4;
        private System.Windows.Forms.RadioButton radioButton_eventSensitvity_3;
        private System.Windows.Forms.RadioButton radioButton_eventSensitvity_2;
        private System.Windows.Forms.RadioButton radioButton_eventSensitvity_1;
        private System.Windows.Forms.Label label_Sensitivity2;
        private System.Windows.Forms.Panel panel_dvrSetting;
        private System.Windows.Forms.RadioButton radioButton_DVR_前路;
        private System.Windows.Forms.RadioButton radioButton_DVR_前路后路;
        private System.Windows.Forms.Label DVR设置;
        private System.Windows.Forms.Button button_viewSnapSavePath;
        private System.Windows.Forms.TextBox textBox_picPath;
        private System.Windows.Forms.Label 截图路径;
        private System.Windows.Forms.TabPage tabPage_language;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.RadioButton 乘车3min后;
        private System.Windows.Forms.RadioButton 乘车1min后;
        private System.Windows.Forms.RadioButton 乘车30秒后;
        private System.Windows.Forms.RadioButton 乘车时;
        private System.Windows.Forms.Label 录像待机结束时间;
        private System.Windows.Forms.Panel panel_dvrLanSetting;
        private System.Windows.Forms.ComboBox comboBox_language;
        private System.Windows.Forms.Label 语言设置;
        private System.Windows.Forms.Panel panel_vehicleTypeSetting;
        private System.Windows.Forms.ComboBox comboBox_vehicleType;
        private System.Windows.Forms.Label 车型设置;
        private System.Windows.Forms.Panel panel_timeZoneSetting;
        private System.Windows.Forms.ComboBox comboBox_timeZone;
        private System.Windows.Forms.Label 时区设置;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label APP语言设置;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label label_dvrCurVer;
        public System.Windows.Forms.ComboBox comboBox_appLan;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel_wifiBaudSetting;
        private System.Windows.Forms.RadioButton radioButton_2_4G;
        private System.Windows.Forms.RadioButton radioButton_5G;
        private System.Windows.Forms.Label WIFI频段设置;
        private System.Windows.Forms.Panel panel_wifiNetSetting;
        private System.Windows.Forms.PictureBox pictureBox_showWifiPsw;
        private System.Windows.Forms.TextBox textBox_wifi_ssid;
        private System.Windows.Forms.TextBox textBox_wifi_password;
        private System.Windows.Forms.Label 网络名称;
        private System.Windows.Forms.Label 密码;
        private System.Windows.Forms.PictureBox pictureBox_unlockSetting;
        private System.Windows.Forms.TextBox textBox_comfirmPassword;
        private System.Windows.Forms.Button 扫码输入;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.RadioButton radioButton_playVol_5;
        private System.Windows.Forms.RadioButton radioButton_playVol_4;
        private System.Windows.Forms.RadioButton radioButton_playVol_3;
        private System.Windows.Forms.RadioButton radioButton_playVol_2;
        private System.Windows.Forms.RadioButton radioButton_playVol_1;
        private System.Windows.Forms.Label 回放音量;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton radioButton_beepVol_5;
        private System.Windows.Forms.RadioButton radioButton_beepVol_4;
        private System.Windows.Forms.RadioButton radioButton_beepVol_3;
        private System.Windows.Forms.RadioButton radioButton_beepVol_2;
        private System.Windows.Forms.RadioButton radioButton_beepVol_1;
        private System.Windows.Forms.Label 通知音量;
        private System.Windows.Forms.RadioButton 显示密码;
        private System.Windows.Forms.RadioButton radioButton_playVol_OFF;
        private System.Windows.Forms.RadioButton radioButton_beepVol_OFF;
        private System.Windows.Forms.RichTextBox richTextBox_WiFi提示;
        private System.Windows.Forms.RichTextBox richTextBox_车型设置;
    }
}

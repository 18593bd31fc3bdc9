/*
 * Runs the modal settings dialog that edits a DVR's binary configuration file and the app's own
 * language. The constructor reads Setting.ini into lookup tables for time zones, vehicle types and
 * DVR languages, fills the combo boxes from them, and snapshots the resulting control state as the
 * defaults. ShowDialog(fileName) reads the existing binary file, checks its CRC16, unpacks it into
 * dvrSetting and pushes each field into the controls through the typed properties. Button_OK_Click
 * pulls the values back through the same properties, validates the Wi‑Fi fields and writes
 * dvrSetting.GetSettingDatas() to the file. The properties are where byte codes and radio or combo
 * selections are translated in both directions, so a coding change belongs there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VDR_Player
{
    public partial class Setting : Form
    {
        /// <summary>
        /// Tracks which INI section the reader is inside. None holds until the first recognised
        /// header, so key lines before any header fall into the default branch and are dropped.
        /// </summary>
        private enum InfType
        {
            None = 0,
            TimeZone_CN,
            TimeZone_JA,
            TimeZone_EN,
            VehicleType_JA,
            VehicleType_EN,
            Language
        }

        /// <summary>
        /// Suffix added to the label of each factory-default choice. The dictionary keys built in
        /// LoadSettingFile carry it too, so any lookup by combo text must include it, as UpdateGUI
        /// does with defaultVehicleType.
        /// </summary>
        private readonly string defaultSettingFlg = "*";

        /// <summary>
        /// Set by the first VersionSet call so later calls return before shifting the panels a
        /// second time.
        /// </summary>
        private bool isVerSet;

        /// <summary>
        /// Dialog shown from the lock icon; an OK result enables the vehicle type combo.
        /// </summary>
        private UnlockSetting unlockSetting = new UnlockSetting();

        /// <summary>
        /// Dialog that supplies a Wi‑Fi name and password from a scanned code; its texts are
        /// relocalised in UpdateLan.
        /// </summary>
        private ScanCodeInput scanCodeInput = new ScanCodeInput();

        /// <summary>
        /// INI file beside the executable that feeds every lookup table below. If it is missing,
        /// LoadSettingFile leaves the tables empty.
        /// </summary>
        private readonly string appSettingFile = Path.Combine(Application.StartupPath, "Setting.ini");

        /// <summary>
        /// Time zone tables map a display label to signed minutes east of UTC, e.g. a "+09:00"
        /// entry becomes 540; the default entry's label carries the flag.
        /// </summary>
        private Dictionary<string, int> timeZoneDic_CN = new Dictionary<string, int>();

        private Dictionary<string, int> timeZoneDic_JA = new Dictionary<string, int>();

        private Dictionary<string, int> timeZoneDic_EN = new Dictionary<string, int>();

        /// <summary>
        /// Points at the JA or EN table for the current app language. The timeZone property and the
        /// combo items both go through this reference, so they must be switched together.
        /// </summary>
        private Dictionary<string, int> timeZoneDic;

        /// <summary>
        /// Vehicle type tables map a label to its car type byte and zero-padded parameter bytes
        /// parsed from the INI.
        /// </summary>
        private Dictionary<string, VehicleTypeParam> vehicleTypeDic_JA = new Dictionary<string, VehicleTypeParam>();

        private Dictionary<string, VehicleTypeParam> vehicleTypeDic_EN = new Dictionary<string, VehicleTypeParam>();

        /// <summary>
        /// Points at the JA or EN vehicle table, switched together with timeZoneDic.
        /// </summary>
        private Dictionary<string, VehicleTypeParam> vehicleTypeDic;

        /// <summary>
        /// Maps a DVR language label to the language code byte stored in the settings file.
        /// </summary>
        private Dictionary<string, byte> languageDic = new Dictionary<string, byte>();

        /// <summary>
        /// Compared with the raw INI key before the flag is appended, so the stored key for this
        /// entry becomes "8*".
        /// </summary>
        public readonly string defaultVehicleType = "8";

        /// <summary>
        /// Working copy of the file contents: filled from the bytes in UpdateSettings and from the
        /// controls in GetGuiSetting, then serialised when OK is pressed.
        /// </summary>
        private DVR_Setting dvrSetting = new DVR_Setting();

        /// <summary>
        /// Target path for reading and writing. ShowDialog sets it; when it is empty on OK,
        /// Button_OK_Click derives it from the main form's loaded folder.
        /// </summary>
        public string settingFile = "";

        /// <summary>
        /// Restore point taken at construction, read only by RestoreDefaultGuiSetting.
        /// </summary>
        private DVR_Setting defaultSetting;

        /// <summary>
        /// Folder picker used by SelectPicPath.
        /// </summary>
        private FolderBrowserDialog dlg_viewFolder = new FolderBrowserDialog();

        /// <summary>
        /// Backing field for viewWifiPw; true while passwords are shown in clear text.
        /// </summary>
        private bool _viewWifiPw = false;

        /// <summary>
        /// Order matters: the tables must be loaded before UpdateGUI fills the combos, the combos
        /// must hold items before UpdateLan rebuilds them by index, and GetDefaultGuiSetting must
        /// come after both so its snapshot holds the designer defaults plus the default combo
        /// selections.
        /// </summary>
        public Setting()
        {
            InitializeComponent();

            dlg_viewFolder.SelectedPath = "";

            LoadSettingFile();
            UpdateGUI();

            // The app language combo lists 日本語 at index 0 and English at 1, so English picks 1 and
            // every other language type picks 0.
            if (GuiCfg.CurLanType == LanType.English)
            {
                comboBox_appLan.SelectedIndex = 1;
            }
            else
            {
                comboBox_appLan.SelectedIndex = 0;
            }
            UpdateLan();
            GetDefaultGuiSetting();
            // Starts unlocked: the setter enables the combo and hides the lock icon, overriding
            // the designer's disabled combo.
            Cbox_VehicleTypeEnable = true;
            // Runs the setter rather than the field so both password boxes start masked and the
            // eye icon and 显示密码 agree with the flag.
            viewWifiPw = false;
        }

        /// <summary>
        /// Re-applies localized text from GuiCfg to the title, tabs, labels and buttons, then swaps
        /// the time zone and vehicle lists to the current language. Labels of default choices get
        /// the flag suffix, matching the flagged keys built at load.
        /// </summary>
        public void UpdateLan()
        {
            unlockSetting.UpdateLan();
            scanCodeInput.UpdateLan();
            this.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.设置];

            tabPage_parkingVedio.Text = GuiCfg.Setting.Tab_ParkingRecordSetting;
            tabPage_videoRecord.Text = GuiCfg.Setting.Tab_VideoRecordSetting;
            tabPage_dvr.Text = GuiCfg.Setting.Tab_DVRSysSetting;
            tabPage_language.Text = GuiCfg.Setting.Tab_LanguageSetting;

            radioButton_DVR_前路后路.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.前路后路] + defaultSettingFlg;
            radioButton_DVR_前路.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.前路];
            录像时间.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.录像时间];
            录像待机开始时间.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.录像待机开始时间];
            下车时.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.下车时] + defaultSettingFlg;
            下车30秒后.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.下车30秒后];
            下车1min后.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.下车1min后];
            下车3min后.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.下车3min后];
            录像待机结束时间.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.录像待机结束时间];
            乘车时.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.乘车时] + defaultSettingFlg;
            乘车30秒后.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.乘车30秒后];
            乘车1min后.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.乘车1min后];
            乘车3min后.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.乘车3min后];
            循环覆盖录像.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.循环覆盖录像];
            灵敏度.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.灵敏度];
            label_Sensitivity2.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.灵敏度];
            视频画质.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.视频画质];
            最高画质.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.最高画质];
            高画质.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.高画质];
            标准画质.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.标准画质]+ defaultSettingFlg;
            长时间画质.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.长时间画质];
            录音记录.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.录音记录];
            常时录像.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.常时录像];
            手动紧急停车.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.手动紧急停车];
            所有录像.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.所有录像]+ defaultSettingFlg;
            循环覆盖录像_手动.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.循环覆盖录像_手动];
            循环覆盖录像_事件.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.循环覆盖录像_事件];
            DVR设置.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.DVR设置];
            语言设置.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.语言设置];
            时区设置.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.时区设置];
            车型设置.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.车型设置];
            通知音量.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.通知音量];
            回放音量.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.回放音量];
            WIFI频段设置.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.WIFI频段设置];
            网络名称.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.网络名称];
            密码.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.密码];
            DVR当前版本.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.DVR当前版本];
            richTextBox_WiFi提示.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.WIFI设置提示];
            richTextBox_车型设置.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.车型设置提示];
            toolTip1.SetToolTip(pictureBox_showWifiPsw, GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.密码显示提示]);
            显示密码.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.显示密码];
            扫码输入.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.扫码输入];

            APP语言设置.Text = GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.APP语言设置];
            确认.Text = GuiCfg.OK;
            取消.Text = GuiCfg.Cancel;

            // The JA and EN tables have different keys, so selections carry over by position, not
            // by text. A selection stays on the same entry only if both INI sections list their
            // entries in the same order.
            int timeZoneIndex = comboBox_timeZone.SelectedIndex;
            int vehicleTypeIndex = comboBox_vehicleType.SelectedIndex;
            comboBox_timeZone.Items.Clear();
            comboBox_vehicleType.Items.Clear();

            try
            {
                // Here any language other than English uses the JA tables, while LoadSettingFile
                // sends every non-Japanese language to EN.
                if (GuiCfg.CurLanType == LanType.English)
                {
                    timeZoneDic = timeZoneDic_EN;
                    vehicleTypeDic = vehicleTypeDic_EN;
                }
                else
                {
                    timeZoneDic = timeZoneDic_JA;
                    vehicleTypeDic = vehicleTypeDic_JA;
                }

                try
                {
                    comboBox_timeZone.Items.AddRange(timeZoneDic.Keys.ToArray());
                    // An index past the new list throws, and the empty catch leaves nothing
                    // selected; -1, meaning no prior selection, is accepted and clears the
                    // selection.
                    comboBox_timeZone.SelectedIndex = timeZoneIndex;
                }
                catch { }

                try
                {
                    comboBox_vehicleType.Items.AddRange(vehicleTypeDic.Keys.ToArray());
                    comboBox_vehicleType.SelectedIndex = vehicleTypeIndex;
                }
                catch { }
            }
            catch { }

            GuiCfg.UpdateLanFont(this);
        }

        /// <summary>
        /// Shows the DVR type panel, the vehicle type panel and the scan button only for 装车专用版本.
        /// Other versions hide them and move the remaining panels up to close the gap.
        /// </summary>
        public void VersionSet(VersionType verType)
        {
            if (isVerSet)
            {
                return;
            }
            isVerSet = true;

            bool visible = verType == VersionType.装车专用版本;
            panel_dvrSetting.Visible = visible;
            panel_vehicleTypeSetting.Visible = visible;
            扫码输入.Visible = visible;

            if (!visible)
            {
                // The gap is measured from the designer positions: time zone panel at 164 and DVR
                // panel at 6 give a delta of 158, so the time zone panel moves to 6, language 224
                // to 66, Wi‑Fi band 284 to 126 and Wi‑Fi network 337 to 179. The hidden vehicle
                // type panel lies inside this gap, so its space is reclaimed too.
                int heightDelta = panel_timeZoneSetting.Top - panel_dvrSetting.Top;
                panel_timeZoneSetting.Top = panel_dvrSetting.Top;
                panel_dvrLanSetting.Top -= heightDelta;
                panel_wifiBaudSetting.Top -= heightDelta;
                panel_wifiNetSetting.Top -= heightDelta;
            }
        }

        /// <summary>
        /// The lock icon is visible exactly when the vehicle type combo is disabled, so the unlock
        /// dialog can only be reached while the choice is locked.
        /// </summary>
        private bool Cbox_VehicleTypeEnable
        {
            get
            {
                return comboBox_vehicleType.Enabled;
            }
            set
            {
                pictureBox_unlockSetting.Visible = !value;
                comboBox_vehicleType.Enabled = value;
            }
        }

        /// <summary>
        /// Converts an INI offset into signed minutes. Text without a colon is taken as minutes
        /// already, e.g. "540" gives 540. Otherwise a leading + or - sets the sign, the rest is
        /// split at the colon and hours*60+minutes is negated for '-': "+09:00" gives 540 and
        /// "-03:30" gives -(3*60+30) = -210.
        /// </summary>
        private int GetZoneTotalMins(string strVal)
        {
            int totalMins;
            if (strVal.IndexOf(":") < 0)
            {
                // Convert.ToInt32 throws on non-numeric text; the per-line catch in
                // LoadSettingFile then drops only that entry.
                totalMins = Convert.ToInt32(strVal);
            }
            else
            {
                bool isPositive = true;
                if (strVal.IndexOf("+") == 0)
                {
                    isPositive = true;
                    strVal = strVal.Substring(1).Trim();
                }
                // Checked after the '+' branch, so each sign is stripped once and a value without
                // any sign stays positive.
                if (strVal.IndexOf("-") == 0)
                {
                    isPositive = false;
                    strVal = strVal.Substring(1).Trim();
                }

                int h = Convert.ToInt32(strVal.Substring(0, strVal.IndexOf(":")).Trim());
                int m = Convert.ToInt32(strVal.Substring(strVal.IndexOf(":") + 1).Trim());
                // The sign comes only from the prefix; Abs on the hours means an inner minus such
                // as "0-5:00" is not treated as negative.
                totalMins = Math.Abs(h) * 60 + m;
                if (!isPositive)
                {
                    totalMins = -totalMins;
                }
            }

            return totalMins;
        }

        /// <summary>
        /// Parses Setting.ini: "[Section]" headers choose the target table and "key = value" lines
        /// below them fill it. Afterwards timeZoneDic and vehicleTypeDic are pointed at the tables
        /// for the current app language.
        /// </summary>
        private void LoadSettingFile()
        {
            StreamReader sr = null;
            timeZoneDic_CN.Clear();
            timeZoneDic_JA.Clear();
            timeZoneDic_JA.Clear();

            try
            {
                sr = new StreamReader(appSettingFile, Encoding.UTF8);
                InfType infType = InfType.None;
                while (sr.Peek() != -1)
                {
                    // Lines are trimmed before matching, so headers with surrounding spaces still
                    // match; the header comparison is exact and case-sensitive.
                    string strLine = sr.ReadLine().Trim();
                    bool isSectionHeader = false;
                    switch (strLine)
                    {
                        case "[Time Zone(CN)]":
                            isSectionHeader = true;
                            infType = InfType.TimeZone_CN;
                            break;
                        case "[Time Zone(JA)]":
                            isSectionHeader = true;
                            infType = InfType.TimeZone_JA;
                            break;
                        case "[Time Zone(EN)]":
                            isSectionHeader = true;
                            infType = InfType.TimeZone_EN;
                            break;
                        case "[Vehicle Type(JA)]":
                            isSectionHeader = true;
                            infType = InfType.VehicleType_JA;
                            break;
                        case "[Vehicle Type(EN)]":
                            isSectionHeader = true;
                            infType = InfType.VehicleType_EN;
                            break;
                        case "[Language]":
                            isSectionHeader = true;
                            infType = InfType.Language;
                            break;
                    }

                    // Header lines only switch infType and are not parsed as entries.
                    if (isSectionHeader)
                    {
                        continue;
                    }

                    int splitIndex = strLine.IndexOf("=");
                    // Skips lines with no '=' (index -1) and lines starting with '=' (index 0),
                    // which would give an empty key.
                    if (splitIndex <= 0)
                    {
                        continue;
                    }
                    string strLeft = strLine.Substring(0, splitIndex).Trim();
                    string strRight = strLine.Substring(splitIndex + 1).Trim();
                    // A key or value that is empty after trimming, e.g. "name =", is skipped.
                    if (string.IsNullOrEmpty(strLeft) || string.IsNullOrEmpty(strRight))
                    {
                        continue;
                    }
                    // Per-line catch: a non-numeric or out-of-range number, or a repeated key
                    // (Dictionary.Add throws), drops just this line and parsing goes on.
                    try
                    {
                        int totalMins = 0;
                        switch (infType)
                        {
                            case InfType.TimeZone_CN:
                                // Every entry whose label contains 大阪 is flagged as a default
                                // choice; the EN section uses Osaka instead.
                                if (strLeft.IndexOf("大阪") >= 0)
                                {
                                    strLeft += defaultSettingFlg;
                                }
                                totalMins = GetZoneTotalMins(strRight);
                                timeZoneDic_CN.Add(strLeft, totalMins);
                                break;
                            case InfType.TimeZone_JA:
                                if (strLeft.IndexOf("大阪") >= 0)
                                {
                                    strLeft += defaultSettingFlg;
                                }
                                totalMins = GetZoneTotalMins(strRight);
                                timeZoneDic_JA.Add(strLeft, totalMins);
                                break;
                            case InfType.TimeZone_EN:
                                if (strLeft.IndexOf("Osaka") >= 0)
                                {
                                    strLeft += defaultSettingFlg;
                                }
                                totalMins = GetZoneTotalMins(strRight);
                                timeZoneDic_EN.Add(strLeft, totalMins);
                                break;
                            case InfType.VehicleType_JA:
                                {
                                    // Compared against the raw key, before the flag is added
                                    // below.
                                    if (strLeft == defaultVehicleType)
                                    {
                                        strLeft += defaultSettingFlg;
                                    }
                                    // The value format is carType;v,v,...;v,v,...: spaces are
                                    // removed, the first segment is the car type byte and each
                                    // later segment is one group of 16-bit numbers.
                                    strRight = strRight.Replace(" ", "");
                                    string[] segs = strRight.Split(';');
                                    VehicleTypeParam param = new VehicleTypeParam();
                                    param.carType = Convert.ToByte(segs[0]);
                                    for (int i = 1; i < segs.Length; i++)
                                    {
                                        string[] vals = segs[i].Split(',');
                                        int j = 0;
                                        for (; j < vals.Length; j++)
                                        {
                                            // Each number is stored low byte first: 258 (0x0102)
                                            // adds 0x02 then 0x01. ToUInt16 throws above 65535 or
                                            // on negative text, dropping the whole entry.
                                            ushort u16Val = Convert.ToUInt16(vals[j]);
                                            param.param.Add((byte)(u16Val & 0xff));
                                            param.param.Add((byte)(u16Val >> 8));
                                        }
                                        // After the loop j is the value count; doubling it gives
                                        // the group's byte count, and zeros pad the group up to
                                        // VehicleTypeParam.alineSize. A group of 2 values gives 4
                                        // bytes before padding; a group already at or past
                                        // alineSize gets none.
                                        j *= 2;
                                        while (j < VehicleTypeParam.alineSize)
                                        {
                                            j++;
                                            param.param.Add((byte)0);
                                        }
                                    }
                                    // The whole parameter block is then zero-filled up to
                                    // totalParamSize; longer data is kept as it is.
                                    while (param.param.Count < VehicleTypeParam.totalParamSize)
                                    {
                                        param.param.Add((byte)0);
                                    }
                                    vehicleTypeDic_JA.Add(strLeft, param);
                                    break;
                                }
                            // Same parsing as the JA branch, storing into the English table.
                            case InfType.VehicleType_EN:
                                {
                                    if (strLeft == defaultVehicleType)
                                    {
                                        strLeft += defaultSettingFlg;
                                    }
                                    strRight = strRight.Replace(" ", "");
                                    string[] segs = strRight.Split(';');
                                    VehicleTypeParam param = new VehicleTypeParam();
                                    param.carType = Convert.ToByte(segs[0]);
                                    for (int i = 1; i < segs.Length; i++)
                                    {
                                        string[] vals = segs[i].Split(',');
                                        int j = 0;
                                        for (; j < vals.Length; j++)
                                        {
                                            ushort u16Val = Convert.ToUInt16(vals[j]);
                                            param.param.Add((byte)(u16Val & 0xff));
                                            param.param.Add((byte)(u16Val >> 8));
                                        }
                                        j *= 2;
                                        while (j < VehicleTypeParam.alineSize)
                                        {
                                            j++;
                                            param.param.Add((byte)0);
                                        }
                                    }
                                    while (param.param.Count < VehicleTypeParam.totalParamSize)
                                    {
                                        param.param.Add((byte)0);
                                    }
                                    vehicleTypeDic_EN.Add(strLeft, param);
                                    break;
                                }
                            case InfType.Language:
                                {
                                    // A key naming Japanese in either spelling is flagged as the
                                    // default DVR language.
                                    if (strLeft.IndexOf("Japanese") >= 0 || strLeft.IndexOf("日本語") >= 0)
                                    {
                                        strLeft += defaultSettingFlg;
                                    }
                                    // The value must be a number from 0 to 255, otherwise the line
                                    // is dropped.
                                    byte val = Convert.ToByte(strRight);
                                    languageDic.Add(strLeft, val);
                                    break;
                                }
                            default:
                                break;
                        }
                    }
                    catch { }
                }

                // The stream is closed here on success and in the catch below on failure. A
                // missing file or a read error leaves the tables holding whatever was parsed
                // before it.
                sr.Close();
            }
            catch
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            // Japanese selects the JA tables; every other language type reaches the EN tables
            // through the default label.
            switch (GuiCfg.CurLanType)
            {
                case LanType.Japanese:
                    timeZoneDic = timeZoneDic_JA;
                    vehicleTypeDic = vehicleTypeDic_JA;
                    break;
                default:
                case LanType.English:
                    timeZoneDic = timeZoneDic_EN;
                    vehicleTypeDic = vehicleTypeDic_EN;
                    break;
            }
        }

        /// <summary>
        /// Fills the combos from the tables chosen at load and selects the starting values. It is
        /// called once from the constructor; vehicle and language items are appended without
        /// clearing first.
        /// </summary>
        private void UpdateGUI()
        {
            if (timeZoneDic != null)
            {
                comboBox_timeZone.Items.Clear();
                comboBox_timeZone.Items.AddRange(timeZoneDic.Keys.ToArray());
            }
            // A fixed starting position that needs at least 108 entries in the time zone list;
            // reading a file through timeZone or timeZoneIndex later replaces it.
            comboBox_timeZone.SelectedIndex = 107;
            comboBox_vehicleType.Items.AddRange(vehicleTypeDic.Keys.ToArray());
            try
            {
                // The default key carries the flag, e.g. "8*". If no item has that text the combo
                // text stays empty and the first entry is chosen instead.
                comboBox_vehicleType.SelectedItem = defaultVehicleType + defaultSettingFlg;
                if (string.IsNullOrEmpty(comboBox_vehicleType.Text) && comboBox_vehicleType.Items.Count > 0)
                {
                    comboBox_vehicleType.SelectedIndex = 0;
                }
            }
            catch
            {
                if (comboBox_vehicleType.Items.Count > 0)
                {
                    comboBox_vehicleType.SelectedIndex = 0;
                }
            }
            comboBox_language.Items.AddRange(languageDic.Keys.ToArray());
            // Needs at least one [Language] entry in the INI for index 0 to exist.
            comboBox_language.SelectedIndex = 0;
        }

        /// <summary>
        /// Hides Form.ShowDialog: records the target path, loads the file when present, syncs the
        /// app language combo, then shows the dialog modally. A missing or unreadable file leaves
        /// the controls as they were, and the path is still kept so that OK writes a new file
        /// there.
        /// </summary>
        public new void ShowDialog(string fileName)
        {
            byte[] datas = null;
            BinaryReader br = null;

            settingFile = fileName;
            try
            {
                if (File.Exists(fileName))
                {
                    br = new BinaryReader(new FileStream(fileName, FileMode.Open, FileAccess.Read), Encoding.ASCII);
                    // Files over 1024 bytes are not read; datas stays null and UpdateSettings
                    // returns without changing anything.
                    if (br.BaseStream.Length <= 1024)
                    {
                        datas = br.ReadBytes((int)br.BaseStream.Length);
                    }
                    br.Close();
                    UpdateSettings(datas);
                }
            }
            catch
            {
                if (br != null)
                {
                    br.Close();
                }
            }
            // Expects LanType's numeric values to match the combo order set in the constructor:
            // Japanese 0, English 1.
            comboBox_appLan.SelectedIndex = (int)GuiCfg.CurLanType;
            base.ShowDialog();
        }

        /// <summary>
        /// Unpacks the layout: 17 one-byte fields at offsets 0–16, time zone minutes as a
        /// little-endian 16-bit value at 17–18, car type at 19, Wi‑Fi band at 20, time zone index
        /// at 21, two unread bytes at 22–23, SSID at 24–87, password at 88–151, then vehicle
        /// parameter bytes up to the two trailing CRC bytes.
        /// </summary>
        private void UpdateSettings(byte[] datas)
        {
            if (datas == null || datas.Length < 151)
            {
                return;
            }

            // The CRC16 covers every byte but the last two, which hold it low byte first: a CRC of
            // 0x1234 is stored as 0x34, 0x12. A mismatch returns before any field or control is
            // touched.
            ushort calcCrc = DVR_Setting.GetCRC16(datas, 0, datas.Length - 2);
            if ((ushort)((datas[datas.Length - 1] << 8) + datas[datas.Length - 2]) != calcCrc)
            {
                return;
            }

            int index = 0;
            // Field order must match the writer behind DVR_Setting.GetSettingDatas; index advances
            // one byte per field.
            dvrSetting.sysResution = datas[index++];
            dvrSetting.norTap = datas[index++];
            dvrSetting.otherTap = datas[index++];
            dvrSetting.parkOnOff = datas[index++];
            dvrSetting.userRecover = datas[index++];
            dvrSetting.eventRecover = datas[index++];
            dvrSetting.parkRecover = datas[index++];
            dvrSetting.beepVolume = datas[index++];
            dvrSetting.playVolume = datas[index++];
            dvrSetting.parkSensitvity = datas[index++];
            dvrSetting.eventSensitvity = datas[index++];
            dvrSetting.parkRecordTime = datas[index++];
            dvrSetting.parkRecordStart = datas[index++];
            dvrSetting.parkRecordEnd = datas[index++];
            dvrSetting.singleDvr = datas[index++];
            dvrSetting.language = datas[index++];
            // area carries the time zone's sign: UpdateSettingsToGui negates the minutes when it
            // is 0.
            dvrSetting.area = datas[index++];

            dvrSetting.timeZone = datas[index++];
            // Minutes are unsigned here, low byte first: 0x1C then 0x02 gives 0x021C = 540.
            dvrSetting.timeZone = (ushort)(dvrSetting.timeZone + ((datas[index++] & 0xff) << 8));
            // Cleared because the loop at the end appends the file's parameter bytes to this list.
            dvrSetting.vehicleType.param.Clear();

            dvrSetting.vehicleType.carType = datas[index++];
            dvrSetting.wifiBand = datas[index++];
            dvrSetting.timeZoneIndex = datas[index++];
            // Skips offsets 22 and 23, which feed no field.
            index += 2;

            // Called before the loops below write into ssid and password by index.
            dvrSetting.GenWifiBuffer();
            for (int i = 0; i < 64; i++)
            {
                dvrSetting.ssid[i] = datas[index++];
            }
            for (int i = 0; i < 64; i++)
            {
                dvrSetting.password[i] = datas[index++];
            }
            // Stops at totalParamSize bytes or at the CRC bytes, whichever comes first, so a short
            // file gives a shorter parameter list.
            for (int i = 0; i < VehicleTypeParam.totalParamSize && index < datas.Length - 2; i++)
            {
                dvrSetting.vehicleType.param.Add(datas[index++]);
            }
            UpdateSettingsToGui();
        }

        /// <summary>
        /// Captures the current control values as the restore point. Run from the constructor, it
        /// records the designer defaults, e.g. SP quality, volumes at 3, sensitivity code 2 and 30s
        /// parking time, along with the default combo selections.
        /// </summary>
        public void GetDefaultGuiSetting()
        {
            if (defaultSetting == null)
            {
                defaultSetting = new DVR_Setting();
            }

            defaultSetting.sysResution = sysRes;
            defaultSetting.norTap = norTap;
            defaultSetting.otherTap = otherTap;

            defaultSetting.parkOnOff = parkOnOff;
            defaultSetting.userRecover = userRecover;
            defaultSetting.eventRecover = eventRecover;
            defaultSetting.parkRecover = parkRecover;

            defaultSetting.beepVolume = beepVolume;
            defaultSetting.playVolume = playVolume;
            defaultSetting.parkSensitvity = parkSensitvity;
            defaultSetting.eventSensitvity = eventSensitvity;

            defaultSetting.parkRecordTime = parkRecordTime;
            defaultSetting.parkRecordStart = parkRecordStart;
            defaultSetting.parkRecordEnd = parkRecordEnd;

            defaultSetting.singleDvr = singleDvr;
            defaultSetting.language = dvrLanguage;
            defaultSetting.timeZoneMin = timeZone;
            // Stores the table entry currently selected in the vehicle combo.
            defaultSetting.vehicleType = vehicleType;
            defaultSetting.wifiBand = wifiBand;

            // Each getter builds a new 64-byte buffer from the text box, so empty boxes give 64
            // zero bytes.
            defaultSetting.ssid = ssid;
            defaultSetting.password = password;
        }

        /// <summary>
        /// Pushes the snapshot back into the controls through the same setters UpdateSettingsToGui
        /// uses; does nothing until GetDefaultGuiSetting has run.
        /// </summary>
        public void RestoreDefaultGuiSetting()
        {
            if (defaultSetting == null)
            {
                return;
            }

            sysRes = defaultSetting.sysResution;
            // The recording mode is kept as two flags and recombined into one code, norTap in bit
            // 0 and otherTap in bit 1: both set gives 3, which selects 所有录像.
            tapType = (byte)(defaultSetting.norTap | (defaultSetting.otherTap << 1));

            parkOnOff = defaultSetting.parkOnOff;
            userRecover = defaultSetting.userRecover;
            eventRecover = defaultSetting.eventRecover;
            parkRecover = defaultSetting.parkRecover;

            beepVolume = defaultSetting.beepVolume;
            playVolume = defaultSetting.playVolume;
            parkSensitvity = defaultSetting.parkSensitvity;
            eventSensitvity = defaultSetting.eventSensitvity;

            parkRecordTime = defaultSetting.parkRecordTime;
            parkRecordStart = defaultSetting.parkRecordStart;
            parkRecordEnd = defaultSetting.parkRecordEnd;

            singleDvr = defaultSetting.singleDvr;
            dvrLanguage = defaultSetting.language;

            timeZone = defaultSetting.timeZoneMin;
            vehicleType = defaultSetting.vehicleType;
            wifiBand = defaultSetting.wifiBand;

            ssid = defaultSetting.ssid;
            password = defaultSetting.password;
        }

        /// <summary>
        /// Copies dvrSetting into the controls through the property setters, so each setter's
        /// coding rules apply to file values.
        /// </summary>
        public void UpdateSettingsToGui()
        {
            if (dvrSetting == null)
            {
                return;
            }

            sysRes = dvrSetting.sysResution;
            tapType = (byte)(dvrSetting.norTap | (dvrSetting.otherTap << 1));

            // parkOnOff must be set before parkRecordTime, whose setter reads parkOnOff and leaves
            // every time unchecked while parking recording is off.
            parkOnOff = dvrSetting.parkOnOff;
            userRecover = dvrSetting.userRecover;
            eventRecover = dvrSetting.eventRecover;
            parkRecover = dvrSetting.parkRecover;

            beepVolume = dvrSetting.beepVolume;
            playVolume = dvrSetting.playVolume;
            parkSensitvity = dvrSetting.parkSensitvity;
            eventSensitvity = dvrSetting.eventSensitvity;

            parkRecordTime = dvrSetting.parkRecordTime;
            parkRecordStart = dvrSetting.parkRecordStart;
            parkRecordEnd = dvrSetting.parkRecordEnd;

            singleDvr = dvrSetting.singleDvr;
            dvrLanguage = dvrSetting.language;

            // Stored minutes are unsigned with the sign in area: 540 with area 0 becomes -540, any
            // other area keeps +540.
            int res = dvrSetting.timeZone;
            if (dvrSetting.area == 0)
            {
                res = -res;
            }
            timeZone = res;
            // Indexes 0 and 255 count as unset; 1–254 override the selection made from minutes,
            // which can match several zones sharing one offset.
            if (dvrSetting.timeZoneIndex > 0 && dvrSetting.timeZoneIndex < 255)
            {
                timeZoneIndex = dvrSetting.timeZoneIndex;
            }
            // The setter matches only carType, so the combo lands on the INI entry with that car
            // type.
            vehicleType = dvrSetting.vehicleType;
            wifiBand = dvrSetting.wifiBand;

            ssid = dvrSetting.ssid;
            password = dvrSetting.password;
        }

        /// <summary>
        /// Reads every control back into dvrSetting for saving, creating it first if needed. Unlike
        /// the default snapshot, it also stores the 1-based timeZoneIndex.
        /// </summary>
        public void GetGuiSetting()
        {
            if (dvrSetting == null)
            {
                dvrSetting = new DVR_Setting();
            }

            dvrSetting.sysResution = sysRes;
            // The recording radio group is split back into two flags; see norTap and otherTap.
            dvrSetting.norTap = norTap;
            dvrSetting.otherTap = otherTap;

            dvrSetting.parkOnOff = parkOnOff;
            dvrSetting.userRecover = userRecover;
            dvrSetting.eventRecover = eventRecover;
            dvrSetting.parkRecover = parkRecover;

            dvrSetting.beepVolume = beepVolume;
            dvrSetting.playVolume = playVolume;
            dvrSetting.parkSensitvity = parkSensitvity;
            dvrSetting.eventSensitvity = eventSensitvity;

            dvrSetting.parkRecordTime = parkRecordTime;
            dvrSetting.parkRecordStart = parkRecordStart;
            dvrSetting.parkRecordEnd = parkRecordEnd;

            dvrSetting.singleDvr = singleDvr;
            dvrSetting.language = dvrLanguage;

            // Signed minutes for the selected zone go in; timeZoneMin receives them.
            dvrSetting.timeZoneMin = timeZone;
            dvrSetting.vehicleType = vehicleType;
            dvrSetting.wifiBand = wifiBand;
            dvrSetting.timeZoneIndex = timeZoneIndex;
            dvrSetting.ssid = ssid;
            dvrSetting.password = password;
        }

        /// <summary>
        /// Quality code: 1 UXP, 2 XP, 3 SP, 4 LP, and 0 when none is checked. The setter clears
        /// every button first, so any other value leaves nothing selected.
        /// </summary>
        public byte sysRes
        {
            get
            {
                if (最高画质.Checked)
                {
                    return 1;
                }
                if (高画质.Checked)
                {
                    return 2;
                }
                if (标准画质.Checked)
                {
                    return 3;
                }
                if (长时间画质.Checked)
                {
                    return 4;
                }
                return 0;
            }
            set
            {
                最高画质.Checked = false;
                高画质.Checked = false;
                标准画质.Checked = false;
                长时间画质.Checked = false;
                switch (value)
                {
                    case 1:
                        最高画质.Checked = true;
                        break;
                    case 2:
                        高画质.Checked = true;
                        break;
                    case 3:
                        标准画质.Checked = true;
                        break;
                    case 4:
                        长时间画质.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 1 when 常时录像 or 所有录像 is checked; read-only, set through tapType.
        /// </summary>
        public byte norTap
        {
            get
            {
                if (常时录像.Checked || 所有录像.Checked)
                {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// 1 when 手动紧急停车 or 所有录像 is checked; read-only, set through tapType.
        /// </summary>
        public byte otherTap
        {
            get
            {
                if (手动紧急停车.Checked || 所有录像.Checked)
                {
                    return 1;
                }
                return 0;
            }
        }

        /// <summary>
        /// Write-only recording mode code: 0 OFF, 1 norTap only, 2 otherTap only, 3 both. Reading
        /// back, 3 selects 所有录像, which gives norTap 1 and otherTap 1.
        /// </summary>
        public byte tapType
        {
            set
            {
                radioButton_norTap_Off.Checked = false;
                常时录像.Checked = false;
                手动紧急停车.Checked = false;
                所有录像.Checked = false;
                switch (value)
                {
                    case 0:
                        radioButton_norTap_Off.Checked = true;
                        break;
                    case 1:
                        常时录像.Checked = true;
                        break;
                    case 2:
                        手动紧急停车.Checked = true;
                        break;
                    case 3:
                        所有录像.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// OFF shares panel1 with the time buttons, so they form one radio group: picking a time
        /// unchecks OFF and makes this read 1.
        /// </summary>
        public byte parkOnOff
        {
            get
            {
                if (radioButton_parkOff.Checked)
                {
                    return 0;
                }
                return 1;
            }
            set
            {
                // Any value but 1 checks OFF and clears the times; 1 only unchecks OFF, leaving
                // the group empty until parkRecordTime picks a time.
                radioButton_parkOff.Checked = value != 1;
                if (value != 1)
                {
                    radioButton_parkRecordTime_15s.Checked = false;
                    radioButton_parkRecordTime_30s.Checked = false;
                    radioButton_parkRecordTime_1min.Checked = false;
                }
            }
        }

        /// <summary>
        /// 1 checks ON; any other value checks OFF.
        /// </summary>
        public byte userRecover
        {
            get
            {
                if (radioButton_userRecoverOn.Checked)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                radioButton_userRecoverOff.Checked = false;
                radioButton_userRecoverOn.Checked = false;
                if (value == 1)
                {
                    radioButton_userRecoverOn.Checked = true;
                }
                else
                {
                    radioButton_userRecoverOff.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same 1 = ON, otherwise OFF coding as userRecover, for event recording.
        /// </summary>
        public byte eventRecover
        {
            get
            {
                if (radioButton_eventRecoverOn.Checked)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                radioButton_eventRecoverOff.Checked = false;
                radioButton_eventRecoverOn.Checked = false;
                if (value == 1)
                {
                    radioButton_eventRecoverOn.Checked = true;
                }
                else
                {
                    radioButton_eventRecoverOff.Checked = true;
                }
            }
        }

        /// <summary>
        /// Same 1 = ON, otherwise OFF coding, for parking recording.
        /// </summary>
        public byte parkRecover
        {
            get
            {
                if (radioButton_parkRecoverOn.Checked)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                radioButton_parkRecoverOff.Checked = false;
                radioButton_parkRecoverOn.Checked = false;
                if (value == 1)
                {
                    radioButton_parkRecoverOn.Checked = true;
                }
                else
                {
                    radioButton_parkRecoverOff.Checked = true;
                }
            }
        }

        /// <summary>
        /// 0 is OFF and 1–5 are levels. The getter also returns 0 when nothing is checked, and a
        /// value above 5 leaves the group empty.
        /// </summary>
        public byte beepVolume
        {
            get
            {
                if (radioButton_beepVol_1.Checked)
                {
                    return 1;
                }
                if (radioButton_beepVol_2.Checked)
                {
                    return 2;
                }
                if (radioButton_beepVol_3.Checked)
                {
                    return 3;
                }
                if (radioButton_beepVol_4.Checked)
                {
                    return 4;
                }
                if (radioButton_beepVol_5.Checked)
                {
                    return 5;
                }
                return 0;
            }
            set
            {
                radioButton_beepVol_1.Checked = false;
                radioButton_beepVol_2.Checked = false;
                radioButton_beepVol_3.Checked = false;
                radioButton_beepVol_4.Checked = false;
                radioButton_beepVol_5.Checked = false;
                radioButton_beepVol_OFF.Checked = false;
                switch (value)
                {
                    case 1:
                        radioButton_beepVol_1.Checked = true;
                        break;
                    case 2:
                        radioButton_beepVol_2.Checked = true;
                        break;
                    case 3:
                        radioButton_beepVol_3.Checked = true;
                        break;
                    case 4:
                        radioButton_beepVol_4.Checked = true;
                        break;
                    case 5:
                        radioButton_beepVol_5.Checked = true;
                        break;
                    case 0:
                        radioButton_beepVol_OFF.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same 0 = OFF, 1–5 coding as beepVolume, for the playback group.
        /// </summary>
        public byte playVolume
        {
            get
            {
                if (radioButton_playVol_1.Checked)
                {
                    return 1;
                }
                if (radioButton_playVol_2.Checked)
                {
                    return 2;
                }
                if (radioButton_playVol_3.Checked)
                {
                    return 3;
                }
                if (radioButton_playVol_4.Checked)
                {
                    return 4;
                }
                if (radioButton_playVol_5.Checked)
                {
                    return 5;
                }
                return 0;
            }
            set
            {
                radioButton_playVol_1.Checked = false;
                radioButton_playVol_2.Checked = false;
                radioButton_playVol_3.Checked = false;
                radioButton_playVol_4.Checked = false;
                radioButton_playVol_5.Checked = false;
                radioButton_playVol_OFF.Checked = false;
                switch (value)
                {
                    case 1:
                        radioButton_playVol_1.Checked = true;
                        break;
                    case 2:
                        radioButton_playVol_2.Checked = true;
                        break;
                    case 3:
                        radioButton_playVol_3.Checked = true;
                        break;
                    case 4:
                        radioButton_playVol_4.Checked = true;
                        break;
                    case 5:
                        radioButton_playVol_5.Checked = true;
                        break;
                    case 0:
                        radioButton_playVol_OFF.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Buttons labelled 1–5 map to codes 0–4, so the default label 3 is code 2. An empty group
        /// also reads 0, the same as level 1, and values above 4 leave it empty.
        /// </summary>
        public byte parkSensitvity
        {
            get
            {
                if (radioButton_parkSensitvity_1.Checked)
                {
                    return 0;
                }
                if (radioButton_parkSensitvity_2.Checked)
                {
                    return 1;
                }
                if (radioButton_parkSensitvity_3.Checked)
                {
                    return 2;
                }
                if (radioButton_parkSensitvity_4.Checked)
                {
                    return 3;
                }
                if (radioButton_parkSensitvity_5.Checked)
                {
                    return 4;
                }
                return 0;
            }
            set
            {
                radioButton_parkSensitvity_1.Checked = false;
                radioButton_parkSensitvity_2.Checked = false;
                radioButton_parkSensitvity_3.Checked = false;
                radioButton_parkSensitvity_4.Checked = false;
                radioButton_parkSensitvity_5.Checked = false;
                switch (value)
                {
                    case 0:
                        radioButton_parkSensitvity_1.Checked = true;
                        break;
                    case 1:
                        radioButton_parkSensitvity_2.Checked = true;
                        break;
                    case 2:
                        radioButton_parkSensitvity_3.Checked = true;
                        break;
                    case 3:
                        radioButton_parkSensitvity_4.Checked = true;
                        break;
                    case 4:
                        radioButton_parkSensitvity_5.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Same label-to-code shift as parkSensitvity: label n is code n-1.
        /// </summary>
        public byte eventSensitvity
        {
            get
            {
                if (radioButton_eventSensitvity_1.Checked)
                {
                    return 0;
                }
                if (radioButton_eventSensitvity_2.Checked)
                {
                    return 1;
                }
                if (radioButton_eventSensitvity_3.Checked)
                {
                    return 2;
                }
                if (radioButton_eventSensitvity_4.Checked)
                {
                    return 3;
                }
                if (radioButton_eventSensitvity_5.Checked)
                {
                    return 4;
                }
                return 0;
            }
            set
            {
                radioButton_eventSensitvity_1.Checked = false;
                radioButton_eventSensitvity_2.Checked = false;
                radioButton_eventSensitvity_3.Checked = false;
                radioButton_eventSensitvity_4.Checked = false;
                radioButton_eventSensitvity_5.Checked = false;
                switch (value)
                {
                    case 0:
                        radioButton_eventSensitvity_1.Checked = true;
                        break;
                    case 1:
                        radioButton_eventSensitvity_2.Checked = true;
                        break;
                    case 2:
                        radioButton_eventSensitvity_3.Checked = true;
                        break;
                    case 3:
                        radioButton_eventSensitvity_4.Checked = true;
                        break;
                    case 4:
                        radioButton_eventSensitvity_5.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Codes: 0 for 15s, 1 for 30s, 2 for 1min. OFF or an empty group also reads 0, so this
        /// code alone cannot tell OFF from 15s; parkOnOff carries that.
        /// </summary>
        public byte parkRecordTime
        {
            get
            {
                if (radioButton_parkRecordTime_15s.Checked)
                {
                    return 0;
                }
                if (radioButton_parkRecordTime_30s.Checked)
                {
                    return 1;
                }
                if (radioButton_parkRecordTime_1min.Checked)
                {
                    return 2;
                }
                return 0;
            }
            set
            {
                radioButton_parkRecordTime_15s.Checked = false;
                radioButton_parkRecordTime_30s.Checked = false;
                radioButton_parkRecordTime_1min.Checked = false;
                // This guard keeps OFF selected: checking a time in the same radio group would
                // uncheck OFF.
                if (parkOnOff != 1)
                {
                    return;
                }
                switch (value)
                {
                    case 0:
                        radioButton_parkRecordTime_15s.Checked = true;
                        break;
                    case 1:
                        radioButton_parkRecordTime_30s.Checked = true;
                        break;
                    case 2:
                        radioButton_parkRecordTime_1min.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Codes 0–3 map to 下车时, 下车30秒后, 下车1min后 and 下车3min后 in that order; an empty group reads 0.
        /// </summary>
        public byte parkRecordStart
        {
            get
            {
                if (下车时.Checked)
                {
                    return 0;
                }
                if (下车30秒后.Checked)
                {
                    return 1;
                }
                if (下车1min后.Checked)
                {
                    return 2;
                }
                if (下车3min后.Checked)
                {
                    return 3;
                }
                return 0;
            }
            set
            {
                下车时.Checked = false;
                下车30秒后.Checked = false;
                下车1min后.Checked = false;
                下车3min后.Checked = false;
                switch (value)
                {
                    case 0:
                        下车时.Checked = true;
                        break;
                    case 1:
                        下车30秒后.Checked = true;
                        break;
                    case 2:
                        下车1min后.Checked = true;
                        break;
                    case 3:
                        下车3min后.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Codes 0–3 map to 乘车时, 乘车30秒后, 乘车1min后 and 乘车3min后 in that order; an empty group reads 0.
        /// </summary>
        public byte parkRecordEnd
        {
            get
            {
                if (乘车时.Checked)
                {
                    return 0;
                }
                if (乘车30秒后.Checked)
                {
                    return 1;
                }
                if (乘车1min后.Checked)
                {
                    return 2;
                }
                if (乘车3min后.Checked)
                {
                    return 3;
                }
                return 0;
            }
            set
            {
                乘车时.Checked = false;
                乘车30秒后.Checked = false;
                乘车1min后.Checked = false;
                乘车3min后.Checked = false;
                switch (value)
                {
                    case 0:
                        乘车时.Checked = true;
                        break;
                    case 1:
                        乘车30秒后.Checked = true;
                        break;
                    case 2:
                        乘车1min后.Checked = true;
                        break;
                    case 3:
                        乘车3min后.Checked = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 1 selects radioButton_DVR_前路; any other value selects radioButton_DVR_前路后路.
        /// </summary>
        public byte singleDvr
        {
            get
            {
                if (radioButton_DVR_前路.Checked)
                {
                    return 1;
                }
                return 0;
            }
            set
            {
                radioButton_DVR_前路.Checked = false;
                radioButton_DVR_前路后路.Checked = false;
                if (value == 1)
                {
                    radioButton_DVR_前路.Checked = true;
                }
                else
                {
                    radioButton_DVR_前路后路.Checked = true;
                }
            }
        }

        /// <summary>
        /// The getter looks up the selected text, flag included, and returns 0 for unknown text.
        /// The setter picks the first key holding that code; with no match it sets SelectedItem to
        /// an empty string, which matches no item.
        /// </summary>
        public byte dvrLanguage
        {
            get
            {
                byte language = 0;

                if (languageDic.ContainsKey(comboBox_language.Text))
                {
                    language = languageDic[comboBox_language.Text];
                }
                return language;
            }
            set
            {
                string languageText = "";
                foreach (string key in languageDic.Keys)
                {
                    if (value == languageDic[key])
                    {
                        languageText = key;
                        break;
                    }
                }
                comboBox_language.SelectedItem = languageText;
            }
        }

        /// <summary>
        /// Signed minutes of the selected zone, or 0 when the combo text is not a key in the
        /// current table.
        /// </summary>
        public int timeZone
        {
            get
            {
                int min = 0;

                if (timeZoneDic.ContainsKey(comboBox_timeZone.Text))
                {
                    min = timeZoneDic[comboBox_timeZone.Text];
                }

                return min;
            }
            set
            {
                string timeZoneText = "";
                bool isNip = true;
                // For 540 minutes the first matching key is passed over and the second is chosen;
                // if only one key holds 540 the result stays empty. Every other value takes the
                // first match in file order.
                foreach (string key in timeZoneDic.Keys)
                {
                    if (value == timeZoneDic[key])
                    {
                        if (value == 540 && isNip)
                        {
                            isNip = false;
                            continue;
                        }
                        timeZoneText = key;
                        break;
                    }
                }

                comboBox_timeZone.SelectedItem = timeZoneText;
            }
        }

        /// <summary>
        /// 1-based position in the zone list, so no selection (index -1) reads 0 and the last
        /// position that fits a byte is 255.
        /// </summary>
        public byte timeZoneIndex
        {
            get
            {
                return (byte)(comboBox_timeZone.SelectedIndex + 1);
            }
            set
            {
                try
                {
                    // 0 is ignored; a position past the list throws, and the empty catch keeps the
                    // previous selection.
                    if (value > 0)
                    {
                        comboBox_timeZone.SelectedIndex = value - 1;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// The getter returns the table entry for the selected text, or a new empty
        /// VehicleTypeParam when nothing matches. The setter compares only carType, taking the
        /// first key that matches, so the parameter bytes GetGuiSetting saves are the selected
        /// table entry's, not the bytes read from the file.
        /// </summary>
        public VehicleTypeParam vehicleType
        {
            get
            {
                VehicleTypeParam vehicleTypeParam = new VehicleTypeParam();
                if (vehicleTypeDic.ContainsKey(comboBox_vehicleType.Text))
                {
                    vehicleTypeParam = vehicleTypeDic[comboBox_vehicleType.Text];
                }

                return vehicleTypeParam;
            }
            set
            {
                string strVehicle = "";
                foreach (string key in vehicleTypeDic.Keys)
                {
                    if (value.carType == vehicleTypeDic[key].carType)
                    {
                        strVehicle = key;
                        break;
                    }
                }
                // No matching car type clears the selection, so the getter then yields the empty
                // parameter object.
                if (string.IsNullOrEmpty(strVehicle))
                {
                    comboBox_vehicleType.SelectedIndex = -1;
                }
                else
                {
                    comboBox_vehicleType.SelectedItem = strVehicle;
                }
            }
        }

        /// <summary>
        /// 0 is 5G and any other value is 2.4G; the getter reads 1 whenever 5G is unchecked.
        /// </summary>
        public byte wifiBand
        {
            get
            {
                if (radioButton_5G.Checked)
                {
                    return 0;
                }
                return 1;
            }
            set
            {
                radioButton_5G.Checked = false;
                radioButton_2_4G.Checked = false;
                if (value == 0)
                {
                    radioButton_5G.Checked = true;
                }
                else
                {
                    radioButton_2_4G.Checked = true;
                }
            }
        }

        /// <summary>
        /// Builds a fixed 64-byte buffer: the low byte of each char, then zero fill. "ab_1" gives
        /// 0x61 0x62 0x5F 0x31 followed by 60 zeros; characters past 64 are dropped, though the box
        /// accepts at most 16.
        /// </summary>
        public byte[] ssid
        {
            get
            {
                List<byte> totalBytes = new List<byte>();
                for (int i = 0; i < 64; i++)
                {
                    if (i < textBox_wifi_ssid.Text.Length)
                    {
                        totalBytes.Add((byte)textBox_wifi_ssid.Text[i]);
                    }
                    else
                    {
                        totalBytes.Add((byte)0);
                    }
                }
                return totalBytes.ToArray();
            }
            set
            {
                // Every byte becomes a char, zero padding included; the box's TextChanged handler
                // then removes every character that is not a letter, digit or underscore.
                string str = "";
                for (int i = 0; i < value.Length; i++)
                {
                    str += ((char)value[i]).ToString();
                }
                textBox_wifi_ssid.Text = str;
            }
        }

        /// <summary>
        /// Same 64-byte low-byte encoding as ssid, read from the password box.
        /// </summary>
        public byte[] password
        {
            get
            {
                List<byte> totalBytes = new List<byte>();
                for (int i = 0; i < 64; i++)
                {
                    if (i < textBox_wifi_password.Text.Length)
                    {
                        totalBytes.Add((byte)textBox_wifi_password.Text[i]);
                    }
                    else
                    {
                        totalBytes.Add((byte)0);
                    }
                }
                return totalBytes.ToArray();
            }
            set
            {
                string str = "";
                for (int i = 0; i < value.Length; i++)
                {
                    str += ((char)value[i]).ToString();
                }
                textBox_wifi_password.Text = str;
                textBox_comfirmPassword.Text = str;
            }
        }

        /// <summary>
        /// Saves and closes. Without a path it derives one from the main form's loaded folder; if
        /// that folder is missing it warns, skips validation and writing, but still applies the app
        /// language and closes with OK.
        /// </summary>
        private void Button_OK_Click(object sender, EventArgs e)
        {
            bool checkFolder = true;
            if (string.IsNullOrEmpty(settingFile))
            {
                if (!Directory.Exists(Program.form1.curLoadFolderPath))
                {
                    GuiCfg.Setting.ShowDlg_NotLoadFolder();
                    checkFolder = false;
                }
                else
                {
                    // The derived path is stored both in Dcf_FilesInf.sysSettingFile and here, so
                    // later OK clicks reuse it.
                    Dcf_FilesInf.sysSettingFile = Dcf_FilesInf.GetSettingFile(Program.form1.curLoadFolderPath);
                    settingFile = Dcf_FilesInf.sysSettingFile;
                }
            }

            // dvrSetting is filled before validation; a failed check returns with the dialog still
            // open and the user's edits kept.
            GetGuiSetting();

            if (checkFolder)
            {
                if (textBox_wifi_ssid.TextLength < 1)
                {
                    GuiCfg.Setting.ShowDlg_WifiNameIsEmpty();
                    return;
                }

                // 8 is also the length below which TextBox_wifi_password_TextChanged shows the
                // password in red.
                if (textBox_wifi_password.TextLength < 8)
                {
                    GuiCfg.Setting.ShowDlg_WifiPasswordLengthInvalid();
                    return;
                }

                // A mismatch shows a notice for 3000 ms and keeps the dialog open.
                if (textBox_comfirmPassword.Text != textBox_wifi_password.Text)
                {
                    NWTextShowDlg notifyDlg = new NWTextShowDlg();
                    notifyDlg.ShowNotifyDialog(GuiCfg.Setting.ItemDic[GuiCfg.Setting.ItemName.两次输入密码不一致], 3000);
                    return;
                }


                // Errors creating the folder are ignored here; the write below reports any
                // resulting failure.
                try
                {
                    string parentFolder = Path.GetDirectoryName(settingFile);
                    if (!Directory.Exists(parentFolder))
                    {
                        Directory.CreateDirectory(parentFolder);
                    }
                }
                catch { }

                try
                {
                    // FileMode.Create truncates an existing file. On failure the dialog stays open
                    // so the user can try again.
                    BinaryWriter bw = new BinaryWriter(new FileStream(settingFile, FileMode.Create), Encoding.ASCII);
                    bw.Write(dvrSetting.GetSettingDatas());
                    bw.Close();
                    GuiCfg.Setting.ShowDlg_SettingFileSuccess();
                }
                catch
                {
                    GuiCfg.Setting.ShowDlg_SettingFileFail();
                    return;
                }
            }

            // The app language changes only here, on OK; the combo's own change handler does
            // nothing.
            if ((int)GuiCfg.CurLanType != comboBox_appLan.SelectedIndex)
            {
                GuiCfg.CurLanType = (LanType)comboBox_appLan.SelectedIndex;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        public string picPath
        {
            get { return textBox_picPath.Text; }
            set { textBox_picPath.Text = value; }
        }

        /// <summary>
        /// Shows the folder dialog and stores the choice in picPath; returns false when cancelled,
        /// leaving picPath unchanged.
        /// </summary>
        public bool SelectPicPath()
        {
            bool result = false;
            if (DialogResult.OK == dlg_viewFolder.ShowDialog())
            {
                picPath = dlg_viewFolder.SelectedPath;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Closes without reading the controls back, so any language choice is discarded.
        /// </summary>
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void ComboBox_appLan_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// One toggle for both password boxes, the eye icon and 显示密码, whose AutoCheck is off so
        /// only this setter changes its mark. A confirm entry that differs from the password is
        /// cleared on every toggle.
        /// </summary>
        private bool viewWifiPw
        {
            get
            {
                return _viewWifiPw;
            }
            set
            {
                if (textBox_comfirmPassword.Text != textBox_wifi_password.Text)
                {
                    textBox_comfirmPassword.Text = "";
                }
                _viewWifiPw = value;
                textBox_wifi_password.UseSystemPasswordChar = !value;
                textBox_comfirmPassword.UseSystemPasswordChar = !value;
                // Eye_ViewDis while revealed, Eye_ViewAct while masked.
                pictureBox_showWifiPsw.Image = _viewWifiPw ? Properties.Resources.Eye_ViewDis : Properties.Resources.Eye_ViewAct;
                显示密码.Checked = _viewWifiPw;
            }
        }

        /// <summary>
        /// The eye icon and 显示密码 share this same toggle.
        /// </summary>
        private void PictureBox_viewWifiPw_Click(object sender, EventArgs e)
        {
            viewWifiPw = !viewWifiPw;
        }

        /// <summary>
        /// Only acts while locked. OK from the unlock dialog enables the combo and hides the icon
        /// for the rest of this form's life, since nothing in this class locks it again.
        /// </summary>
        private void PictureBox_UnlockSetting_Click(object sender, EventArgs e)
        {
            if (!Cbox_VehicleTypeEnable)
            {
                if (unlockSetting.ShowDialog() == DialogResult.OK)
                {
                    Cbox_VehicleTypeEnable = true;
                }
            }
        }

        /// <summary>
        /// Rejects characters above 0xFF, in line with ssid keeping only the low byte of each char.
        /// It then lets through control keys such as Backspace, letters, digits and underscore;
        /// letters include Latin‑1 ones such as é (0xE9).
        /// </summary>
        private void textBox_wifi_ssid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar & 0xff) != e.KeyChar)
            {
                e.Handled = true;
                return;
            }

            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (char.IsDigit(e.KeyChar))
            {
                return;
            }
            if (char.IsLetter(e.KeyChar))
            {
                return;
            }
            if (e.KeyChar == '_')
            {
                return;
            }
            // Anything else, such as a space or '-', is swallowed.
            e.Handled = true;
        }

        /// <summary>
        /// The same filter for the password and confirm boxes; both are wired to this handler.
        /// </summary>
        private void textBox_wifi_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar & 0xff) != e.KeyChar)
            {
                e.Handled = true;
                return;
            }

            if (char.IsControl(e.KeyChar))
            {
                return;
            }
            if (char.IsDigit(e.KeyChar))
            {
                return;
            }
            if (char.IsLetter(e.KeyChar))
            {
                return;
            }
            if (e.KeyChar == '_')
            {
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Cleans text that bypasses KeyPress, such as pasted text, keeping letters, digits and
        /// underscores. The caret moves back by the number of removed characters: pasting "a-b"
        /// with the caret ending at 3 gives "ab" with the caret at 2.
        /// </summary>
        private void textBox_wifi_ssid_TextChanged(object sender, EventArgs e)
        {
            string newStr = "";
            string strText = textBox_wifi_ssid.Text;
            int currIndex = textBox_wifi_ssid.SelectionStart;
            for (int i = 0; i < strText.Length; i++)
            {
                if (char.IsDigit(strText[i]))
                {
                    newStr += strText[i];
                    continue;
                }
                if (char.IsLetter(strText[i]))
                {
                    newStr += strText[i];
                    continue;
                }

                if (strText[i] == '_')
                {
                    newStr += strText[i];
                    continue;
                }
            }

            // Assigning Text raises this event again, which then finds nothing to remove, so the
            // loop ends there.
            if (strText.Length != newStr.Length)
            {
                textBox_wifi_ssid.Text = newStr;
                currIndex -= strText.Length - newStr.Length;
                // Clamped to 0 and to the new length in case removed characters lay after the
                // caret.
                if (currIndex < 0)
                {
                    currIndex = 0;
                }
                if (currIndex > newStr.Length)
                {
                    currIndex = newStr.Length;
                }
                textBox_wifi_ssid.SelectionStart = currIndex;
            }
        }

        /// <summary>
        /// Red text marks fewer than 8 characters, the minimum Button_OK_Click demands. The colour
        /// is computed from the unfiltered text and recomputed when the filtered text is assigned
        /// back.
        /// </summary>
        private void TextBox_wifi_password_TextChanged(object sender, EventArgs e)
        {
            if (textBox_wifi_password.Text.Length < 8)
            {
                if (textBox_wifi_password.ForeColor != Color.Red)
                {
                    textBox_wifi_password.ForeColor = Color.Red;
                }
            }
            else
            {
                if (textBox_wifi_password.ForeColor != Color.Black)
                {
                    textBox_wifi_password.ForeColor = Color.Black;
                }
            }
            // Same character filter and caret adjustment as textBox_wifi_ssid_TextChanged.
            string newStr = "";
            string strText = textBox_wifi_password.Text;
            int currIndex = textBox_wifi_password.SelectionStart;
            for (int i = 0; i < strText.Length; i++)
            {
                if (char.IsDigit(strText[i]))
                {
                    newStr += strText[i];
                    continue;
                }
                if (char.IsLetter(strText[i]))
                {
                    newStr += strText[i];
                    continue;
                }

                if (strText[i] == '_')
                {
                    newStr += strText[i];
                    continue;
                }
            }

            if (strText.Length != newStr.Length)
            {
                textBox_wifi_password.Text = newStr;
                currIndex -= strText.Length - newStr.Length;
                if (currIndex < 0)
                {
                    currIndex = 0;
                }
                if (currIndex > newStr.Length)
                {
                    currIndex = newStr.Length;
                }
                textBox_wifi_password.SelectionStart = currIndex;
            }
        }

        /// <summary>
        /// QRCodeStr is cleared so an earlier scan is not reused. On OK the scanned name and
        /// password replace the fields, and the ssid and password boxes pass them through their
        /// TextChanged filters.
        /// </summary>
        private void 扫码输入_Click(object sender, EventArgs e)
        {
            scanCodeInput.QRCodeStr = "";
            if (scanCodeInput.ShowDialog() == DialogResult.OK)
            {
                textBox_wifi_ssid.Text = scanCodeInput.WifiName;
                textBox_wifi_password.Text = scanCodeInput.WifiPassword;
                textBox_comfirmPassword.Text = scanCodeInput.WifiPassword;
            }
        }

        /// <summary>
        /// Same toggle as the eye icon, needed because the button's AutoCheck is off.
        /// </summary>
        private void 显示密码_Click(object sender, EventArgs e)
        {
            viewWifiPw = !viewWifiPw;
        }
    }
}

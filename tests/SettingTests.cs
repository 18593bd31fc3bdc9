/*
 * Runs the Setting dialog modally on a setting.conf built from a DVR_Setting in a test card
 * folder, acting inside it from its Shown event while a timer answers message boxes and the
 * scan-code window. The tests check the byte layout and CRC16 that GetSettingDatas writes, that a
 * saved file fills the dialog and OK writes it back byte for byte, and that a broken CRC leaves
 * the defaults. They also cover time zones found from minutes, the defaults Setting.ini gives, the
 * Wi-Fi checks that block saving, and how a scanned code fills the Wi-Fi fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// Setting: SYSTEM/setting.conf written by DVR_Setting and read back by the dialog, Setting.ini, Wi-Fi checks, Scan Code Input.
    /// </summary>
    public class SettingTests
    {
        /// <summary>
        /// Shows the dialog on a setting file as the Setting menu does, runs what a user does in it, then closes it.
        /// Message boxes (UserShowDialog, NWTextShowDlg) are answered by a timer and their texts kept in messages.
        /// </summary>
        private static void ShowSetting(Setting setting, string file, Action whileShown, List<string> messages, Action<ScanCodeInput> scan = null)
        {
            Exception error = null;
            // A Forms timer ticks on this thread while the dialog's message loop runs, so it can
            // reach windows the dialog opens modally.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // OpenForms is copied with ToArray first because closing a form removes it from
                // that collection during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray())
                {
                    if (f is UserShowDialog || f is NWTextShowDlg)
                    {
                        // Each message box's label_text is read before closing, so tests can
                        // compare its exact wording.
                        messages.Add(f.Controls.Find("label_text", true)[0].Text);
                        f.Close();
                    }
                    else if (f is ScanCodeInput && scan != null)
                    {
                        // The callback runs on every tick while the scan window stays visible, so
                        // it may be called more than once for the same window.
                        scan((ScanCodeInput)f);
                    }
                }
            };
            setting.Shown += (s, e) =>
            {
                try
                {
                    // A failing assert here would be thrown inside the dialog's event, so it is
                    // kept and rethrown once ShowDialog returns; the dialog is closed either way.
                    whileShown();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                setting.Close();
            };
            timer.Start();
            setting.ShowDialog(file);
            timer.Stop();
            if (error != null)
            {
                throw error;
            }
        }

        private static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private static byte[] Bytes64(string text)
        {
            byte[] bytes = new byte[64];
            // ASCII text zero-padded into one of the two 64-byte fields; text longer than 64 bytes
            // makes CopyTo throw.
            Encoding.ASCII.GetBytes(text).CopyTo(bytes, 0);
            return bytes;
        }

        /// <summary>Setting.ini's vehicle type "3=3; 30,60; 90": each ';' group in 16 bytes (UInt16 low first), 128 in all.</summary>
        private static List<byte> VehicleType3Params()
        {
            // Bytes 0 and 2 carry 30 and 60 as the first group's two UInt16 values, byte 16
            // carries the second group's 90, and the rest stays zero.
            var param = new byte[VehicleTypeParam.totalParamSize];
            param[0] = 30;
            param[2] = 60;
            param[16] = 90;
            return param.ToList();
        }

        private static DVR_Setting RecorderSetting()
        {
            // timeZoneMin −300 is five hours west, which the dialog shows as the UTC−05:00 zone.
            return new DVR_Setting
            {
                sysResution = 1, norTap = 0, otherTap = 1, parkOnOff = 1, userRecover = 1, eventRecover = 0, parkRecover = 1,
                beepVolume = 5, playVolume = 0, parkSensitvity = 4, eventSensitvity = 1,
                parkRecordTime = 2, parkRecordStart = 3, parkRecordEnd = 2, singleDvr = 1, language = 1,
                wifiBand = 0, timeZoneIndex = 21, timeZoneMin = -300,
                vehicleType = new VehicleTypeParam { carType = 3, param = VehicleType3Params() },
                ssid = Bytes64("MyCar_01"), password = Bytes64("abc12345")
            };
        }

        /// <summary>The card's SYSTEM/setting.conf holding datas.</summary>
        private static string WriteSettingFile(TestCard card, byte[] datas)
        {
            string file = Dcf_FilesInf.GetSettingFile(card.Root);
            // The folder is created first so that WriteAllBytes does not fail on a missing
            // directory.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, datas);
            return file;
        }

        [Fact]
        public void SavedFileFillsTheDialogAndOkWritesItAgainUnchanged()
        {
            using (var card = new TestCard())
            {
                byte[] saved = RecorderSetting().GetSettingDatas();
                string file = WriteSettingFile(card, saved);

                // the layout the recorder reads: area 0 (west) and 300 minutes low byte first, then the CRC16 low byte first
                Assert.Equal(24 + 64 + 64 + VehicleTypeParam.totalParamSize + 2, saved.Length);
                // 0x2C + 0x01 × 256 = 300.
                Assert.Equal(new byte[] { 0, 0x2c, 0x01, 3 }, saved.Skip(16).Take(4));
                // The CRC covers every byte except the last two, which hold it.
                ushort crc = DVR_Setting.GetCRC16(saved, 0, saved.Length - 2);
                Assert.Equal(new[] { (byte)crc, (byte)(crc >> 8) }, saved.Skip(saved.Length - 2));

                var messages = new List<string>();
                var setting = new Setting();
                ShowSetting(setting, file, () =>
                {
                    Assert.Equal(1, setting.sysRes);
                    Assert.Equal(-300, setting.timeZone);
                    Assert.Equal("(UTC-05:00) Eastern Time (US & Canada)", Find<ComboBox>(setting, "comboBox_timeZone").Text);
                    Assert.Equal(3, setting.vehicleType.carType);
                    Assert.Equal("MyCar_01", Find<TextBox>(setting, "textBox_wifi_ssid").Text);
                    Assert.Equal("abc12345", Find<TextBox>(setting, "textBox_comfirmPassword").Text);
                    // The file is deleted before OK so the test proves OK writes it anew rather
                    // than leaving the old one in place.
                    File.Delete(file);
                    Find<Button>(setting, "确认").PerformClick();
                }, messages);

                // Exactly one message, the save notice, and the rewritten bytes must equal the
                // original, so a read and a write lose nothing.
                Assert.Equal(new[] { "Save setting complete." }, messages);
                Assert.Equal(saved, File.ReadAllBytes(file));
            }
        }

        [Fact]
        public void FileWithBrokenCrcIsIgnored()
        {
            // CRC-16/MODBUS check value
            Assert.Equal(0x4B37, DVR_Setting.GetCRC16(Encoding.ASCII.GetBytes("x123456789"), 1, 9));

            using (var card = new TestCard())
            {
                byte[] datas = RecorderSetting().GetSettingDatas();
                // Changing the first byte without updating the CRC makes the check fail. The
                // dialog then keeps its defaults: sysRes 3, 540 minutes and an empty SSID.
                datas[0] = 2;
                string file = WriteSettingFile(card, datas);

                var setting = new Setting();
                ShowSetting(setting, file, () =>
                {
                    Assert.Equal(3, setting.sysRes);
                    Assert.Equal(540, setting.timeZone);
                    Assert.Equal("", Find<TextBox>(setting, "textBox_wifi_ssid").Text);
                }, new List<string>());
            }
        }

        [Theory]
        [InlineData(-570, "(UTC-09:30) Marquesas Islands")]
        [InlineData(345, "(UTC+05:45) Kathmandu")]
        public void TimeZoneOfAFileWithoutIndexComesFromMinutesAndArea(int minutes, string zone)
        {
            using (var card = new TestCard())
            {
                DVR_Setting d = RecorderSetting();
                // With index 0 the zone comes from the minutes and their area byte: −570 minutes
                // is UTC−09:30 and 345 is UTC+05:45.
                d.timeZoneIndex = 0;
                d.timeZoneMin = minutes;
                string file = WriteSettingFile(card, d.GetSettingDatas());

                var setting = new Setting();
                ShowSetting(setting, file, () =>
                {
                    Assert.Equal(zone, Find<ComboBox>(setting, "comboBox_timeZone").Text);
                }, new List<string>());
            }
        }

        [Fact]
        public void SettingIniGivesTimeZonesAndVehicleTypesPadded()
        {
            var setting = new Setting();
            var zones = Find<ComboBox>(setting, "comboBox_timeZone");
            // With no file loaded, the dialog shows Setting.ini's starred defaults: entry 107 of
            // 134 at 540 minutes (UTC+09:00), and vehicle type 8.
            Assert.Equal(134, zones.Items.Count);
            Assert.Equal(107, zones.SelectedIndex);
            Assert.Equal("(UTC+09:00) Osaka, Sapporo, Tokyo*", zones.Text);
            Assert.Equal(540, setting.timeZone);

            var vehicles = Find<ComboBox>(setting, "comboBox_vehicleType");
            Assert.Equal("8*", vehicles.Text);
            // Selecting 3 loads that type's parameters from the ini, which must equal the bytes
            // VehicleType3Params builds.
            vehicles.SelectedItem = "3";
            Assert.Equal(3, setting.vehicleType.carType);
            Assert.Equal(VehicleType3Params(), setting.vehicleType.param);
        }

        [Theory]
        [InlineData("", "abc12345", "abc12345", "Please enter the network name.")]
        [InlineData("MyCar", "ab-c!123", "ab-c!123", "The passwords cannot be less than 8 characters.")] // "abc123" once '-' and '!' are removed
        [InlineData("MyCar", "abc12345", "abc12399", "The passwords are not same, please enter it again.")]
        public void WifiChecksShowTheirMessageAndWriteNothing(string name, string password, string confirm, string message)
        {
            using (var card = new TestCard())
            {
                string file = Dcf_FilesInf.GetSettingFile(card.Root);
                var messages = new List<string>();
                var setting = new Setting();
                ShowSetting(setting, file, () =>
                {
                    Find<TextBox>(setting, "textBox_wifi_ssid").Text = name;
                    Find<TextBox>(setting, "textBox_wifi_password").Text = password;
                    Find<TextBox>(setting, "textBox_comfirmPassword").Text = confirm;
                    Find<Button>(setting, "确认").PerformClick();
                }, messages);

                // Each bad input gives exactly its one message, and no file is created because the
                // check stops the save.
                Assert.Equal(new[] { message }, messages);
                Assert.False(File.Exists(file));
            }
        }

        [Theory]
        [InlineData("ABCDEFGH12345678", "ABCDEFGH", "12345678")]
        [InlineData("MyCar", "MyCar", "")]
        public void ScanCodeInputFillsWifiNameAndPassword(string code, string name, string password)
        {
            var setting = new Setting();
            setting.VersionSet(VersionType.装车专用版本);
            ShowSetting(setting, "", () =>
            {
                // Clicking 扫码输入 opens the scan window modally; the scan callback fills it on a
                // timer tick, and the asserts below run once it has closed.
                Find<Button>(setting, "扫码输入").PerformClick();
                Assert.Equal(name, Find<TextBox>(setting, "textBox_wifi_ssid").Text);
                Assert.Equal(password, Find<TextBox>(setting, "textBox_wifi_password").Text);
                Assert.Equal(password, Find<TextBox>(setting, "textBox_comfirmPassword").Text);
            }, new List<string>(), scan =>
            {
                // a scanner types the code: 16 characters are taken at once, a shorter code with Manual Input
                if (scan.QRCodeStr == code)
                {
                    scan.Close(); // not taken
                    return;
                }
                // On the first tick the code is typed in. A 16-character code is split into an
                // 8-character name and an 8-character password, while a shorter one goes wholly to
                // the name with an empty password.
                scan.QRCodeStr = code;
                if (code.Length < 16)
                {
                    Find<Button>(scan, "button_OK").PerformClick();
                }
            });
        }
    }
}

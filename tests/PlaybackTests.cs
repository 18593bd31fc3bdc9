/*
 * Drives Form1's playback code on a Form1 built without its constructor, whose fields are filled
 * by reflection with fresh labels, text boxes, a progress bar, a volume control and a video
 * control. The tests cover the time text format, and how ShowPlayTimeAndBar picks the GPS sample
 * for a playback time and fills or clears the read-outs. They also cover the curve background
 * size, volume storing and clamping through the internal Settings class, and when the designer
 * writes DC_Button.ImageMode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Vlc.DotNet.Forms;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// Playing a recording: the time label, the seek bar, the GPS read-outs that follow the playback time, the volume.
    /// Form1 exists only behind its licence check: an object of it with the controls these parts use.
    /// </summary>
    public class PlaybackTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The constructor never ran, so any field the called code reads other than the ones set
        /// here stays null.
        /// </summary>
        private static Form1 MainWindow(VlcControl vlc)
        {
            var form1 = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
            GC.SuppressFinalize(form1);
            Set(form1, "vlcControl_play", vlc);
            foreach (string name in new[] { "label_timeEnd", "label_playTime", "label_fullScreenPlayTime", "label_mapLocation" })
            {
                Set(form1, name, new Label());
            }
            foreach (string name in new[] { "textBox_speed", "textBox_acc_x", "textBox_acc_y", "textBox_acc_z" })
            {
                Set(form1, name, new TextBox());
            }
            Set(form1, "dC_ProgressBar1", new DC_ProgressBar());
            Set(form1, "panel_vol", new DC_VolCtrl());
            Set(form1, "map_appInvalid", true);
            return form1;
        }

        /// <summary>The video control as the designer's EndInit leaves it (no media).</summary>
        private static VlcControl NewVlc()
        {
            var vlc = new VlcControl { VlcLibDirectory = new DirectoryInfo(Path.GetTempPath()) };
            vlc.EndInit();
            return vlc;
        }

        private static void Set(Form1 form1, string field, object value)
        {
            typeof(Form1).GetField(field, Any).SetValue(form1, value);
        }

        private static T Get<T>(Form1 form1, string field)
        {
            return (T)typeof(Form1).GetField(field, Any).GetValue(form1);
        }

        /// <summary>
        /// Invoke wraps an exception thrown by the called method in a TargetInvocationException.
        /// </summary>
        private static void Call(Form1 form1, string method, params object[] args)
        {
            typeof(Form1).GetMethod(method, Any).Invoke(form1, args);
        }

        [Fact]
        public void TimeLabelsShowWholeSecondsTheLengthRoundedUpAndSnapshotNamesHaveNoSeparator()
        {
            var form1 = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
            GC.SuppressFinalize(form1);
            // 3661999 ms is 1 h 1 min 1.999 s, and with false the fraction is dropped; with true,
            // 5913 ms rounds up to 6 s while 0 stays 0. An empty separator turns 125400 ms (2 min
            // 5.4 s) into 000205.
            Assert.Equal("01:01:01", form1.GetVedioTime(3661999, ":", false));
            Assert.Equal("00:00:06", form1.GetVedioTime(5913, ":", true));
            Assert.Equal("00:00:00", form1.GetVedioTime(0, ":", true));
            Assert.Equal("000205", form1.GetVedioTime(125400, "", false));
        }

        [Fact]
        public void ReadOutsBarAndTimeFollowThePlaybackTimeOneGpsSampleEvery250ms()
        {
            using (var card = new TestCard())
            using (var vlc = NewVlc())
            {
                // 6 s, speed 10 km/h per sample, sample 20 invalid
                var points = Enumerable.Range(0, 24).Select(i => TestCard.Point(35.65f + i * 0.001f, 139.74f + i * 0.001f, i != 20, (ushort)(10 * i))).ToArray();
                card.AddGps("NORMAL", "20240501100000_Front.mp4", points);
                var mi = new MediaInfor { dvrFile = new DVR_File(card.AddFile("NORMAL", "20240501100000_Front.mp4"), MediaType.Normal) };
                mi.IsNoGpsFile = !mi.dvrFile.GPS_FileValid;
                mi.dvrFile.LoadGpsData(true);
                Form1 form1 = MainWindow(vlc);
                Set(form1, "curPlayMediaInf", mi);

                // what TimeChanged shows at 3.4 s of 6 s: sample 13
                Call(form1, "ShowPlayTimeAndBar", 6000L, 3400L);
                // 3400 / 250 = 13.6 selects sample 13: speed 10 × 13 = 130, longitude 139.74 +
                // 0.013 = 139.753, latitude 35.65 + 0.013 = 35.663. The bar's 566 equals 1000 ×
                // 3400 / 6000 with the fraction dropped.
                Assert.Equal("00:00:03 / 00:00:06", Get<Label>(form1, "label_playTime").Text);
                Assert.Equal(566, Get<DC_ProgressBar>(form1, "dC_ProgressBar1").Value);
                Assert.Equal("130", Get<TextBox>(form1, "textBox_speed").Text);
                Assert.Equal("0.50000", Get<TextBox>(form1, "textBox_acc_x").Text);
                Assert.Equal("-0.25000", Get<TextBox>(form1, "textBox_acc_y").Text);
                Assert.Equal("1.00000", Get<TextBox>(form1, "textBox_acc_z").Text);
                // The location label's captions come from GuiCfg's item table, so the expected
                // text is built from the same entries.
                string lon = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.经度], lat = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.纬度];
                Assert.Equal(lon + " 139.753  " + lat + " 35.663", Get<Label>(form1, "label_mapLocation").Text);

                // 5.0 s falls on the invalid sample: the read-outs are cleared
                Call(form1, "ShowPlayTimeAndBar", 6000L, 5000L);
                Assert.Equal("", Get<TextBox>(form1, "textBox_speed").Text);
                Assert.Equal(lon + " ---  " + lat + " ---", Get<Label>(form1, "label_mapLocation").Text);
            }
        }

        [Fact]
        public void CurveBackgroundIsAsLargeAsTheCurveBox()
        {
            var form1 = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
            GC.SuppressFinalize(form1);
            // the designer's sizes: the curve box inside the taller curve panel
            var curve = new PictureBox { Size = new Size(652, 120) };
            Set(form1, "panel_spdAccCrv", curve);
            Set(form1, "panel_accCurve", new DC_Controls.PanelNF { Size = new Size(718, 170) });
            Set(form1, "panel_main", new DC_Controls.PanelNF());
            // drawPosList is built from the field's own type, so the test needs no name for that
            // type.
            Set(form1, "drawPosList", Activator.CreateInstance(typeof(Form1).GetField("drawPosList", Any).FieldType));

            // The background must match the 652×120 curve box, not the 718×170 panel around it.
            Call(form1, "DrawSpdAccInit", true);
            Assert.Equal(curve.Size, curve.BackgroundImage.Size);
        }

        /// <summary>Properties.Settings.Default.LastVol (Settings is internal).</summary>
        private static int LastVol
        {
            // Default is a static property, hence GetValue(null); LastVol is then read from or
            // written to that instance.
            get { return (int)Settings.GetProperty("LastVol").GetValue(Settings.GetProperty("Default").GetValue(null)); }
            set { Settings.GetProperty("LastVol").SetValue(Settings.GetProperty("Default").GetValue(null), value); }
        }

        private static readonly Type Settings = typeof(Form1).Assembly.GetType("VDR_Player.Properties.Settings");

        [Fact]
        public void AUserVolumeChangeIsKeptAndAStoredVolumeIsTakenWithin0To100()
        {
            // The stored volume is kept and restored in finally, so this test leaves
            // Settings.Default as it found it.
            int saved = LastVol;
            try
            {
                using (var vlc = NewVlc())
                {
                    Form1 form1 = MainWindow(vlc);
                    var panel_vol = Get<DC_VolCtrl>(form1, "panel_vol");

                    Call(form1, "dC_VolCtrl1_VolumeChanged", 75);
                    Assert.Equal(75, LastVol);
                    Assert.Equal(75, panel_vol.VolPercent);

                    // A stored 150 is outside 0–100, so CtrlVolume_Init clamps it to 100, writes
                    // the clamped value back and shows it on the panel.
                    LastVol = 150;
                    Call(form1, "CtrlVolume_Init");
                    Assert.Equal(100, LastVol);
                    Assert.Equal(100, panel_vol.VolPercent);
                }
            }
            finally
            {
                LastVol = saved;
            }
        }

        [Fact]
        public void ButtonImageModeIsWrittenByTheDesignerOnlyWhenItDiffersFromANewButtons()
        {
            PropertyDescriptor imageMode = TypeDescriptor.GetProperties(typeof(DC_Button))["ImageMode"];
            using (var button = new DC_Button())
            {
                // A new button's ImageMode is still its default, so it is not written; after
                // Stretch it differs and is.
                Assert.False(imageMode.ShouldSerializeValue(button));
                button.ImageMode = ImageLayout.Stretch;
                Assert.True(imageMode.ShouldSerializeValue(button));
            }
        }
    }
}

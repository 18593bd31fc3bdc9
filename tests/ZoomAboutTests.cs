/*
 * Tests the zoom dialog's effect on the main window's video control, that a bad snapshot image
 * leaves no open file handle, and the About dialog's labels. Form1 is built without its
 * constructor and given only the fields SetUserZoom touches. It is then published through the
 * static Program.form1 so UserZoom can reach it. Each test restores in finally any static it
 * changes, so later tests start clean.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Vlc.DotNet.Forms;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// Zoom (UserZoom dialog -> Form1.SetUserZoom) and Help > Version Information (About).
    /// </summary>
    public class ZoomAboutTests
    {
        /// <summary>
        /// Lets GetField and GetMethod find private and protected instance members.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Form1 exists only behind its licence check: an object of it with only what SetUserZoom uses,
        /// the video control inside panel_vlcPlay as the designer places it.
        /// </summary>
        private static Form1 MainWindowWith(VlcControl vlc)
        {
            // Skips Form1's constructor, so every field starts null or zero until it is set below.
            var form1 = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
            // Keeps the finalizer from running on an object whose constructor never ran.
            GC.SuppressFinalize(form1);
            typeof(Form1).GetField("vlcControl_play", Any).SetValue(form1, vlc);
            typeof(Form1).GetField("panel_playBkg", Any).SetValue(form1, new DC_Controls.PanelNF());
            typeof(Form1).GetField("userZoomPicBox", Any).SetValue(form1, new PictureBox());
            typeof(Form1).GetField("dcButtonZoomGroup", Any).SetValue(form1, new System.Collections.Generic.List<DC_Button>());
            return form1;
        }

        /// <summary>Program.form1 (Program is internal), through which UserZoom reaches the main window.</summary>
        private static void SetProgramForm1(Form1 form1)
        {
            typeof(Form1).Assembly.GetType("VDR_Player.Program").GetField("form1").SetValue(null, form1);
        }

        [Fact]
        public void ZoomShowsTheChosenQuarterAndX1TheWholeFrame()
        {
            // With a 900x506 panel, x2 doubles the control to 1800x1012. Moving the view to the
            // bottom right shifts it by about one panel size, -900 and -506, with two pixels of
            // slack for rounding.
            var panel_vlcPlay = new Panel { Size = new Size(900, 506) };
            var vlc = new VlcControl { Size = panel_vlcPlay.Size };
            panel_vlcPlay.Controls.Add(vlc);
            Form1 form1 = MainWindowWith(vlc);
            SetProgramForm1(form1);
            try
            {
                var dlg = new UserZoom();
                dlg.VideoSize = panel_vlcPlay.Size;
                dlg.ZoomReset();
                var mag = (ComboBox)dlg.Controls.Find("comboBox_zoomMag", true)[0];
                var preview = (PictureBox)dlg.Controls.Find("pictureBox_preview", true)[0];

                // x2, then a click at the preview's bottom right corner moves the rectangle there
                mag.SelectedIndex = 1;
                // Choosing a magnification switches the main window to the user zoom type.
                Assert.Equal(Form1.ZoomType.User, form1.curZoomType);
                // OnMouseDown is protected, so it is called through reflection to simulate the
                // click.
                typeof(Control).GetMethod("OnMouseDown", Any).Invoke(preview,
                    new object[] { new MouseEventArgs(MouseButtons.Left, 1, preview.Width - 1, preview.Height - 1, 0) });
                Assert.Equal(new Size(1800, 1012), vlc.Size);
                Assert.InRange(vlc.Left, -902, -898);
                Assert.InRange(vlc.Top, -508, -504);

                // Index 0 is x1, which must put the control back over the whole panel.
                mag.SelectedIndex = 0;
                Assert.Equal(new Rectangle(0, 0, 900, 506), vlc.Bounds);
            }
            finally
            {
                // Clears the static so other tests don't reach this half-built form.
                SetProgramForm1(null);
            }
        }

        [Fact]
        public void BrokenZoomSnapshotIsLeftClosed()
        {
            string snapshot = Path.GetTempFileName();
            try
            {
                // Sixteen zero bytes are not a valid image, so GetImage must throw.
                File.WriteAllBytes(snapshot, new byte[16]);
                Assert.ThrowsAny<ArgumentException>(() => Form1.GetImage(snapshot));
                // FileShare.None succeeds only when no other handle is open, so this throws if
                // GetImage left the file open.
                File.Open(snapshot, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
            finally
            {
                File.Delete(snapshot);
            }
        }

        [Fact]
        public void AboutShowsVersionWithProOnlyForTheProVersionAndBuildDate()
        {
            // verType is static, so it is restored in finally for other tests.
            VersionType saved = LicInfor.verType;
            try
            {
                LicInfor.verType = VersionType.装车专用版本;
                using (var about = new About())
                {
                    Assert.Equal("Version: 1.0.1", about.Controls.Find("label_version", true)[0].Text);
                    // The build date label shows GuiCfg.SwBuildDate unchanged.
                    Assert.Equal(GuiCfg.SwBuildDate, about.Controls.Find("label_buildDate", true)[0].Text);
                }
                // This version type adds " Pro" to the version label.
                LicInfor.verType = VersionType.专业版本;
                using (var about = new About())
                {
                    Assert.Equal("Version: 1.0.1 Pro", about.Controls.Find("label_version", true)[0].Text);
                }
            }
            finally
            {
                LicInfor.verType = saved;
            }
        }
    }
}

/*
 * Holds shared paths, small helper types and delegate signatures for the main form, plus helpers
 * that sit beside it. The map click handlers turn a clicked id into a long and, when the form's
 * id-to-media dictionary has that id, pass the media entry to the form's double-click handler. A
 * thumbnail comes from one of two sources. The first walks the box headers in the first 2000 bytes
 * of a video file, looks for an "amba" box and decodes its planar YUV 4:2:2 data into a Bitmap.
 * The second runs ffmpeg, which writes one scaled frame to a temp file that is then loaded and
 * deleted. GetThumbnailUseMp4AmbaFirst chooses which source is tried first.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VDR_Player {
    public partial class Form1 : Form, IMessageFilter {
        /// <summary>
        /// Ends with a directory separator, so names can be appended to it by plain concatenation.
        /// </summary>
        public static readonly string appTempFolder = Path.Combine(Path.GetTempPath(), "DVR_Viewer_for_App") + Path.DirectorySeparatorChar;
        /// <summary>
        /// ffmpeg is expected in an "ffmpeg" subfolder next to the executable, and
        /// GetThumbnailByFFmpeg starts it from here.
        /// </summary>
        public static readonly string ffmpegExePath = Path.Combine(Application.StartupPath, "ffmpeg", "ffmpeg.exe");
        public static readonly string thumbnailFolder = Path.Combine(appTempFolder, "Thumbnails") + Path.DirectorySeparatorChar;
        /// <summary>
        /// One fixed output file shared by every ffmpeg thumbnail run. GetThumbnailByFFmpeg deletes
        /// it before and after each run.
        /// </summary>
        public static readonly string thumbnailTempFile = thumbnailFolder + "ThumbnailSnap.png";

        private class VideoFileInf {
            public string fileName;

            public VideoFileInf(string fileName) {
                this.fileName = fileName;
            }
        }

        public static StartPage dlgStartPage = new StartPage();
        private static bool isFullScreen = false;

        private class DrawPos {
            public int x1;
            public int y1;
            public int x2;
            public int y2;
            public DrawPos(int x1, int y1, int x2, int y2) {
                this.x1 = x1;
                this.y1 = y1;
                this.x2 = x2;
                this.y2 = y2;
            }
        }

        private struct PlayWinSize {
            public int Top;
            public int Left;
            public int Width;
            public int Height;
        }

        /// <summary>
        /// GetThumbnailByFFmpeg divides both defaults by 10, so thumbnails come out at 192x108.
        /// </summary>
        public static readonly int media_defaultWidth = 1920;
        public static readonly int media_defaultHeight = 1080;

        public enum UnModDlgState {
            None = 0,
            DeleteDlg,
            LockCtrlDlg
        }

        public enum ZoomType {
            None = 0,
            TopLeft,
            BottomLeft,
            TopRight,
            BottomRight,
            User
        }

        #region delegate define
        private delegate void delg_void();
        public delegate void delg_event(object sender, EventArgs e);
        private delegate void delg_loadFolder(string folderPath);
        private delegate void delg_clearSelectBox();
        private delegate void delg_addControl(Control parent, Control ctrl);
        private delegate void delg_addControls(Control parent, Control[] ctrlArray);
        private delegate void delg_setControlSize(Control ctrl, Size size);
        private delegate void delg_setControlLocation(Control ctrl, Point loc);
        private delegate void delg_setVSCrollBarMaxValue(VScrollBar vsb, int maxValue);
        private delegate void delg_SetPlayState(string str);
        private delegate void delg_SetProgressBar(bool enable);
        private delegate void delg_PlayMedia(string fileName);
        private delegate void delg_StopMediaPlay();
        private delegate void delg_voidLong(long length_ms);
        private delegate void delg_SetMediaThumbmail(MediaInfor mdInf);
        private delegate void dlgt_showPlayPos(long length, long time);
        #endregion
    }

    public class MapDepartureClick {
        /// <summary>
        /// Only invokes the given delegate with traceId and returns whatever it returns.
        /// </summary>
        public string Process(string traceId, MapView.ProcessDelegate process) {
            return process(traceId);
        }

        /// <summary>
        /// Convert.ToInt64 throws on a string that is not a number or is out of range, and that
        /// exception is ignored. A null string converts to 0. In every case the incoming traceId is
        /// returned unchanged.
        /// </summary>
        public string OnMapDepartureClick(string traceId) {
            try {
                long mediaId = Convert.ToInt64(traceId);
                // Checking the key first keeps an id with no media entry from throwing. Such ids
                // are simply ignored.
                if (Program.form1.mapIdMediaInfDic.ContainsKey(mediaId)) {
                    Program.form1.BK_MediaDoubleClick(Program.form1.mapIdMediaInfDic[mediaId], null);
                }
            } catch (Exception ex) {
            }
            return traceId;
        }
    }

    public class MapEventClick {
        public Hashtable Process(Hashtable eventParams, MapView.ProcessEventDelegate process) {
            return process(eventParams);
        }

        /// <summary>
        /// A Hashtable returns null for a missing "eventId" key, and Convert.ToInt64 turns null
        /// into 0. A value that is not a number throws and is ignored, and the same table is
        /// returned.
        /// </summary>
        public Hashtable OnMapEventClick(Hashtable eventParams) {
            try {
                long mediaId = Convert.ToInt64(eventParams["eventId"]);
                if (Program.form1.mapIdMediaInfDic.ContainsKey(mediaId)) {
                    Program.form1.BK_MediaDoubleClick(Program.form1.mapIdMediaInfDic[mediaId], null);
                }
            } catch (Exception ex) {
            }
            return eventParams;
        }
    }

    public class GetThumbnails {
        /// <summary>
        /// With the default of false, GetThumbnail uses ffmpeg only.
        /// </summary>
        public static bool GetThumbnailUseMp4AmbaFirst = false;

        /// <summary>
        /// Each box header is a 4-byte big-endian size followed by a 4-byte type. pos holds the
        /// absolute offset of the current box. Files of 2000 bytes or less are not scanned, and the
        /// scan stops once the stream position passes 2000. A short read near the end of the file
        /// throws on indexing, so the inner catch closes the reader and null is returned.
        /// </summary>
        public static Image DirectGetThumbnail(string video) {
            try {
                Image img = null;
                BinaryReader br = new BinaryReader(new FileStream(video, FileMode.Open, FileAccess.Read));
                try {
                    if (br.BaseStream.Length > 2000) {
                        long pos = 0;
                        while (br.BaseStream.Position < 2000 && br.BaseStream.Position < br.BaseStream.Length) {
                            byte[] r = br.ReadBytes(4);
                            // Big-endian: the bytes 00 00 00 18 give 24.
                            int size = (r[0] << 24) + (r[1] << 16) + (r[2] << 8) + r[3];

                            // This rejects sizes below a bare header. Without it, a size of 0 with
                            // pos += size would re-read the same box forever.
                            if (size < 12) {
                                br.Close();
                                return null;
                            }

                            byte[] r1 = br.ReadBytes(4);
                            if (r1 == null || r1.Length != 4) {
                                br.Close();
                                return null;
                            }
                            string name = "" + (char)r1[0] + (char)r1[1] + (char)r1[2] + (char)r1[3];

                            // The payload holds width, height and data length as little-endian
                            // 32-bit values, followed by the raw image bytes.
                            if (name == "amba") {
                                byte[] r2 = br.ReadBytes(4);
                                // Little-endian, unlike the box size: the bytes 80 07 00 00 give
                                // 1920.
                                int width = (r2[3] << 24) + (r2[2] << 16) + (r2[1] << 8) + r2[0];
                                byte[] r3 = br.ReadBytes(4);
                                int height = (r3[3] << 24) + (r3[2] << 16) + (r3[1] << 8) + r3[0];
                                byte[] r4 = br.ReadBytes(4);
                                int imgDataSize = (r4[3] << 24) + (r4[2] << 16) + (r4[1] << 8) + r4[0];
                                size -= 20;

                                // The claimed length is checked against the bytes left in the file
                                // before anything is read, so a corrupt length ends the scan
                                // instead of reading past the end.
                                if (imgDataSize < 0 || imgDataSize > br.BaseStream.Length - br.BaseStream.Position) {
                                    break;
                                }

                                byte[] imgData = br.ReadBytes(imgDataSize);
                                if (imgData == null || imgData.Length != imgDataSize) {
                                    break;
                                }

                                try {
                                    img = YUV2RGB.GetYUV422Img(imgData, width, height);
                                    break;
                                } catch (Exception ex) {
                                    img = null;
                                    break;
                                }
                            } else if ("moov" == name || "udta" == name || "moof" == name) {
                                pos += 8;
                            } else {
                                pos += size;
                            }
                            // The header read has already advanced the stream by 8 bytes, so this
                            // seek sets the next header position explicitly.
                            br.BaseStream.Position = pos;
                        }
                    }
                    // Closing the reader also closes the FileStream it wraps.
                    br.Close();
                    return img;
                } catch {
                    br.Close();
                }
            } catch {
            }
            return null;
        }

        /// <summary>
        /// When the direct read is enabled but finds nothing, ffmpeg is used as a fallback.
        /// </summary>
        public static Image GetThumbnail(string video, string thumbnailTempFile) {
            Image image = null;
            if (GetThumbnailUseMp4AmbaFirst) {
                image = DirectGetThumbnail(video);
                if (image == null) {
                    image = GetThumbnailByFFmpeg(video, thumbnailTempFile);
                }
            } else {
                image = GetThumbnailByFFmpeg(video, thumbnailTempFile);
            }
            return image;
        }

        public static Image GetThumbnailByFFmpeg(string video, string thumbnailTempFile) {
            // Gives "192x108 "; the trailing space separates the size from the output path in the
            // argument string.
            string thumbnailSize = String.Format("{0}x{1} ", Form1.media_defaultWidth / 10, Form1.media_defaultHeight / 10);
            // Asks ffmpeg for a single MJPEG frame with no audio, in raw output format at
            // thumbnail size, with the input offset by -1 second.
            string arguments = " -itsoffset -1  -i \"" + video + "\" " + "-vcodec mjpeg -vframes 1 -an -f rawvideo  -s " + thumbnailSize + "\"" + thumbnailTempFile + "\"";
            // An image left from an earlier run is removed, so a failed run cannot return a stale
            // picture.
            if (File.Exists(thumbnailTempFile)) {
                File.Delete(thumbnailTempFile);
            }
            ProcessStartInfo startInfo = new ProcessStartInfo() {
                WindowStyle = ProcessWindowStyle.Hidden,
                FileName = Form1.ffmpegExePath,
                Arguments = arguments
            };
            using (Process process = new Process() { StartInfo = startInfo }) {
                process.Start();
                // Waits at most 5 seconds. After a kill, the second wait makes sure the process
                // has ended before its output file is read.
                if (!process.WaitForExit(5000)) {
                    process.Kill();
                    process.WaitForExit();
                }
            }

            // If ffmpeg wrote nothing, LoadImage returns null.
            Image image = LoadImage(thumbnailTempFile);
            if (File.Exists(thumbnailTempFile)) {
                File.Delete(thumbnailTempFile);
            }
            return image;
        }

        /// <summary>
        /// The decoded image is copied into a new Bitmap so the stream can be closed and the file
        /// deleted afterwards. An empty file gives null, and so does any error.
        /// </summary>
        public static Image LoadImage(string file) {
            Image img = null;
            try {
                if (File.Exists(file)) {
                    using (Stream stream = File.Open(file, FileMode.Open, FileAccess.Read)) {
                        if (stream.Length > 0) {
                            using (Image streamImg = Image.FromStream(stream)) {
                                img = new Bitmap(streamImg);
                            }
                        }
                    }
                    return img;
                }
            } catch {
            }
            return null;
        }
    }

    public class YUV2RGB {
        private class RGB {
            public int R;
            public int G;
            public int B;
        }

        /// <summary>
        /// datas holds three ints per pixel, R then G then B, row by row, so it needs at least
        /// 3*width*height entries. C# evaluates the arguments left to right, which gives the
        /// index++ order R, G, B. Color.FromArgb throws for values outside 0 to 255.
        /// </summary>
        public static Bitmap GetRGBImage(int[] datas, int width, int height) {
            if (width <= 0 || height <= 0) {
                return null;
            }
            Bitmap img = new Bitmap(width, height);
            int index = 0;
            for (int i = 0; i < height; i++) {
                for (int j = 0; j < width; j++) {
                    img.SetPixel(j, i, Color.FromArgb(datas[index++], datas[index++], datas[index++]));
                }
            }
            return img;
        }

        /// <summary>
        /// U and V are centred by subtracting 128, and each channel is then clamped to 0 to 255.
        /// Y=100 with U=V=128 gives grey (100,100,100). Y=100 with V=200 gives R=100+1.4075*72≈201.
        /// </summary>
        private static RGB CvtYUV2RGB(byte Y, byte U, byte V) {
            RGB rgb = new RGB();
            rgb.R = (int)((Y & 0xff) + 1.4075 * ((V & 0xff) - 128));
            rgb.G = (int)((Y & 0xff) - 0.3455 * ((U & 0xff) - 128) - 0.7169 * ((V & 0xff) - 128));
            rgb.B = (int)((Y & 0xff) + 1.779 * ((U & 0xff) - 128));
            rgb.R = rgb.R < 0 ? 0 : rgb.R > 255 ? 255 : rgb.R;
            rgb.G = rgb.G < 0 ? 0 : rgb.G > 255 ? 255 : rgb.G;
            rgb.B = rgb.B < 0 ? 0 : rgb.B > 255 ? 255 : rgb.B;
            return rgb;
        }

        /// <summary>
        /// The layout is a Y plane of width*height bytes, then a U plane and a V plane of wh/2
        /// bytes each, 2*wh bytes in all. Each chroma row has width/2 bytes, and pixel n uses entry
        /// n/2, so two neighbouring pixels share one U and one V. For example, with width 4 and
        /// height 2, U starts at 8 and V at 12. Pixel (row 1, column 3) reads Y at 7, U at 11 and V
        /// at 15.
        /// </summary>
        public static Bitmap GetYUV422Img(byte[] yuvDatas, int width, int height) {
            int wh = width * height;
            int uOffset = wh;
            int vOffset = wh / 2 + wh;
            if (width <= 0 || height <= 0) {
                return null;
            }
            // The 2L multiplication keeps the size check from overflowing int for large
            // dimensions.
            if (yuvDatas == null || 2L * width * height > yuvDatas.Length) {
                return null;
            }
            try {
                Bitmap img = new Bitmap(width, height);
                for (int m = 0; m < height; m++) {
                    int h1 = m * width;
                    int h2 = m * width / 2;
                    int pU = uOffset + h2;
                    int pV = vOffset + h2;

                    for (int n = 0; n < width; n++) {
                        int k1 = h1 + n;
                        int k2 = pU + n / 2;
                        int k3 = pV + n / 2;
                        RGB rgb = CvtYUV2RGB(yuvDatas[k1], yuvDatas[k2], yuvDatas[k3]);
                        img.SetPixel(n, m, Color.FromArgb(rgb.R, rgb.G, rgb.B));
                    }
                }
                return img;
            } catch {
                return null;
            }
        }
    }
}

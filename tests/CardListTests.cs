using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// File > Folder Select: the card's recordings as Dcf_FilesInf and DVR_File read them for Form1's list
    /// (Bk_LoadFolder sorts them by type and camera, the loaders fill the thumbnails with UpdateThumbmail).
    /// </summary>
    public class CardListTests
    {
        #region mp4 boxes as GetThumbnails.DirectGetThumbnail reads them

        /// <summary>
        /// Size covers the whole box, header included, written big-endian as mp4 box sizes are.
        /// Bytes after the 4-character name stay zero.
        /// </summary>
        private static byte[] Box(string name, int size)
        {
            var box = new byte[size];
            box[0] = (byte)(size >> 24); box[1] = (byte)(size >> 16); box[2] = (byte)(size >> 8); box[3] = (byte)size;
            for (int i = 0; i < 4; i++) box[4 + i] = (byte)name[i];
            return box;
        }

        /// <summary>An amba box: little-endian width, height and data size, then the YUV422 image.</summary>
        private static byte[] Amba(int width, int height, byte[] yuv, int dataSize)
        {
            // 20 bytes come before the image: the 8-byte box header, then width, height and data
            // size as 4-byte ints.
            byte[] box = Box("amba", 20 + yuv.Length);
            BitConverter.GetBytes(width).CopyTo(box, 8);
            BitConverter.GetBytes(height).CopyTo(box, 12);
            // The declared data size is passed apart from the image, so a box can claim more or
            // less data than it holds.
            BitConverter.GetBytes(dataSize).CopyTo(box, 16);
            yuv.CopyTo(box, 20);
            return box;
        }

        /// <summary>2x2 YUV422 planes (Y, then U and V of half width): a red row over a blue row.</summary>
        private static readonly byte[] RedOverBlue = { 76, 76, 29, 29, 84, 255, 255, 107 };

        private static byte[] Mp4(int length, params byte[][] boxes)
        {
            var bytes = boxes.SelectMany(b => b).ToList();
            // Pads with zeros up to length. A length below the boxes' total gives a negative array
            // size and throws.
            bytes.AddRange(new byte[length - bytes.Count]);
            return bytes.ToArray();
        }

        /// <summary>ftyp, then moov holding a free box and the amba box, as a recorder writes them.</summary>
        private static byte[] AmbaMp4(int length = 2100)
        {
            byte[] amba = Amba(2, 2, RedOverBlue, RedOverBlue.Length);
            // Only moov's 8-byte header is taken, so free and amba follow it as plain bytes inside
            // its declared size. With a 28-byte amba box, moov is 8 + 16 + 28 = 52, the boxes take
            // 68 bytes, and the rest of the 2100 is zero.
            return Mp4(length, Box("ftyp", 16), Box("moov", 8 + 16 + amba.Length).Take(8).ToArray(), Box("free", 16), amba);
        }

        private static Image Thumbnail(byte[] mp4)
        {
            string path = Path.GetTempFileName();
            // The finally deletes the temporary file even when reading it throws.
            try
            {
                File.WriteAllBytes(path, mp4);
                return GetThumbnails.DirectGetThumbnail(path);
            }
            finally
            {
                File.Delete(path);
            }
        }

        #endregion

        [Fact]
        public void CardIsListedByTypeAndCameraInTimeOrderWithGpsAndThumbnails()
        {
            using (var card = new TestCard())
            {
                // Only this recording gets real mp4 content, so it is the one whose amba thumbnail
                // is checked.
                File.WriteAllBytes(card.AddFile("NORMAL", "20240501103000_Front.mp4"), AmbaMp4());
                card.AddFile("NORMAL", "20240501100000_Front.mp4");
                card.AddFile("NORMAL", "20240501101500_Rear.mp4");
                // A non-recording in a card folder is not listed, so NORMAL keeps three entries.
                card.AddFile("NORMAL", "notes.txt");
                card.AddFile("EVENT", "20240430235900_Front.mp4");
                // OTHER gives no list of its own, and its 2023 time must not become FirstLogTime
                // either.
                card.AddFile("OTHER", "20230101000000_Front.mp4");
                string picture = card.AddFile("PICTURE", "20240101000000_Front.jpg");
                using (var bmp = new Bitmap(8, 8))
                {
                    // A real JPEG, so the picture's thumbnail decodes at 8x8.
                    bmp.Save(picture, ImageFormat.Jpeg);
                }
                card.AddGps("NORMAL", "20240501103000_Front.mp4", TestCard.Point(35.6f, 139.7f));
                card.AddGps("EVENT", "20240430235900_Front.mp4", TestCard.Point(35.6f, 139.7f));

                var inf = new Dcf_FilesInf(card.Root);

                Assert.True(inf.Valid);
                // Ordered before comparing, so the dictionary's own key order does not matter.
                Assert.True(inf.mediaListDic.Keys.OrderBy(k => k).SequenceEqual(new[] { MediaType.Normal, MediaType.Emergency, MediaType.Static }));
                var normal = inf.mediaListDic[MediaType.Normal];
                // Sorted by the time in the name, with Front and Rear mixed. The 10:30 file,
                // written first, comes last.
                Assert.Equal(new[] { "20240501100000_Front.mp4", "20240501101500_Rear.mp4", "20240501103000_Front.mp4" }, normal.Select(f => Path.GetFileName(f.FileName)));
                Assert.Equal(new[] { false, true, false }, normal.Select(f => f.CamIsRear));
                Assert.Equal(new[] { false, false, true }, normal.Select(f => f.GPS_FileValid));
                Assert.True(inf.mediaListDic[MediaType.Emergency][0].GPS_FileValid);
                Assert.True(inf.mediaListDic[MediaType.Static][0].GPS_FileValid);
                // the earliest recording, pictures left out
                Assert.True(inf.FirstLogTimeValid);
                // The EVENT recording at 23:59 the day before wins over the earlier picture and
                // the OTHER file.
                Assert.Equal(new DateTime(2024, 4, 30, 23, 59, 0), inf.FirstLogTime);
                Assert.Equal(Path.Combine(card.Root, "SYSTEM", "setting.conf"), Dcf_FilesInf.GetSettingFile(card.Root));

                // thumbnails: the picture itself; a recording's amba box when "Thumbnails Mode" is AMBA
                bool ambaFirst = GetThumbnails.GetThumbnailUseMp4AmbaFirst;
                // GetThumbnailUseMp4AmbaFirst is static, so the finally puts the old value back
                // for the rest of the run.
                try
                {
                    GetThumbnails.GetThumbnailUseMp4AmbaFirst = true;
                    normal[2].UpdateThumbmail();
                    inf.mediaListDic[MediaType.Static][0].UpdateThumbmail();
                }
                finally
                {
                    GetThumbnails.GetThumbnailUseMp4AmbaFirst = ambaFirst;
                }
                Assert.Equal(new Size(2, 2), normal[2].Thumbnail.Size);
                Assert.Equal(new Size(8, 8), inf.mediaListDic[MediaType.Static][0].Thumbnail.Size);

                // a broken picture has no thumbnail and is left closed
                var broken = new DVR_File(card.AddFile("PICTURE", "20240102000000_Front.jpg"), MediaType.Static);
                broken.UpdateThumbmail();
                Assert.Null(broken.Thumbnail);
                // Opening with FileShare.None throws if UpdateThumbmail left a handle on the
                // broken file.
                File.Open(broken.FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
        }

        [Fact]
        public void FolderThatIsNoCardListsNothing()
        {
            using (var card = new TestCard())
            {
                card.AddFile("DCIM", "20240501100000_Front.mp4");
                // An empty folder name puts the file at the root. Neither the root nor DCIM counts
                // as a card folder.
                card.AddFile("", "20240501100000_Front.mp4");

                var inf = new Dcf_FilesInf(card.Root);
                Assert.False(inf.Valid);
                Assert.Empty(inf.mediaListDic);

                // A folder that does not exist gives an empty, invalid list rather than an
                // exception.
                inf = new Dcf_FilesInf(Path.Combine(card.Root, "missing"));
                Assert.False(inf.Valid);
                Assert.Empty(inf.mediaListDic);
            }
        }

        [Theory]
        [InlineData("20240501103000_Front.mp4", true, "2024-05-01", "10:30:00", "Front", false)]
        [InlineData("20240501103000_rear.mp4", true, "2024-05-01", "10:30:00", "rear", true)]
        [InlineData("20240501103000.mp4", true, "2024-05-01", "10:30:00", "", false)]
        [InlineData("20241301103000_Rear.mp4", false, "20241301103000_Rear", "", "Rear", true)]
        [InlineData("clip_Front.mp4", false, "clip_Front", "", "Front", false)]
        public void FileNameGivesTimeAndCamera(string name, bool timeValid, string date, string time, string camera, bool rear)
        {
            // The path need not exist. Time and camera come from the name alone.
            var f = new DVR_File(Path.Combine("card", "NORMAL", name), MediaType.Normal);

            Assert.Equal(timeValid, f.LogTimeValid);
            Assert.Equal(date, f.LogDateStr);
            Assert.Equal(time, f.LogTimeStr);
            Assert.Equal(camera, f.CameraLocation);
            Assert.Equal(rear, f.CamIsRear);
        }

        [Fact]
        public void LoadGpsDataReadsTheRecordingsNmeaRecords()
        {
            using (var card = new TestCard())
            {
                // A disabled point with zero speed.
                var off = TestCard.Point(35.7f, 139.7f, enable: false, speed: 0);
                var converted = TestCard.Point(35f, 139f);
                // format set marks a record for correction on load. Here 35, 139 is read back as
                // about 35.003286, 138.996886.
                converted.format = true;
                string gps = card.AddGps("EVENT", "20240501103000_Front.mp4", off, TestCard.Point(35.681236f, 139.767125f), converted);
                using (var s = File.Open(gps, FileMode.Append))
                {
                    // Ten trailing bytes, too few for a record, so they add nothing to the count
                    // of 3.
                    s.Write(new byte[10], 0, 10);
                }
                var f = new DVR_File(card.AddFile("EVENT", "20240501103000_Front.mp4"), MediaType.Emergency);

                f.LoadGpsData();
                Assert.True(f.GPS_DataValid);
                Assert.Equal(3, f.GpsInfList.Count);
                GpsInf p = f.GpsInfList[1];
                Assert.Equal(TimeSpan.FromMilliseconds(250), p.time);
                Assert.True(p.enable);
                Assert.Equal(35.681236, p.latitude, 1e-4);
                Assert.Equal(139.767125, p.longitude, 1e-4);
                Assert.Equal(1, p.dir_longitude);
                Assert.Equal((ushort)90, p.dir);
                Assert.Equal((ushort)40, p.speed_kmph);
                Assert.Equal(new[] { 0.5f, -0.25f, 1f }, new[] { p.acc_x, p.acc_y, p.acc_z });
                // format 1 records are corrected
                Assert.Equal(35.003286, f.GpsInfList[2].latitude, 1e-4);
                Assert.Equal(138.996886, f.GpsInfList[2].longitude, 1e-4);

                // false drops disabled records: 3 become 2.
                f.LoadGpsData(false);
                Assert.Equal(2, f.GpsInfList.Count);

                // read while the file is open for reading elsewhere
                using (File.OpenRead(gps))
                {
                    f.LoadGpsData();
                    Assert.Equal(3, f.GpsInfList.Count);
                }

                // With only a disabled point, the list holds it but GPS_DataValid stays false.
                card.AddGps("EVENT", "20240501104000_Front.mp4", off);
                f = new DVR_File(card.AddFile("EVENT", "20240501104000_Front.mp4"), MediaType.Emergency);
                f.LoadGpsData();
                Assert.False(f.GPS_DataValid);
                Assert.Single(f.GpsInfList);

                // No GPS file at all: an empty list and no exception.
                f = new DVR_File(card.AddFile("EVENT", "20240501105000_Front.mp4"), MediaType.Emergency);
                f.LoadGpsData();
                Assert.False(f.GPS_DataValid);
                Assert.Empty(f.GpsInfList);
            }
        }

        [Fact]
        public void DirectGetThumbnailReadsTheAmbaBox()
        {
            var img = (Bitmap)Thumbnail(AmbaMp4());

            Assert.Equal(new Size(2, 2), img.Size);
            // Pure red and blue come back as 254, not 255, after the YUV-to-RGB conversion.
            Assert.Equal(Color.FromArgb(254, 0, 0), img.GetPixel(1, 0));
            Assert.Equal(Color.FromArgb(0, 0, 254), img.GetPixel(0, 1));
        }

        [Fact]
        public void DirectGetThumbnailGivesNullWithoutUsableAmbaBox()
        {
            byte[] amba = Amba(2, 2, RedOverBlue, RedOverBlue.Length);
            // file of 2000 bytes or less
            Assert.Null(Thumbnail(AmbaMp4(2000)));
            // amba box past the first 2000 bytes
            Assert.Null(Thumbnail(Mp4(2600, Box("mdat", 2400), amba)));
            // broken box size
            Assert.Null(Thumbnail(Mp4(2100, Box("ftyp", 8), amba)));
            // image data larger than the file, or smaller than YUV422 needs
            Assert.Null(Thumbnail(Mp4(2100, Amba(2, 2, RedOverBlue, 100000))));
            // 2x2 YUV422 needs 2 * 2 * 2 = 8 bytes, and only 4 are given.
            Assert.Null(Thumbnail(Mp4(2100, Amba(2, 2, RedOverBlue.Take(4).ToArray(), 4))));
        }
    }
}

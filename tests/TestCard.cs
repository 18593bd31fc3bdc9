/*
 * Builds a throwaway card tree under a unique temp folder for tests: AddFile writes placeholder or
 * ffmpeg-made video files, and AddGps encodes GpsInf points as fixed 24-byte big-endian records
 * through BigEndian. Dispose deletes the whole tree, so a test should wrap the card in using.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace VDR_Player.Tests
{
    /// <summary>
    /// A small SD card made by a test in a temporary folder: recordings, pictures and .NMEA GPS files.
    /// </summary>
    public class TestCard : IDisposable
    {
        /// <summary>
        /// The "N" GUID format gives 32 hex digits without hyphens, so each instance gets its own
        /// folder.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "vdr_test_" + Guid.NewGuid().ToString("N"));

        public TestCard()
        {
            Directory.CreateDirectory(Root);
        }

        /// <summary>Writes a file of the card (e.g. "NORMAL", "20240501103000_Front.mp4"); a real mp4 when video is set.</summary>
        public string AddFile(string folder, string name, bool video = false)
        {
            string path = Path.Combine(Root, folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            if (video)
            {
                MakeVideo(path);
            }
            else
            {
                File.WriteAllBytes(path, new byte[16]);
            }
            return path;
        }

        /// <summary>Writes SYSTEM/NMEA/folder/name.NMEA, one 24-byte big-endian record per point (250 ms apart).</summary>
        public string AddGps(string folder, string name, params GpsInf[] points)
        {
            // The name's extension is replaced, so "20240501103000_Front.mp4" becomes
            // "20240501103000_Front.NMEA".
            string path = Path.Combine(Root, "SYSTEM", "NMEA", folder, Path.GetFileNameWithoutExtension(name) + ".NMEA");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var w = new BinaryWriter(File.Create(path)))
            {
                foreach (var p in points)
                {
                    BigEndian(w, 0, 2);
                    w.Write((byte)(p.format ? 1 : 0));
                    w.Write((byte)(p.enable ? 1 : 0));
                    // Scaled and rounded, so latitude 1.5 is written as 1382400.
                    BigEndian(w, (long)Math.Round(p.latitude * 921600d), 4);
                    BigEndian(w, (long)Math.Round(p.longitude * 921600d), 4);
                    w.Write((byte)p.dir_latitute);
                    w.Write((byte)p.dir_longitude);
                    BigEndian(w, p.dir, 2);
                    BigEndian(w, p.speed_kmph, 2);
                    // Accelerations are stored in thousandths; Point's -0.25 becomes -250, written
                    // as the two's-complement bytes FF 06.
                    BigEndian(w, (long)Math.Round(p.acc_x * 1000), 2);
                    BigEndian(w, (long)Math.Round(p.acc_y * 1000), 2);
                    BigEndian(w, (long)Math.Round(p.acc_z * 1000), 2);
                }
            }
            return path;
        }

        public static GpsInf Point(float latitude, float longitude, bool enable = true, ushort speed = 40)
        {
            return new GpsInf { enable = enable, latitude = latitude, longitude = longitude, dir_longitude = 1, dir = 90, speed_kmph = speed, acc_x = 0.5f, acc_y = -0.25f, acc_z = 1f };
        }

        private static void BigEndian(BinaryWriter w, long value, int bytes)
        {
            // Writes the lowest bytes of value, most significant first; higher bytes are dropped,
            // so 0x12345 written with 2 bytes gives 23 45.
            for (int i = bytes - 1; i >= 0; i--)
            {
                w.Write((byte)(value >> (8 * i)));
            }
        }

        /// <summary>A 2-second test-pattern mp4 made by ffmpeg.</summary>
        public static void MakeVideo(string path)
        {
            // Needs ffmpeg on the PATH; the quotes let the path contain spaces.
            var p = Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y -f lavfi -i testsrc=duration=2:size=320x180:rate=25 -pix_fmt yuv420p \"" + path + "\"") { UseShellExecute = false });
            p.WaitForExit();
        }

        public void Dispose()
        {
            foreach (var f in Directory.GetFiles(Root, "*", SearchOption.AllDirectories))
            {
                // Directory.Delete fails on read-only files, so their attributes are reset first.
                File.SetAttributes(f, FileAttributes.Normal);
            }
            Directory.Delete(Root, true);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// File Backup: the copy BackupDlg's worker runs (BackupDlg.CopyFiles) on the recordings chosen from the loaded card.
    /// </summary>
    public class BackupTests
    {
        private static List<DVR_File> Card(TestCard card, params string[] files)
        {
            foreach (string f in files)
            {
                string folder = Path.GetDirectoryName(f);
                card.AddFile(folder, Path.GetFileName(f));
                card.AddGps(folder, Path.GetFileName(f), TestCard.Point(35.1f, 139.2f), TestCard.Point(0f, 0f, false));
            }
            var inf = new Dcf_FilesInf(card.Root);
            return inf.mediaListDic.Values.SelectMany(l => l).ToList();
        }

        [Fact]
        public void ChosenFilesAreCopiedWithTheirGpsIntoACardLayout()
        {
            using (var card = new TestCard())
            {
                List<DVR_File> all = Card(card, Path.Combine("NORMAL", "20240501103000_Front.mp4"), Path.Combine("NORMAL", "20240501103100_Front.mp4"),
                    Path.Combine("NORMAL", "20240501103200_Rear.mp4"), Path.Combine("EVENT", "20240501104000_Front.mp4"));
                var chosen = all.Where(f => !f.FileName.Contains("103100")).ToList();
                string dest = Path.Combine(card.Root, "backup");

                int ok, failed;
                Assert.True(BackupDlg.CopyFiles(chosen, dest, f => { throw new Exception("asked to overwrite " + f); }, i => true, out ok, out failed));
                Assert.Equal(3, ok);
                Assert.Equal(0, failed);

                var copy = new Dcf_FilesInf(dest);
                Assert.Equal(new[] { "20240501103000_Front.mp4", "20240501103200_Rear.mp4" }, copy.mediaListDic[MediaType.Normal].Select(f => Path.GetFileName(f.FileName)));
                Assert.Equal("20240501104000_Front.mp4", Path.GetFileName(Assert.Single(copy.mediaListDic[MediaType.Emergency]).FileName));
                foreach (DVR_File f in copy.mediaListDic.Values.SelectMany(l => l))
                {
                    Assert.True(f.GPS_FileValid, f.FileName);
                    f.LoadGpsData();
                    Assert.True(f.GPS_DataValid, f.FileName);
                    Assert.Equal(2, f.GpsInfList.Count);
                }
            }
        }

        [Fact]
        public void RefusedOverwriteKeepsTheExistingCopyAndCopiesTheRest()
        {
            using (var card = new TestCard())
            {
                List<DVR_File> files = Card(card, Path.Combine("NORMAL", "20240501103000_Front.mp4"), Path.Combine("NORMAL", "20240501103100_Front.mp4"));
                string dest = Path.Combine(card.Root, "backup");
                string video0 = Path.Combine(dest, "NORMAL", "20240501103000_Front.mp4");
                string gps0 = Path.Combine(dest, "SYSTEM", "NMEA", "NORMAL", "20240501103000_Front.NMEA");
                string video1 = Path.Combine(dest, "NORMAL", "20240501103100_Front.mp4");
                Directory.CreateDirectory(Path.GetDirectoryName(video0));
                Directory.CreateDirectory(Path.GetDirectoryName(gps0));
                File.WriteAllText(video0, "kept");
                File.WriteAllText(gps0, "kept");

                var asked = new List<string>();
                int ok, failed;
                Assert.True(BackupDlg.CopyFiles(files, dest, f => { asked.Add(f); return false; }, i => true, out ok, out failed));

                Assert.Equal(new[] { video0 }, asked);
                Assert.Equal(1, ok);
                Assert.Equal(0, failed);
                Assert.Equal("kept", File.ReadAllText(video0));
                Assert.Equal("kept", File.ReadAllText(gps0));
                Assert.True(File.Exists(video1));
            }
        }

        [Fact]
        public void CancelStopsBeforeTheNextFileAndAFolderThatCannotBeMadeFails()
        {
            using (var card = new TestCard())
            {
                List<DVR_File> files = Card(card, Path.Combine("NORMAL", "20240501103000_Front.mp4"), Path.Combine("NORMAL", "20240501103100_Front.mp4"));
                string dest = Path.Combine(card.Root, "backup");
                int ok, failed;

                Assert.True(BackupDlg.CopyFiles(files, dest, f => true, i => i < 1, out ok, out failed));
                Assert.Equal(1, ok);
                Assert.True(File.Exists(Path.Combine(dest, "NORMAL", "20240501103000_Front.mp4")));
                Assert.False(File.Exists(Path.Combine(dest, "NORMAL", "20240501103100_Front.mp4")));

                string aFile = Path.Combine(card.Root, "file");
                File.WriteAllText(aFile, "");
                Assert.False(BackupDlg.CopyFiles(files, Path.Combine(aFile, "backup"), f => true, i => true, out ok, out failed));
            }
        }
    }
}

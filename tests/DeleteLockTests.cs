using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// File Delete and File Lock/Unlock. Form1 exists only behind its licence check, so the list items are set up
    /// here as its list code (Bk_LoadFolder), lock mode (UpdateFileProtectGUI) and delete mode (ShowFileDeleteGUI) set them.
    /// </summary>
    public class DeleteLockTests
    {
        /// <summary>Raises a control's Click as a mouse click does.</summary>
        private class Mouse : Control
        {
            /// <summary>
            /// InvokeOnClick is protected on Control, hence the subclass. It raises Click with no
            /// window or message loop.
            /// </summary>
            public void ClickOn(Control c)
            {
                InvokeOnClick(c, EventArgs.Empty);
            }
        }

        /// <summary>Loads the card with the program's loader; its items as Form1's list code fills them.</summary>
        private static MediaInfor[] LoadItems(TestCard card, params string[] files)
        {
            var inf = new Dcf_FilesInf(card.Root);
            var items = new MediaInfor[files.Length];
            for (int n = 0; n < files.Length; n++)
            {
                // The media type comes from the file's parent folder name. A file outside a known
                // top folder throws KeyNotFoundException here.
                MediaType type = Dcf_FilesInf.topFolderMediaTypeDic[Path.GetFileName(Path.GetDirectoryName(files[n]))];
                // Find gives null for a file the loader did not list, and the next lines then
                // throw.
                DVR_File f = inf.mediaListDic[type].Find(x => x.FileName == files[n]);
                var mi = new MediaInfor { dvrFile = f };
                mi.CheckBoxVisiable = false;
                // Setting Locked to the file's own read-only state leaves the attribute as it is.
                mi.Locked = f.isLocked;
                // Lock boxes show only on locked items outside NORMAL.
                mi.LockBoxVisiable = mi.Locked && type != MediaType.Normal;
                // false keeps clicks from changing the lock outside lock mode.
                mi.ProtectedChangeAllowed = false;
                items[n] = mi;
            }
            return items;
        }

        private static string ReadOnlyFile(TestCard card, string folder, string name)
        {
            string path = card.AddFile(folder, name);
            // The read-only attribute is what marks a recording as locked.
            File.SetAttributes(path, FileAttributes.ReadOnly);
            return path;
        }

        [Fact]
        public void LockAndUnlockToggleTheReadOnlyAttribute()
        {
            using (var card = new TestCard())
            {
                string path = card.AddFile("EVENT", "20240501110000_Front.mp4");
                var mi = new MediaInfor { dvrFile = new DVR_File(path, MediaType.Emergency) };

                // The setter writes the attribute at once, with no separate save.
                mi.Locked = true;
                Assert.True(new FileInfo(path).IsReadOnly);

                mi.Locked = false;
                Assert.False(new FileInfo(path).IsReadOnly);
            }
        }

        [Fact]
        public void LoadedRecordingIsLockedWhenItsFileIsReadOnlyNormalIncluded()
        {
            using (var card = new TestCard())
            {
                // A read-only NORMAL recording still loads as locked, though its lock box stays
                // hidden.
                var items = LoadItems(card,
                    ReadOnlyFile(card, "EVENT", "20240501110000_Front.mp4"),
                    card.AddFile("EVENT", "20240501110100_Front.mp4"),
                    ReadOnlyFile(card, "NORMAL", "20240501100000_Front.mp4"));

                Assert.True(items[0].Locked);
                Assert.False(items[1].Locked);
                Assert.True(items[2].Locked);
            }
        }

        [Fact]
        public void LockModeClickTogglesManualButNotNormal()
        {
            using (var card = new TestCard())
            {
                string manual = card.AddFile("MANUAL", "20240501120000_Front.mp4");
                string normal = card.AddFile("NORMAL", "20240501100000_Front.mp4");
                var items = LoadItems(card, manual, normal);
                // UpdateFileProtectGUI(true)
                foreach (var mi in items)
                {
                    mi.ProtectedChangeAllowed = true;
                }
                // Only the item with a visible lock box toggles on click, so the NORMAL item keeps
                // its state.
                items[0].LockBoxVisiable = true;
                items[1].LockBoxVisiable = false;
                var mouse = new Mouse();

                mouse.ClickOn(items[0]);
                Assert.True(new FileInfo(manual).IsReadOnly);
                // A second click undoes the first.
                mouse.ClickOn(items[0]);
                Assert.False(new FileInfo(manual).IsReadOnly);

                mouse.ClickOn(items[1]);
                Assert.False(items[1].Locked);
                Assert.False(new FileInfo(normal).IsReadOnly);
            }
        }

        [Fact]
        public void DeleteModeClickChecksUnlockedItemsOnly()
        {
            using (var card = new TestCard())
            {
                string locked = ReadOnlyFile(card, "EVENT", "20240501110000_Front.mp4");
                var items = LoadItems(card, locked, card.AddFile("EVENT", "20240501110100_Front.mp4"));
                // ShowFileDeleteGUI: a checkbox on each unlocked item
                foreach (var mi in items)
                {
                    // Locked items show their lock box and get no checkbox, so a click cannot mark
                    // them for deletion.
                    mi.LockBoxVisiable = mi.Locked;
                    if (!mi.Locked)
                    {
                        mi.Checked = false;
                        mi.CheckBoxVisiable = true;
                    }
                }
                var mouse = new Mouse();

                mouse.ClickOn(items[0]);
                mouse.ClickOn(items[1]);
                Assert.False(items[0].Checked);
                Assert.True(items[0].Locked);
                Assert.True(new FileInfo(locked).IsReadOnly);
                Assert.True(items[1].Checked);

                mouse.ClickOn(items[1]);
                Assert.False(items[1].Checked);
            }
        }
    }
}

/*
 * Hands out one 32 by 32 bitmap per image name, creating it on the first request and caching it in
 * a shared dictionary so that later requests for that name return the same object. Each property
 * passes its own fixed key to Get, which holds a lock while it checks the cache and fills it.
 */
using System.Collections.Generic;
using System.Drawing;

namespace VDR_Player.Properties
{
    /// <summary>
    /// 界面图片资源。原图缺失：每个名称为一张空白占位图（每个名称一个实例，可按引用比较）
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Keyed by the exact name string with the default ordinal, case-sensitive comparer, so
        /// "Checked" and "checked" would become separate entries; entries are never removed.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        private static Bitmap Get(string name)
        {
            // Locking on the dictionary makes the check and the insert one step, so two threads
            // asking for a new name at the same moment still end up with one bitmap that both
            // receive.
            lock (images)
            {
                if (!images.ContainsKey(name))
                {
                    // Runs only on the first request for a name: the first call with "Locked"
                    // stores a new bitmap, and a second call finds the key and returns that same
                    // object.
                    images[name] = new Bitmap(32, 32);
                }
                return images[name];
            }
        }

        /// <summary>
        /// Every read calls Get again and takes the lock, but after the first read it only looks up
        /// the cached bitmap.
        /// </summary>
        internal static Bitmap Checked { get { return Get("Checked"); } }
        internal static Bitmap UnChecked { get { return Get("UnChecked"); } }
        internal static Bitmap Locked { get { return Get("Locked"); } }
        internal static Bitmap UnLocked { get { return Get("UnLocked"); } }
        internal static Bitmap Eye_ViewAct { get { return Get("Eye_ViewAct"); } }
        internal static Bitmap Eye_ViewDis { get { return Get("Eye_ViewDis"); } }
        internal static Bitmap Close_Click { get { return Get("Close_Click"); } }
        internal static Bitmap Close_Enter { get { return Get("Close_Enter"); } }
        internal static Bitmap Close_Leave { get { return Get("Close_Leave"); } }
        internal static Bitmap Expand_Click { get { return Get("Expand_Click"); } }
        internal static Bitmap Expand_Enter { get { return Get("Expand_Enter"); } }
        internal static Bitmap Expand_Leave { get { return Get("Expand_Leave"); } }
        internal static Bitmap Undo_Click { get { return Get("Undo_Click"); } }
        internal static Bitmap Undo_Enter { get { return Get("Undo_Enter"); } }
        internal static Bitmap Undo_Leave { get { return Get("Undo_Leave"); } }
        internal static Bitmap WinOut_Click { get { return Get("WinOut_Click"); } }
        internal static Bitmap WinOut_Enter { get { return Get("WinOut_Enter"); } }
        internal static Bitmap WinOut_Leave { get { return Get("WinOut_Leave"); } }
        internal static Bitmap icon_播放按钮_Enter { get { return Get("icon_播放按钮_Enter"); } }
        internal static Bitmap icon_播放按钮_Leave { get { return Get("icon_播放按钮_Leave"); } }
        internal static Bitmap icon_播放按钮_MouseHold { get { return Get("icon_播放按钮_MouseHold"); } }
        internal static Bitmap icon_暂停按钮_Enter { get { return Get("icon_暂停按钮_Enter"); } }
        internal static Bitmap icon_暂停按钮_Leave { get { return Get("icon_暂停按钮_Leave"); } }
        internal static Bitmap icon_暂停按钮_MouseHold { get { return Get("icon_暂停按钮_MouseHold"); } }
    }
}

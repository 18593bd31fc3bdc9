/*
 * Holds the player's bilingual (English or Japanese) interface setup: the current language, the
 * text for each screen and message box, font helpers and a few drawing constants. Setting
 * CurLanType to a different value runs UpdateLan, which switches the thread's UI culture, asks
 * Program.form1 and the dialogs it holds to refresh their text, then saves the choice to
 * application settings. Most text accessors and ItemDic properties re-check the language on each
 * call, so callers must fetch text again after a switch rather than keep an old string. Nested
 * classes group text by screen, and their ShowDlg_ helpers all show messages through the one
 * shared userShowDlg instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VDR_Player
{
	/// <summary>
	/// Static-only holder of language state and localized text; it is never instantiated for its
	/// data, and all members are reached as GuiCfg.X or GuiCfg.Nested.X.
	/// </summary>
	public class GuiCfg
	{
        /// <summary>
        /// Version and build labels are static readonly fields, not const, so other assemblies read
        /// the value at run time instead of baking it in at compile time.
        /// </summary>
        public static readonly string SwVersion = "Version: 1.0.1";
        public static readonly string SwBuildDate = "Build: 2020-05-22";
        /// <summary>
        /// These three switches are fixed at false for the whole run; because they are readonly
        /// statics, changing one means rebuilding, and code that tests them sees one value
        /// throughout.
        /// </summary>
        public static readonly bool SwDebug = false;
        public static readonly bool enGpsFormatShowMap = false;
        public static readonly bool enSideZoomCtrl = false;
        /// <summary>
        /// Backing field for the current language; it starts as English and changes only through
        /// the CurLanType setter, so reading it never touches the saved settings.
        /// </summary>
        private static LanType _CurLanType = LanType.English;
        /// <summary>
        /// Public language switch; setting it is the only path shown that both changes the field
        /// and triggers the full UI refresh and settings save in one step.
        /// </summary>
        public static LanType CurLanType
        {
            set
            {
                // Assigning the same language again is a no-op: no culture change, no form refresh
                // and no settings save, so a forced refresh must call UpdateLan directly.
                if (_CurLanType != value)
                {
                    _CurLanType = value;
                    UpdateLan();
                }
            }
            get { return _CurLanType; }
        }

        /// <summary>
        /// Applies _CurLanType to the whole UI in a fixed order: culture first, then each form's
        /// own UpdateLan, then the save. If any form or dialog reference is null, a
        /// NullReferenceException stops the method before the save, so the new language is not
        /// persisted.
        /// </summary>
        public static void UpdateLan()
        {
            // Any language other than English falls into the Japanese branch, so English is the
            // only value with its own culture here.
            if (_CurLanType == LanType.English)
            {
                // CurrentUICulture is per thread, so only resource lookups made on the calling
                // thread, normally the UI thread, pick up the new culture; it must be set before
                // the forms reload their text below.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            }
            else
            {
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja-JP");
            }
            
            // Each form and dialog reloads its own captions; they are reached through
            // Program.form1, so the main form and its dialog fields must already exist when the
            // language changes.
            Program.form1.UpdateLan();
            Program.form1.dlg_setting.UpdateLan();
            Program.form1.dlg_filesDelete.UpdateLan();
            Program.form1.dlg_userZoom.UpdateLan();
            Program.form1.dlg_filesDelete.UpdateLan();
            Program.form1.dlg_filesDeleting.UpdateLan();
            Program.form1.dlg_filesProtect.UpdateLan();
            Program.form1.dlg_backup.UpdateLan();

            // The enum name is stored ("English" or "Japanese"), and GetLanType later turns the
            // text back into a LanType; Save writes it so the choice survives a restart.
            Properties.Settings.Default.CurLan = _CurLanType.ToString();
            Properties.Settings.Default.Save();
           
        }
        /// <summary>
        /// Single shared message-box object used by every ShowDlg_ helper below; it is created once
        /// when GuiCfg's static fields are first initialized and never replaced.
        /// </summary>
        public static UserShowDialog userShowDlg = new UserShowDialog();
        /// <summary>
        /// Font family names used for each language; they are plain public statics, so reassigning
        /// one changes which family the next font update uses.
        /// </summary>
        public static string LanFontEn = "Arial";
        public static string LanFontJp = "MS Gothic";
        /// <summary>
        /// Returns a new Font in the English family that copies the control's size, style and
        /// character set. The size is read in the control's own font unit but always passed as
        /// points, so it matches only when that font already uses points. The caller owns the
        /// returned Font.
        /// </summary>
        public static Font GetFontEn(Control ctrl)
        {
            return new Font(GuiCfg.LanFontEn, ctrl.Font.Size, ctrl.Font.Style, GraphicsUnit.Point, ctrl.Font.GdiCharSet);
        }
        /// <summary>
        /// Same as GetFontEn but with the Japanese family; a new Font object is made on every call.
        /// </summary>
        public static Font GetFontJp(Control ctrl)
        {
            return new Font(GuiCfg.LanFontJp, ctrl.Font.Size, ctrl.Font.Style, GraphicsUnit.Point, ctrl.Font.GdiCharSet);
        }


        /// <summary>
        /// Depth-first walk that sets the English family on a control and then on every nested
        /// child, so deep panels and group boxes change too. A null control is skipped silently.
        /// Only objects inside Controls collections are reached.
        /// </summary>
        private static void UpdateLanFontEn(Control ctrl)
        {
            if (ctrl != null)
            {
                ctrl.Font = new Font(GuiCfg.LanFontEn, ctrl.Font.Size, ctrl.Font.Style, GraphicsUnit.Point, ctrl.Font.GdiCharSet);
                // Recursion ends at leaf controls, whose Controls collection is empty.
                foreach (Control a in ctrl.Controls)
                {
                    UpdateLanFontEn(a);
                }
            }
        }

        /// <summary>
        /// Japanese counterpart of UpdateLanFontEn; the two differ only in the family name, so a
        /// change to one walk should be matched in the other.
        /// </summary>
        private static void UpdateLanFontJp(Control ctrl)
        {
            if (ctrl != null)
            {
                ctrl.Font = new Font(GuiCfg.LanFontJp, ctrl.Font.Size, ctrl.Font.Style, GraphicsUnit.Point, ctrl.Font.GdiCharSet);
                foreach (Control a in ctrl.Controls)
                {
                    UpdateLanFontJp(a);
                }
            }
        }

        /// <summary>
        /// Sets the family for the current language on a form and on every control under it,
        /// keeping each control's own size and style. Example: a 9 pt bold label becomes 9 pt bold
        /// in LanFontJp when the language is Japanese.
        /// </summary>
        public static void UpdateLanFont(Form form)
        {
            if (GuiCfg.CurLanType == LanType.English)
            {
                // The form's font is set first, then each child is set explicitly by the
                // recursion, so children get the new family even if they had their own font.
                form.Font = new Font(GuiCfg.LanFontEn, form.Font.Size, form.Font.Style, GraphicsUnit.Point, form.Font.GdiCharSet);
                foreach (Control a in form.Controls)
                {
                    UpdateLanFontEn(a);
                }
            }
            else
            {
                form.Font = new Font(GuiCfg.LanFontJp, form.Font.Size, form.Font.Style, GraphicsUnit.Point, form.Font.GdiCharSet);
                foreach (Control a in form.Controls)
                {
                    UpdateLanFontJp(a);
                }
            }
            // Update forces an immediate repaint of regions already invalidated, so the new fonts
            // show before control returns to the caller.
            form.Update();
        }

        /// <summary>
        /// Unlike most accessors, this reads the saved setting through GetLanType instead of
        /// CurLanType. The two agree once UpdateLan has saved, but may differ before the first
        /// language change in a session.
        /// </summary>
        public static string LoadingStr
        {
            get
            {
                // A saved value other than "English", including null or an unrecognized string,
                // gives the Japanese text because GetLanType maps everything else to Japanese.
                if (LanType.English == GetLanType(Properties.Settings.Default.CurLan))
                {
                    return "Loading";
                }
                else
                {
                    return "読み込み中";
                }
            }
        }
        /// <summary>
        /// Also keyed off the saved setting rather than the in-memory field, with the same fallback
        /// to Japanese for any other value.
        /// </summary>
        public static string LicenseInvalid
        {
            get
            {
                if (LanType.English == GuiCfg.GetLanType(Properties.Settings.Default.CurLan))
                {
                    return "Invalid License.";
                }
                else
                {
                    return "ライセンス無効";
                }
            }
        }
        /// <summary>
        /// Chooses by the in-memory CurLanType, so it follows a language switch at once even before
        /// the setting is saved.
        /// </summary>
        public static string Invalid
        {
            get
            {
                if (LanType.English == GuiCfg.CurLanType)
                {
                    return "Invalid";
                }
                else
                {
                    return "無効";
                }
            }
        }
        
        /// <summary>
        /// Parses a saved language string by exact, case-sensitive match with the English enum
        /// name. For example, "English" gives English, while "english", "Japanese" or null give
        /// Japanese.
        /// </summary>
        public static LanType GetLanType(string str)
        {
            if (str == LanType.English.ToString())
            {
                return LanType.English;
            }
            else
            {
                return LanType.Japanese;
            }
        }
        /// <summary>
        /// Same text in both languages; kept as a property so callers use the same access pattern
        /// as the other button labels.
        /// </summary>
        public static string OK
        {
            get {
                return "OK";
            }
        }

        /// <summary>
        /// Button label chosen on each read; a control caption set from it does not change later
        /// unless it is assigned again after a switch.
        /// </summary>
        public static string Cancel
        {
            get
            {
                if (LanType.English == GuiCfg.CurLanType)
                {
                    return "Cancel";
                }
                else
                {
                    return "キャンセル";
                }
            }
        }
        /// <summary>
        /// In the Japanese branch this returns the same text as OK, so a caller cannot tell the two
        /// labels apart by string.
        /// </summary>
        public static string Yes
        {
            get
            {
                if (LanType.English == GuiCfg.CurLanType)
                {
                    return "Yes";
                }
                else
                {
                    return "OK";
                }
            }
        }
        /// <summary>
        /// In the Japanese branch this returns the same text as Cancel.
        /// </summary>
        public static string No
        {
            get
            {
                if (LanType.English == GuiCfg.CurLanType)
                {
                    return "No";
                }
                else
                {
                    return "キャンセル";
                }
            }
        }
        /// <summary>
        /// Label for close buttons, chosen by the current language on every read.
        /// </summary>
        public static string Close
        {
            get
            {
                if (LanType.English == GuiCfg.CurLanType)
                {
                    return "Close";
                }
                else
                {
                    return "閉じる";
                }
            }
        }


        #region class MainForm 
        /// <summary>
        /// Text, message helpers and drawing constants for the main window, grouped under MainForm;
        /// these are static members and do not create a form.
        /// </summary>
        public class MainForm
        {
            #region UI text
            /// <summary>
            /// Keys for the main window's labels; each member must have an entry in both EnItemDic
            /// and JpItemDic, or the ItemDic lookups throw KeyNotFoundException.
            /// </summary>
            public enum ItemName
            {
                文件,
                设置,
                帮助,
                放大,
                常时录像,
                事件录像,
                手动录像,
                停车录像,
                照片,
                地图,
                选择文件夹,
                文件删除,
                文件删除Dlg,
                文件保护解除,
                文件备份,
                Kmzkml输出,
                退出,
                浏览文件夹,
                关于,
                车速,
                加速度,
                加速度Acc,
                前后,
                左右,
                上下,
                未载入,
                下一个,
                上一个,
                上一帧,
                下一帧,
                播放_暂停,
                播放,
                暂停,
                停止,
                快照,
                播放速率,
                音量调节,
                全屏,
                纬度,
                经度,
                纬度方向,
                经度方向,
                方向
            }
            /// <summary>
            /// English labels by ItemName. A duplicate key here would make the collection
            /// initializer's Add throw during type initialization, so GuiCfg itself would fail to
            /// load. The "&amp;" marks the mnemonic letter in menu text.
            /// </summary>
            public static Dictionary<ItemName, String> EnItemDic =
                new Dictionary<ItemName, string>()
                {
                    {ItemName.文件,          "File(&F)"},
                    {ItemName.设置,          "Setting(&S)"},
                    {ItemName.帮助,          "Help(&H)"},
                    {ItemName.放大,          "Zoom"},
                    {ItemName.常时录像,        "Normal"},
                    {ItemName.事件录像,        "Event"},
                    {ItemName.手动录像,        "Manual"},
                    {ItemName.停车录像,        "Parking"},
                    {ItemName.照片,         "Picture"},
                    {ItemName.地图,         "Map"},
                    {ItemName.选择文件夹, "Folder Select"},
                    {ItemName.文件删除,      "File Delete"},
                    {ItemName.文件删除Dlg,      "File Delete"},
                    {ItemName.文件保护解除,     "File Lock/Unlock"},
                    {ItemName.文件备份,      "File Backup"},
                    {ItemName.Kmzkml输出, "Kmz/Kml Output"},
                    {ItemName.退出,          "Exit(&X)"},
                    {ItemName.浏览文件夹,       "Folder Browse"},
                    {ItemName.关于,  "Version Information(&V)"},
                    {ItemName.车速,          "Vehicle Speed (km/h)"},
                    {ItemName.加速度,         "Acceleration (G)"},
                    {ItemName.加速度Acc,      "Acc"},
                    {ItemName.前后,          "Front-Rear"},
                    {ItemName.左右,          "Left-Right"},
                    {ItemName.上下,          "Vertical"},
                    {ItemName.未载入,         "Not Loaded"},
                    {ItemName.下一个,           "Next File"},
                    {ItemName.上一个,           "Previous File"},
                    {ItemName.上一帧,           "Previous Frame"},
                    {ItemName.下一帧,           "Next Frame"},
                    {ItemName.播放_暂停,       "Play/Pause"},
                    {ItemName.播放,           "Play"},
                    {ItemName.暂停,           "Pause"},
                    {ItemName.停止,           "Stop"},
                    {ItemName.快照,           "Screen Shot"},
                    {ItemName.播放速率,      "Playback Speed"},
                    {ItemName.音量调节,           "Volume"},
                    {ItemName.全屏,           "Full Screen"},
                    {ItemName.纬度,           "Latitude"},
                    {ItemName.经度,           "Longitude"},
                    {ItemName.纬度方向,           "Latitude Direction"},
                    {ItemName.经度方向,           "Longitude Direction"},
                    {ItemName.方向,            "Direction"},

              };

            /// <summary>
            /// Japanese labels with the same keys as EnItemDic. 文件删除 and 文件删除Dlg map to different
            /// text here, while in English both read "File Delete".
            /// </summary>
            public static Dictionary<ItemName, String> JpItemDic =
                new Dictionary<ItemName, string>()
                {
                    {ItemName.文件,          "ファイル(&F)"},
                    {ItemName.设置,          "設定(&S)"},
                    {ItemName.帮助,          "ヘルプ(&H)"},
                    {ItemName.放大,          "拡大"},
                    {ItemName.常时录像,        "常時録画"},
                    {ItemName.事件录像,        "イベント記録"},
                    {ItemName.手动录像,        "手動録画"},
                    {ItemName.停车录像,        "駐車録画"},
                    {ItemName.照片,         "静止画"},
                    {ItemName.地图,         "マップ"},
                    {ItemName.选择文件夹, "フォルダを選択する"},
                    {ItemName.文件删除,      "選択して削除"},
                    {ItemName.文件删除Dlg,      "ファイル削除"},
                    {ItemName.文件保护解除,     "保護/保護解除"},
                    {ItemName.文件备份,      "バックアップ"},
                    {ItemName.Kmzkml输出, "kmz/kmlにエクスポート"},
                    {ItemName.退出,          "終了(&X)"},
                    {ItemName.浏览文件夹,       "フォルダブラウズ"},
                    {ItemName.关于,  "バージョン情報(&V)"},
                    {ItemName.车速,          "車速(km/h)"},
                    {ItemName.加速度,         "加速度(G)"},
                    {ItemName.加速度Acc,      "加速度"},
                    {ItemName.前后,          "前後"},
                    {ItemName.左右,          "左右"},
                    {ItemName.上下,          "上下"},
                    {ItemName.未载入,         "未ロード"},
                    {ItemName.下一个,           "次のファイル"},
                    {ItemName.上一个,           "前のファイル"},
                    {ItemName.上一帧,           "前のコマ"},
                    {ItemName.下一帧,           "次のコマ"},
                    {ItemName.播放_暂停,       "再生/一時停止"},
                    {ItemName.播放,           "再生"},
                    {ItemName.暂停,           "一時停止"},
                    {ItemName.停止,           "停止"},
                    {ItemName.快照,           "キャプチャー"},
                    {ItemName.播放速率,      "再生レート"},
                    {ItemName.音量调节,           "ボリューム"},
                    {ItemName.全屏,           "全画面"},
                    {ItemName.纬度,           "緯度"},
                    {ItemName.经度,           "経度"},
                    {ItemName.纬度方向,           "緯度の方向"},
                    {ItemName.经度方向,           "経度の方向"},
                    {ItemName.方向,            "方向"},
                };
            /// <summary>
            /// Opaque background colour built from red, green and blue bytes; it is readonly, so
            /// the same Color value is shared by all readers.
            /// </summary>
            public static readonly Color backColor = Color.FromArgb(0xCC, 0xD5, 0xF0);
            /// <summary>
            /// A shared system pen from the Pens class, not a new object, so drawing code uses it
            /// without creating or disposing a pen.
            /// </summary>
            public static readonly Pen sideRecPen = Pens.DimGray;
            /// <summary>
            /// A single dark Pen created once for the program's lifetime and shared by all drawing
            /// that uses it.
            /// </summary>
            public static readonly Pen blockSideRecPen = new Pen(Color.FromArgb(20, 20, 20));

            /// <summary>
            /// Picks the label table for the current language on every read, so callers should
            /// index it at the time of use; a reference kept across a language switch keeps the old
            /// language.
            /// </summary>
            public static Dictionary<ItemName, String> ItemDic
            {
                get
                {
                    return (LanType.English == GuiCfg.CurLanType) ? EnItemDic : JpItemDic;
                }
            }

            /// <summary>
            /// English names for the media types; only these five MediaType values have entries,
            /// and indexing with any other value throws KeyNotFoundException.
            /// </summary>
            public static Dictionary<MediaType, string> MediaTypeName_EN =
                new Dictionary<MediaType, string>()
            {
                {MediaType.Normal,      "Normal Record"},
                {MediaType.Emergency,   "Event Record"},
                {MediaType.Manual,      "Manual Record"},
                {MediaType.Parking,     "Parking Record"},
                {MediaType.Static,      "Picture"},
            };

            /// <summary>
            /// Japanese names for the same five MediaType keys as MediaTypeName_EN.
            /// </summary>
            public static Dictionary<MediaType, string> MediaTypeName_JA =
                new Dictionary<MediaType, string>()
            {
                {MediaType.Normal,      "常時録画"},
                {MediaType.Emergency,   "イベント録画"},
                {MediaType.Manual,      "手動録画"},
                {MediaType.Parking,     "駐車録画"},
                {MediaType.Static,      "静止画"},
            };

            /// <summary>
            /// Selects the media-type name table for the current language each time it is read, the
            /// same way ItemDic does.
            /// </summary>
            public static Dictionary<MediaType, string> MediaTypeName
            {
                get
                {
                    return (LanType.English == GuiCfg.CurLanType) ? MediaTypeName_EN : MediaTypeName_JA;
                }
            }

            /// <summary>
            /// Group header text for front-camera videos; it returns the same strings as
            /// FrontGroupPicture but is kept separate so the two headers can differ.
            /// </summary>
            public static string FrontGroupVideo { get {

                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Front";
                    }
                    else
                    {
                        return "フロント";
                    }
                }
            }
            /// <summary>
            /// Group header for rear-camera videos, the rear counterpart of FrontGroupVideo.
            /// </summary>
            public static string RearGroupVideo { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Rear";
                    }
                    else
                    {
                        return "リヤ";
                    }
                }
            }
            /// <summary>
            /// Front-camera header for the picture list; the text currently matches FrontGroupVideo
            /// in both languages.
            /// </summary>
            public static string FrontGroupPicture { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Front";
                    }
                    else
                    {
                        return "フロント";
                    }
                }
            }
            /// <summary>
            /// Rear-camera header for the picture list, with the same text as RearGroupVideo.
            /// </summary>
            public static string RearGroupPicture { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Rear";
                    }
                    else
                    {
                        return "リヤ";
                    }
                }
            }


            /// <summary>
            /// Warns that no data is loaded before a delete. The caption comes from ItemDic at call
            /// time, so message and caption are always in the same language.
            /// </summary>
            public static void ShowDlg_NoRecord_ForDelete()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Please read data firstly.",
                        ItemDic[ItemName.文件删除Dlg],MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("先にデータを読み込んでください。",
                        ItemDic[ItemName.文件删除Dlg],MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Same "load data first" warning, captioned with the lock/unlock label instead of the
            /// delete label.
            /// </summary>
            public static void ShowDlg_NoRecord_ForLockUnlock()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Please read data firstly.",
                        ItemDic[ItemName.文件保护解除], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("先にデータを読み込んでください。",
                        ItemDic[ItemName.文件保护解除], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Reports a failed lock or unlock with a warning icon; it takes no details about which
            /// file failed.
            /// </summary>
            public static void ShowDlg_LockUnlockFail()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Operation failed .",
                        ItemDic[ItemName.文件保护解除], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("操作に失敗しました。",
                        ItemDic[ItemName.文件保护解除], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Information notice shown when a delete starts with nothing selected; it uses the
            /// Asterisk icon rather than Warning.
            /// </summary>
            public static void ShowDlg_NoAnySelForDelete()

            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("No files selected.",
                        ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ファイルが選択されていません。",
                        ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            /// <summary>
            /// The only delete helper that returns the user's answer. It offers Yes and No buttons,
            /// so the caller must check the returned DialogResult before deleting anything.
            /// </summary>
            public static DialogResult ShowDlg_DeleteSelectFiles()

            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    return GuiCfg.userShowDlg.ShowDlg("Are you going to delete the selected file?\r\nIt cannot be recovered after being deleted. ", ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.YesNo, MessageBoxIcon.None);
                }
                else
                {
                    return GuiCfg.userShowDlg.ShowDlg("削除しますか？\r\n(削除すると元には戻せません)", ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.YesNo, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Single warning for any number of failed deletions; it carries no count or file
            /// names.
            /// </summary>
            public static void ShowDlg_OneOrMoreFileDeleteFail()

            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Have one or more files delete failed.",
                        ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("1つまたは複数のファイル削除失敗。",
                        ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Plain completion notice for deletion, with no icon and no count of deleted files.
            /// </summary>
            public static void ShowDlg_DeleteSuccess()

            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Deleted.",
                        ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("削除が完了しました。",
                        ItemDic[ItemName.文件删除Dlg], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Success notice for the kmz/kml export, captioned with the export label.
            /// </summary>
            public static void ShowDlg_FileExportComplete()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("File export completed.",
                         ItemDic[ItemName.Kmzkml输出], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ファイルエクスポートしました。",
                         ItemDic[ItemName.Kmzkml输出], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// "Load data first" warning captioned for the kmz/kml export.
            /// </summary>
            public static void ShowDlg_FileExport_PleaseReadDataFirst()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Please read data firstly.",
                         ItemDic[ItemName.Kmzkml输出],MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("先にデータを読み込んでください。",
                         ItemDic[ItemName.Kmzkml输出],MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Export failure notice; unlike the other failure messages it uses no icon.
            /// </summary>
            public static void ShowDlg_FileExportFailed()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("File export failed.",
                         ItemDic[ItemName.Kmzkml输出], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ファイルをエクスポートできませんでした。",
                         ItemDic[ItemName.Kmzkml输出], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
            /// <summary>
            /// "Load data first" warning captioned with the backup label from ItemDic.
            /// </summary>
            public static void ShowDlg_Backup_PleaseReadDataFirst()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Please read data firstly.",
                         ItemDic[ItemName.文件备份],MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("先にデータを読み込んでください。",
                         ItemDic[ItemName.文件备份],MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Shown when there is nothing to back up; informational, with no icon.
            /// </summary>
            public static void ShowDlg_Backup_NoFiles()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("No Files.",
                         ItemDic[ItemName.文件备份], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ファイルがありません",
                         ItemDic[ItemName.文件备份], MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// The caption is a fixed literal here rather than an ItemDic entry, so it is chosen
            /// only by the branch on CurLanType.
            /// </summary>
            public static void ShowDlg_NoMoreVideo()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("There are no more videos.",
                         "Play",  MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("次のビデオがありません。",
                         "再生",  MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Picture counterpart of ShowDlg_NoMoreVideo, with the same fixed captions.
            /// </summary>
            public static void ShowDlg_NoMorePicture()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("There are no more pictures.",
                         "Play", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("次の写真がありません。",
                         "再生", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Warns that saving the screen capture failed, captioned with the screen-shot label.
            /// </summary>
            public static void ShowDlg_SnapshotFailed()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("The screen shot could not be saved.",
                         ItemDic[ItemName.快照], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("画面を保存できませんでした。",
                         ItemDic[ItemName.快照], MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            #endregion UI text
        }
        #endregion class MainForm 
		
		#region class Backup
		/// <summary>
		/// Labels and message helpers for the backup screen; each message helper takes its caption
		/// from MainForm.ItemDic under the File Backup key.
		/// </summary>
		public class Backup
		{
            /// <summary>
            /// Label for the destination path field, chosen on each read.
            /// </summary>
            public static string BackupPath { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Save To";
                    }
                    else
                    {
                        return "保存先";
                    }
                }
            }
            public static string BackupStr { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "File Backup";
                    }
                    else
                    {
                        return "バックアップ";
                    }
                } 
            }
            public static string SelectedStr { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Selected";
                    }
                    else
                    {
                        return "選択済み";
                    }
                }
            }
            public static string View { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Browse";
                    }
                    else
                    {
                        return "参照";
                    }
                }
            }
            public static string SelectAll { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Select All";
                    }
                    else
                    {
                        return "全選択";
                    }
                }
            }
            /// <summary>
            /// The English text here is "Unlock all" while the Japanese branch reads 全解除; the
            /// caller gets whichever matches CurLanType.
            /// </summary>
            public static string UnSelectAll { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Unlock all";
                    }
                    else
                    {
                        return "全解除";
                    }
                }
            }
            /// <summary>
            /// Execute button text is the same in both languages and skips the language check.
            /// </summary>
            public static string Execute { get {
                    return "OK";
                }
            }
            /// <summary>
            /// The English label names downloading, while the Japanese branch returns the same text
            /// as GuiCfg.Cancel.
            /// </summary>
            public static string CancelBackup { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "Cancel Downloading";
                    }
                    else
                    {
                        return "キャンセル";
                    }
                }
            }

            /// <summary>
            /// Reports that the destination folder could not be created; it is informational with
            /// no icon, and it does not stop any work by itself.
            /// </summary>
            public static void ShowDlg_CreateFolderFail()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Create folder failed on download.",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                          MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ダウンロード時にフォルダの作成に失敗しました。 ",
                        GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }
            /// <summary>
            /// Asks the user to pick what to back up before running.
            /// </summary>
            public static void ShowDlg_PleseSelectFirst()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Please select the content to back up first.",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("バックアップする内容を先に選択してください。",
                        GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Returns the Yes or No answer; the backup should proceed only when the caller sees
            /// DialogResult.Yes.
            /// </summary>
            public static DialogResult ShowDlg_ConfirmBackupFile()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    return GuiCfg.userShowDlg.ShowDlg("Are you going to download the file? ",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.YesNo, MessageBoxIcon.None);
                }
                else
                {
                    return GuiCfg.userShowDlg.ShowDlg("バックアップを実行しますか？",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.YesNo, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Asks whether to stop a running backup; stopping is left to the caller based on the
            /// returned DialogResult.
            /// </summary>
            public static DialogResult ShowDlg_ConfirmCancelBackup()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    return GuiCfg.userShowDlg.ShowDlg("Are you going to stop the downloading? ",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.YesNo, MessageBoxIcon.None);
                }
                else
                {
                    return GuiCfg.userShowDlg.ShowDlg("中止しますか？",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.YesNo, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Notice shown after a backup has been stopped.
            /// </summary>
            public static void ShowDlg_BackupCancel()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Downloading stops.",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ダウンロード中止。",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Reports the outcome counts. For example, successCnt 3 and failCnt 1 give
            /// "Downloaded.", a blank line, "Succeeded: 3" and "Failed: 1" in English. The counts
            /// are shown as given, so the caller is responsible for their accuracy.
            /// </summary>
            public static void ShowDlg_BackupComplete(int successCnt,int failCnt)
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    // The \r\n pairs make line breaks in the message text; the two counts go on
                    // separate lines after one blank line.
                    GuiCfg.userShowDlg.ShowDlg("Downloaded.\r\n\r\nSucceeded: " + successCnt.ToString() + "\r\nFailed: " + failCnt.ToString(),
                       GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ダウンロードしました。\r\n\r\n成功: " + successCnt.ToString() + "\r\n失敗: " + failCnt.ToString(),
                       GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Asks for a destination path before backing up, using the same caption as the other
            /// backup messages.
            /// </summary>
            public static void ShowDlg_PleaseSelFolder()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Please select the save path.",
                         GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                         MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("先に保存先を選択してください。",
                       GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份],
                        MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Prompt text for an existing target file; it is returned as a string so the caller
            /// can build its own overwrite prompt around it.
            /// </summary>
            public static string OverideNotifyStr { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "This file already exists. Are you going to overwrite it?";
                    }
                    else
                    {
                        return "ファイルはすでに存在しています。上書きしますか？";
                    }
                }
            }

            /// <summary>
            /// Label for an option that applies the overwrite answer to every remaining file.
            /// </summary>
            public static string ApplyToAllFilesStr { get {
                    if (LanType.English == GuiCfg.CurLanType)
                    {
                        return "It applies to all files.";
                    }
                    else
                    {
                        return "すべてのファイルに適用する。";
                    }
                }
            }
        }
        #endregion class Backup
		
		#region class Setting
		/// <summary>
		/// Labels and message helpers for the settings dialog; its two tables are private and
		/// reached only through ItemDic.
		/// </summary>
		public class Setting
		{
            /// <summary>
            /// Keys for setting labels; every member has an entry in both tables below, and a new
            /// member needs both or lookups throw KeyNotFoundException.
            /// </summary>
            public enum ItemName
            {
                设置,
                前路后路,
                前路,
                录像时间,
                录像待机开始时间,
                下车时,
                下车30秒后,
                下车1min后,
                下车3min后,
                录像待机结束时间,
                乘车时,
                乘车30秒后,
                乘车1min后,
                乘车3min后,
                循环覆盖录像,
                灵敏度,
                视频画质,
                最高画质,
                高画质,
                标准画质,
                长时间画质,
                录音记录,
                常时录像,
                手动紧急停车,
                所有录像,
                循环覆盖录像_手动,
                循环覆盖录像_事件,
                DVR系统设置,
                DVR设置,
                语言设置,
                时区设置,
                车型设置,
                通知音量,
                回放音量,
                WIFI设置,
                网络名称,
                密码,
                WIFI频段设置,
                DVR当前版本,
                WIFI设置提示,
                显示密码,
                密码显示提示,
                车型设置提示,
                扫码输入,
                手动输入,
                格式,
                两次输入密码不一致,
                APP语言设置
            }
            /// <summary>
            /// English setting labels. The two Wi-Fi keys map to the same text, so screens that use
            /// both show identical captions.
            /// </summary>
            private static Dictionary<ItemName, String> EnItemDic =
                            new Dictionary<ItemName, string>()
                            {{ItemName.设置,            "Setting"},
                             {ItemName.前路后路,          "Front + Rear"},
                             {ItemName.前路,          "Front"},
                             {ItemName.录像时间,          "Video Time"},
                             {ItemName.录像待机开始时间,          "Video Standby Start Time"},
                             {ItemName.下车时,          "Get off the car"},
                             {ItemName.下车30秒后,          "30 secs after getting off the car"},
                             {ItemName.下车1min后,          "1 min after getting off the car"},
                             {ItemName.下车3min后,          "3 mins after getting off the car"},
                             {ItemName.录像待机结束时间,          "Video Standby End Time"},
                             {ItemName.乘车时,          "Get on the car"},
                             {ItemName.乘车30秒后,          "30 secs after getting on the car"},
                             {ItemName.乘车1min后,          "1 min after getting on the car"},
                             {ItemName.乘车3min后,          "3 mins after getting on the car"},
                             {ItemName.循环覆盖录像,          "Loop Overlay Video"},
                             {ItemName.灵敏度,          "Sensitivity (Low -> High)"},
                             {ItemName.视频画质,          "Video Quality"},
                             {ItemName.最高画质,          "Highest Quality(UXP)"},
                             {ItemName.高画质,          "High Quality(XP)"},
                             {ItemName.标准画质,          "Standard Quality(SP)"},
                             {ItemName.长时间画质,          "Low Quality(LP)"},
                             {ItemName.录音记录,          "Audio Recording"},
                             {ItemName.常时录像,          "ON(Normal)"},
                             {ItemName.手动紧急停车,          "ON(Manual/Event/Parking)"},
                             {ItemName.所有录像,          "ON(All videos)"},
                             {ItemName.循环覆盖录像_手动,          "Periodic video covering (manual)"},
                             {ItemName.循环覆盖录像_事件,          "Periodic video covering (event)"},
                             {ItemName.DVR系统设置,          "Drive Recorder System Settings"},
                             {ItemName.DVR设置,          "Drive Recorder Settings"},
                             {ItemName.语言设置,     "Language Setting"},
                             {ItemName.时区设置,          "Time Zone Configuration"},
                             {ItemName.车型设置,          "Car Model Configuration"},
                             {ItemName.通知音量,          "Notification Volume(Low -> High)"},
                             {ItemName.回放音量,          "Playback Volume(Low -> High)"},
                             {ItemName.WIFI设置,          "Wi-Fi Setting"},
                             {ItemName.网络名称,          "Network Name"},
                             {ItemName.密码,          "Password"},
                             {ItemName.WIFI频段设置,          "Wi-Fi Setting"},
                             {ItemName.DVR当前版本,          "Current Drive Recorder version:"},
                             {ItemName.WIFI设置提示,          "Indication: \r\n1. Drive recorder name can be composed of letters(note the case difference), numbers and _ , the length of name must not exceed 16 bytes.\r\n2. Drive recorder password can be composed of letters(note the case difference), numbers and _, the length of password range of 8-16 bytes."},
                             {ItemName.显示密码,          "Display password"},
                             {ItemName.密码显示提示,          "Display the password if it is selected."},
                             {ItemName.车型设置提示,          "Note: This item is configured when the vehicle is initially configured and used only by loading personnel. To prevent an influence on product functions caused by misconfigurations, other personnel are forbidden to use this item. "},
                             {ItemName.扫码输入,          "Scan Code Input"},
                             {ItemName.手动输入,          "Manual Input"},
                             {ItemName.格式,          "Format"},
                             {ItemName.两次输入密码不一致,          "The passwords are not same, please enter it again."},
                             {ItemName.APP语言设置,          "APP Language Setting"}
                            };

            /// <summary>
            /// Japanese setting labels with the same keys as EnItemDic; the standby-end entries say
            /// "until before" boarding, while the English entries read "after".
            /// </summary>
            private static Dictionary<ItemName, String> JpItemDic =
                            new Dictionary<ItemName, string>()
                            {{ItemName.设置,            "設定"},
                             {ItemName.前路后路,          "フロント+ リヤ"},
                             {ItemName.前路,          "フロント"},
                             {ItemName.录像时间,          "録画時間"},
                             {ItemName.录像待机开始时间,          "録画待機開始時間"},
                             {ItemName.下车时,          "降車時から"},
                             {ItemName.下车30秒后,          "降車30秒後から"},
                             {ItemName.下车1min后,          "降車1分後から"},
                             {ItemName.下车3min后,          "降車3分後から"},
                             {ItemName.录像待机结束时间,          "録画待機終了時間"},
                             {ItemName.乘车时,          "乗車時まで"},
                             {ItemName.乘车30秒后,          "乗車30秒前まで"},
                             {ItemName.乘车1min后,          "乗車1分前まで"},
                             {ItemName.乘车3min后,          "乗車3分前まで"},
                             {ItemName.循环覆盖录像,          "上書き保存"},
                             {ItemName.灵敏度,          "感度設定(低 -> 高)"},
                             {ItemName.视频画质,          "動画画質"},
                             {ItemName.最高画质,          "最高画質(UXP)"},
                             {ItemName.高画质,          "高画質(XP)"},
                             {ItemName.标准画质,          "標準画質(SP)"},
                             {ItemName.长时间画质,          "長時間画質(LP)"},
                             {ItemName.录音记录,          "音声記録"},
                             {ItemName.常时录像,          "ON（常時録画）"},
                             {ItemName.手动紧急停车,          "ON（手動/イベント/駐車）"},
                             {ItemName.所有录像,          "ON（すべての録画）"},
                             {ItemName.循环覆盖录像_手动,          "上書き保存（手動）"},
                             {ItemName.循环覆盖录像_事件,          "上書き保存（イベント）"},
                             {ItemName.DVR系统设置,          "ドライブレコーダーシステム設定"},
                             {ItemName.DVR设置,          "ドライブレコーダー設定"},
                             {ItemName.语言设置,     "言語設定"},
                             {ItemName.时区设置,          "タイムゾーン設定"},
                             {ItemName.车型设置,          "車種設定"},
                             {ItemName.通知音量,          "通知音量(低 -> 高)"},
                             {ItemName.回放音量,          "再生音量(低 -> 高)"},
                             {ItemName.WIFI设置,          "Wi-Fi設定"},
                             {ItemName.网络名称,          "ネットワーク名"},
                             {ItemName.密码,          "パスワード"},
                             {ItemName.WIFI频段设置,          "Wi-Fi設定"},
                             {ItemName.DVR当前版本,          "ドライブレコーダーバージョン "},
                             {ItemName.WIFI设置提示,          "注：\r\n1.ドライブレコーダーのネットワーク名を設定します。アルファベット（大文字/小文字）、数字、_、16文字以内で設定することができます。\r\n2.ドライブレコーダーのWi-Fiパスワードを設定します。アルファベット（大文字/小文字）、数字、_、8～16文字以内で設定することができます。"},

                             {ItemName.显示密码,          "パスワードを表示する"},
                             {ItemName.密码显示提示,          "選択時にパスワードを表示する"},
                             {ItemName.车型设置提示,          "注：当設定は初回接続時に行ってください。誤操作による異常を防止するため、取付担当者以外は操作しないでください。"},
                             {ItemName.扫码输入,          "スキャンコード入力"},
                             {ItemName.手动输入,          "手動入力"},
                             {ItemName.格式,          "書式"},
                             {ItemName.两次输入密码不一致,          "パスワードの再入力が間違いました。再度入力してください。"},
                             {ItemName.APP语言设置,          "アプリ言語設定"}
                            };

            /// <summary>
            /// Returns the table for the current language on each read; because the tables are
            /// private, this is the only way to reach them from outside.
            /// </summary>
            public static Dictionary<ItemName, String> ItemDic
            {
                get
                {
                    return (GuiCfg.CurLanType == LanType.English) ? EnItemDic : JpItemDic;
                }
            }

            /// <summary>
            /// Tab caption, read again on each access so tab text can be refreshed after a language
            /// switch.
            /// </summary>
            public static string Tab_ParkingRecordSetting
            {
                get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Parking Video Settings";
                    }
                    else
                    {
                        return "駐車録画設定";
                    }
                }
            }
            public static string Tab_VideoRecordSetting
            {
                get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Video Record Settings";
                    }
                    else
                    {
                        return "動画記録設定";
                    }
                }
            }
            /// <summary>
            /// The English tab text ends with a trailing space, unlike the matching ItemDic entry
            /// for the same screen.
            /// </summary>
            public static string Tab_DVRSysSetting
            {
                get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Drive Recorder System Settings ";
                    }
                    else
                    {
                        return "ドライブレコーダーシステム設定";
                    }
                }
            }
            public static string Tab_WifiSetting
            {
                get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Wi-Fi Setting";
                    }
                    else
                    {
                        return "Wi-Fi設定";
                    }
                }
            }
            public static string Tab_LanguageSetting
            {
                get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Language Setting";
                    }
                    else
                    {
                        return "言語設定";
                    }
                }
            }

            /// <summary>
            /// Asks whether to save when the system settings file is missing; the caption is a
            /// literal, not an ItemDic entry, and the caller acts on the returned DialogResult.
            /// </summary>
            public static DialogResult ShowDlg_SettingFileNotExist()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    return GuiCfg.userShowDlg.ShowDlg("The system configure file is not exist.\r\nDo you want save as this setting?",
                         "Save Setting", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
                else
                {
                    return GuiCfg.userShowDlg.ShowDlg("システム設定ファイルは存在しない\r\n設定を別にするかどうか?",
                         "設定の保存", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
            }



            /// <summary>
            /// The English text says only the language was saved, while the Japanese text just
            /// confirms the language save; both use the Question icon with only an OK button.
            /// </summary>
            public static void ShowDlg_NotLoadFolder()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Data is not read. Only language settings are saved.",
                         "Save Setting", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("言語の設定を保存しました。",
                         "設定の保存", MessageBoxButtons.OK, MessageBoxIcon.Question);
                }
            }

            /// <summary>
            /// Generic save failure notice; it carries no reason.
            /// </summary>
            public static void ShowDlg_SettingFileFail()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Save failed.",
                         "Save Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("保存失敗",
                         "設定の保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Success notice after settings are saved.
            /// </summary>
            public static void ShowDlg_SettingFileSuccess()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Save setting complete.",
                         "Save Setting", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("設定が完了しました。",
                         "設定の保存", MessageBoxButtons.OK, MessageBoxIcon.None);
                }
            }

            /// <summary>
            /// Shown when the password and its repeat differ; the text matches the 两次输入密码不一致 entry
            /// in ItemDic but is written here as separate literals.
            /// </summary>
            public static void ShowDlg_PasswordNotSame()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("The passwords are not same, please enter it again.",
                         "Save Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("パスワードの再入力が間違いました。再度入力してください。",
                         "設定の保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// Shown when the network name field is empty.
            /// </summary>
            public static void ShowDlg_WifiNameIsEmpty()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("Please enter the network name.",
                         "Save Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ネットワークネームを入力してください。",
                         "設定の保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            /// <summary>
            /// The message states an eight-character minimum; the length check itself is done by
            /// the caller, not here.
            /// </summary>
            public static void ShowDlg_WifiPasswordLengthInvalid()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("The passwords cannot be less than 8 characters.",
                         "Save Setting", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("パスワードの長さは8文字以上にする必要があります。",
                         "設定の保存", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }


        }
        #endregion class Setting
		
		#region class UnlockSetting
		/// <summary>
		/// Text for the unlock-password screen, kept as its own small table pair.
		/// </summary>
		public class UnlockSetting
		{
            /// <summary>
            /// Keys for the unlock screen; each one appears in both tables below.
            /// </summary>
            public enum ItemName
            {
                解锁设置,
                请输入密码,
                确认,
                取消,
                密码错误,
            }
            /// <summary>
            /// English unlock texts; private and reached only through ItemDic.
            /// </summary>
            private static Dictionary<ItemName, String> EnItemDic =
                            new Dictionary<ItemName, string>()
                            {{ItemName.解锁设置,            "Unlock Setting"},
                             {ItemName.请输入密码,"Please enter the password"},
                             {ItemName.确认,            "OK"},
                             {ItemName.取消,            "Cancel"},
                             {ItemName.密码错误,          "Password error"},
                            };

            /// <summary>
            /// Japanese unlock texts with the same keys as EnItemDic.
            /// </summary>
            private static Dictionary<ItemName, String> JpItemDic =
                            new Dictionary<ItemName, string>()
                            {{ItemName.解锁设置,            "ロック解除の設定"},
                             {ItemName.请输入密码,"パスワードを入力してください"},
                             {ItemName.确认,            "確認"},
                             {ItemName.取消,            "キャンセル"},
                             {ItemName.密码错误,          "パスワードエラー"},
                            };

            /// <summary>
            /// Selects the unlock table for the current language on each read.
            /// </summary>
            public static Dictionary<ItemName, String> ItemDic
            {
                get
                {
                    return (GuiCfg.CurLanType == LanType.English) ? EnItemDic : JpItemDic;
                }
            }
            /// <summary>
            /// Needs no language branch: both message and caption come from ItemDic, which already
            /// follows CurLanType at the moment of the call.
            /// </summary>
            public static void ShowDlg_PasswordError()
            {
                GuiCfg.userShowDlg.ShowDlg(ItemDic[ItemName.密码错误],
                    ItemDic[ItemName.解锁设置], MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion class UnlockSetting

        #region class FileDelete
        /// <summary>
        /// Holds only the instruction text for the delete-selection screen.
        /// </summary>
        public class FileDelete
        {
            /// <summary>
            /// Instruction line; the English text ends with a trailing space.
            /// </summary>
            public static string Notify { get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Please select files to be deleted. ";
                    }
                    else
                    {
                        return "削除するファイルを選んでください。";
                    }
                }
            }
        }
        #endregion
		
		#region class UserZoom
		/// <summary>
		/// Text for the zoom screen.
		/// </summary>
		public class UserZoom
		{
            /// <summary>
            /// Caption for the magnification setting.
            /// </summary>
            public static string ZoomPer { get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Magnification";
                    }
                    else
                    {
                        return "拡大率";
                    }
                }
            }

            /// <summary>
            /// Shown when zoom is used with no file selected; the caption comes from the main
            /// window's zoom label through MainForm.ItemDic.
            /// </summary>
            public static void ShowNoFilesSelected()
            {
                if (GuiCfg.CurLanType == LanType.English)
                {
                    GuiCfg.userShowDlg.ShowDlg("No files selected.",
                        GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.放大], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    GuiCfg.userShowDlg.ShowDlg("ファイルが選択されていません。",
                        GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.放大], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

        }
        #endregion
		
		#region class FilesProtected
		/// <summary>
		/// Instruction text for the lock/unlock screen.
		/// </summary>
		public class FilesProtected
		{
            /// <summary>
            /// Two-line instruction; the second line states that normal recordings cannot be
            /// locked, which callers are expected to enforce themselves.
            /// </summary>
            public static string Notify { get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Click the thumbnail to lock/unlock the file.\r\n(The normal record cannot be locked)";
                    }
                    else
                    {
                        return "ファイル保護・解除します。画像をクリックしてファイルを操作してください。\r\n（常時録画のファイルは保護できません）";
                    }
                }
            }
		}
        #endregion
		
		#region class FileDeleting
		/// <summary>
		/// Progress text for the delete-in-progress screen.
		/// </summary>
		public class FileDeleting
		{
            /// <summary>
            /// Status text shown while deletion runs, chosen by the current language on each read.
            /// </summary>
            public static string Executing { get {
                    if (GuiCfg.CurLanType == LanType.English)
                    {
                        return "Executing ......";
                    }
                    else
                    {
                        return "実行中 ......";
                    }
                }
            }
        }
        #endregion
	}
}

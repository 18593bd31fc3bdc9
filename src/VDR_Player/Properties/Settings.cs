/*
 * Exposes three user-scoped settings through ApplicationSettingsBase, each read and written under
 * a key equal to its property name. Until a value is assigned, the defaults are 30, "English" and
 * an empty string. Callers reach them through the shared Default instance.
 */
namespace VDR_Player.Properties
{
    /// <summary>
    /// 用户设置（音量、界面语言、上次选择的文件夹）
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so that indexer calls from different threads are
        /// serialized; Default returns this same object every time.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int LastVol
        {
            get
            {
                // The indexer returns an object, and the settings base converts the default text
                // "30" to the property's int type, so this cast unboxes an int.
                return ((int)(this["LastVol"]));
            }
            set
            {
                // Assigning changes only the in-memory value; ApplicationSettingsBase writes
                // user-scoped values to storage when Save is called.
                this["LastVol"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public string CurLan
        {
            get
            {
                return ((string)(this["CurLan"]));
            }
            set
            {
                this["CurLan"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastSelectFolder
        {
            get
            {
                return ((string)(this["LastSelectFolder"]));
            }
            set
            {
                this["LastSelectFolder"] = value;
            }
        }
    }
}

/*
 * Static defaults for the map component: zoom levels, the local map page path under the
 * application's startup folder, the default language, and a GPS sync interval in what is likely
 * milliseconds.
 */
using CefSharp.WinForms;
using System.IO;
using System.Windows.Forms;

namespace MapView
{
    public class Config
    {
        // 默认地图等级
        public static int defaultZLevel = 12;
        // 最大地图等级
        public static int maxZLevel = 19;
        // 最小地图等级
        public static int minZLevel = 0 ;
        // 全览地图等级
        public static int fullViewZLevel = 8;

        // 地图资源库的地址
        public static string mapWebAppPath = Path.Combine(Application.StartupPath, "mapwebapp", "index.html");
	    // 默认语言
		public static Language defaultLanguage = Language.JAPANESE;

        // GPS同步时间间隔
        public static int gpsTimeInterval = 250;
    }
}

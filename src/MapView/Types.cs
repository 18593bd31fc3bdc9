using System.Collections;
using System.Drawing;
using VDR_Player;

namespace MapView
{
    /// <summary>
    /// 地图语言
    /// </summary>
    public enum Language
    {
        /// <summary>
        /// The member name is sent as text to the page's setLanguage, so renaming a member changes
        /// what the page receives.
        /// </summary>
        JAPANESE,
        ENGLISH
    }

    /// <summary>
    /// 事件类型
    /// </summary>
    public enum EventType
    {
        /// <summary>
        /// Json.NET writes enums as numbers by default, so reordering these members changes the
        /// values the page sees.
        /// </summary>
        EVENT_VIDEO,
        MANUAL_VIDEO,
        PARKING_VIDEO
    }

    /// <summary>
    /// 摄像头（轨迹分组）
    /// </summary>
    public enum GroupType
    {
        FRONT,
        REAR
    }

    public delegate string ProcessDelegate(string traceId);

    public delegate Hashtable ProcessEventDelegate(Hashtable eventParams);

    /// <summary>
    /// 轨迹，序列化为JSON传给地图页面
    /// </summary>
    public class Trace
    {
        /// <summary>
        /// For the second part of a day-split trace, View sets this to the record time plus that
        /// part's start offset.
        /// </summary>
        public long id;
        /// <summary>
        /// 轨迹记录时间（ms，1970起）
        /// </summary>
        public long traceRecordTimestamp;
        /// <summary>
        /// 原始轨迹的记录时间
        /// </summary>
        public long originTraceTime;
        /// <summary>
        /// 原始轨迹Id（跨天截断的子轨迹指向原始轨迹）
        /// </summary>
        public long originTraceId;
        public Color color;
        /// <summary>
        /// 0：原始轨迹或截断后的第一条；1：截断后的第二条
        /// </summary>
        public int source;
        /// <summary>
        /// Key：GroupType，Value：Group
        /// </summary>
        public Hashtable groups;
    }

    /// <summary>
    /// 一个摄像头的轨迹
    /// </summary>
    public class Group
    {
        /// <summary>
        /// Key：Language，Value：标题
        /// </summary>
        public Hashtable titles;
        public GpsInf[] gpsInfos;
        public Event[] events;
        /// <summary>
        /// 出发地图标的图片
        /// </summary>
        public byte[] departureImg;
    }

    /// <summary>
    /// 事件标记
    /// </summary>
    public class Event
    {
        public long id;
        public EventType type;
        /// <summary>
        /// Key：Language，Value：标题
        /// </summary>
        public Hashtable titles;
        public string timestamp;
        public GpsInf pos;
        public byte[] image;
    }
}

/*
 * Methods the map page calls through the object bound as "browser". A departure-marker click
 * passes the trace id, as text, to MapDepartureClick. An event-marker click parses its JSON into
 * EventCallback and passes eventType and eventId to MapEventClick in a Hashtable. Each click
 * creates a new handler object.
 */
using System.Collections;
using VDR_Player;

namespace MapView
{
    /// <summary>
    /// JS回调函数，供JS调用C#函数
    /// </summary>
    public class JSCallback
    {
        /// <summary>
        /// 出发地标记被点击后回调的函数
        /// </summary>
        /// <param name="traceId"></param>
        public void clickDepartureMarker(double traceId)
        {
            MapDepartureClick mapDepartureClick = new MapDepartureClick();
            // JavaScript numbers arrive as double, so the id is turned into a string before it is
            // passed on.
            mapDepartureClick.Process(traceId.ToString(), mapDepartureClick.OnMapDepartureClick);
        }


        /// <summary>
        /// 事件标记被点击后回调的函数
        /// </summary>
        /// <param name="json"></param>
        public void clickEventMarker(string json)
        {
            // C# 解析Json格式
            // A请求Json转换成Object
            EventCallback obj = Newtonsoft.Json.JsonConvert.DeserializeObject<EventCallback>(json);
            //实例化一个哈希表，传给外部调用程序
            Hashtable eventParams = new Hashtable();
            eventParams.Add("eventType", obj.eventType);
            eventParams.Add("eventId", obj.eventId);

            MapEventClick mapEventClick = new MapEventClick();
            mapEventClick.Process(eventParams, mapEventClick.OnMapEventClick);
        }
    }

    /// <summary>
    /// JSON keys that are missing from the payload leave these ints at 0.
    /// </summary>
    public class EventCallback
    {
        public int eventType { get; set; }
        public int eventId { get; set; }
    }
}

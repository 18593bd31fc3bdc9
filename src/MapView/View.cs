/*
 * Hosts the local map page in an embedded Chromium browser that fills a WinForms panel, and drives
 * it by running the page's JavaScript functions; the page calls back through the bound "browser"
 * object. AddTrace keeps each trace by id, drops disabled GPS points, splits traces that pass the
 * next local midnight, colors each piece by its day offset from the earliest trace, and sends the
 * pieces as JSON. SetObj reads the kept traces to place the car marker, and RemoveTrace uses the
 * original-to-piece id map. firstTraceTime is the color day zero; AddTrace or
 * SetFirstTraceDateTime sets it and the removals clear it.
 */
using CefSharp;
using CefSharp.WinForms;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VDR_Player;

namespace MapView
{
    /// <summary>
    /// 地图组件
    /// </summary>
    public class View
    {
        /// <summary>
        /// Millisecond timestamp used as day zero for trace colors. -1 means it is not set yet, and
        /// then GetTraceColor returns the first color.
        /// </summary>
        long firstTraceTime = -1;

        /// <summary>
        /// 哈希表，存储轨迹信息，Ke是轨迹的Id，Value是轨迹对象Trace
        /// </summary>
        Hashtable traceMap = new Hashtable();
        /// <summary>
        /// 哈希表，存储子轨迹和原始轨迹的映射关系，Key 原始轨迹ID，Value： 子轨迹ID1 + "," + 子轨迹ID2
        /// </summary>
        Hashtable subTraceIdMap = new Hashtable();

        /// <summary>
        /// 地图的父窗口
        /// </summary>
        private Panel _parent;

        /// <summary>
        /// 轨迹显示的颜色数组
        /// </summary>
        private Color[] _traceColors;

        /// <summary>
        /// Language sent to the page each time its main frame finishes loading.
        /// </summary>
        Language _language = Language.JAPANESE;
        /// <summary>
        /// CefSharp封装好的地图容器（继承于WinForms中的Panel）
        /// </summary>
        private ChromiumWebBrowser _chromeBrowser = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="traceColors">轨迹显示的颜色数组</param>
        /// <param name="language">地图初始语言。由于总调度修改了需求，点动、视频回放会传语言参数给播放器，但不要设置地图初始语言。地图的初始语言固定设定为项目的初始语言。</param>
        /// <param name="webCachePath">地图chrome缓存路径</param>
        /// <param name="mapWebAppPath">地图页面路径</param>
        public View(Panel parent, Color[] traceColors, Language language, string webCachePath, string mapWebAppPath)
        {
            _traceColors = traceColors;
            _parent = parent;
            _language = language;

            // 初始化Chrome浏览器的设置：缓存路径
            CefSettings settings = new CefSettings();
            // CefSharp allows Cef.Initialize, called below, only once per process, so building
            // this view sets up Chromium for the whole application. The settings must be complete
            // before that call.
            settings.CachePath = webCachePath;
            settings.LogFile = webCachePath;
            settings.LogSeverity = LogSeverity.Disable;
            // 注意缓存容量的设置
            settings.CefCommandLineArgs.Add("--js-flags", "--max_old_space_size=2048");
            // 初始化
            Cef.Initialize(settings);
            // 启用javascript绑定，以供浏览器回调函数调用
            CefSharpSettings.LegacyJavascriptBindingEnabled = true;

            // The browser loads the local page at mapWebAppPath and is docked to fill the parent
            // panel.
            _chromeBrowser = new ChromiumWebBrowser(mapWebAppPath);
            _parent.Controls.Add(_chromeBrowser);
            _chromeBrowser.Dock = DockStyle.Fill;

            // 地图加载完成后设置语言和平台
            _chromeBrowser.FrameLoadEnd += (sender, args) =>
            {
                // Only main-frame loads run the setup. The page's setLanguage and setPlatform
                // functions exist only after it has loaded, and sub-frame loads would repeat the
                // calls.
                if (args.Frame.IsMain)
                {
                    SetLanguage(_language);
                    SetPlatform();
                }
            };

            // 设置回调函数
            _chromeBrowser.RegisterJsObject("browser", new JSCallback(), new BindingOptions { CamelCaseJavascriptNames = false });
        }

        /// <summary>
        /// 设置地图中心位置
        /// </summary>
        /// <param name="centerPos"></param>
        public void SetMapCenterPos(GpsInf centerPos)
        {
            // The script runs asynchronously, so no result or error from the page comes back here.
            _chromeBrowser.ExecuteScriptAsync(string.Format("setMapCenter({0}, {1})", centerPos.latitude, centerPos.longitude));
        }

        /// <summary>
        /// 设置地图中心位置，同时设定地图级别
        /// </summary>
        /// <param name="centerPos"></param>
        /// <param name="zLevel"></param>
        public void SetMapCenterPos(GpsInf centerPos, int zLevel)
        {
            try
            {
                // Exceptions from the script call are swallowed, so callers get no sign that it
                // failed.
                _chromeBrowser.ExecuteScriptAsync(string.Format("setMapCenterWithLevel({0}, {1}, {2})", centerPos.latitude, centerPos.longitude, zLevel));
            }
            catch
            { }
        }

        /// <summary>
        /// 设置语言，目前支持两种语言，日文(JAPANESE)，英文(ENGLISH)
        /// </summary>
        /// <param name="language">要设置的语言</param>
        /// <returns></returns>
        public bool SetLanguage(Language language)
        {
            try
            {
                // Sends the enum name; for example, Language.JAPANESE becomes
                // setLanguage('JAPANESE'). A true result only means the call did not throw, not
                // that the page applied the language.
                _chromeBrowser.ExecuteScriptAsync(string.Format("setLanguage('{0}')", language.ToString()));
                return true;
            }
            catch
            {
            }            
            return false;
        }

        /// <summary>
        /// 设置地图上的车辆位置
        /// </summary>
        /// <param name="traceId">轨迹Id</param>
        /// <param name="posIndex">当前车辆位置的位置信息在轨迹中的位置信息数组的索引号（轨迹根据根据的是前后距两个坐标点集合）</param>
        /// <param name="isMapCenter">该位置是否为地图中心位置</param>
        public void SetObj(long traceId, long posIndex, bool isMapCenter)
        {
            if (traceMap == null)
            {
                return;
            }

            // Ids that were never added through AddTrace are ignored, and the car marker stays
            // where it was.
            if (!traceMap.ContainsKey(traceId))
            {
                return;
            }

            GpsInf playPos;
            // traceMap holds the trace as it was passed to AddTrace, before disabled points were
            // removed, so posIndex counts those points too.
            Trace trace = (Trace)traceMap[traceId];

            GpsInf[] gpsInfos = new GpsInf[] { };
            // A group missing from the trace leaves an empty array, and the choice below skips
            // empty arrays.
            if (trace.groups.ContainsKey(GroupType.FRONT))
            {
                gpsInfos = ((Group)(trace.groups[GroupType.FRONT])).gpsInfos;
            }

            GpsInf[] gpsInfos2 = new GpsInf[] { };
            if (trace.groups.ContainsKey(GroupType.REAR))
            {
                gpsInfos2 = ((Group)(trace.groups[GroupType.REAR])).gpsInfos;
            }

            // Front points come first; rear points are used only when the trace has no front
            // points. An index at or past the end returns without moving the car, for example
            // index 10 on a 10-point array.
            if (gpsInfos.Length != 0)
            {
                if (gpsInfos.Length <= posIndex)
                {
                    return;
                }
                playPos = gpsInfos[posIndex];
            }
            else if (gpsInfos2.Length != 0)
            { 
                if (gpsInfos2.Length <= posIndex)
                {
                    return;
                } 
                playPos = gpsInfos2[posIndex];
            }
            else 
            {
                return;
            }

            // The car counts as moving only when its speed is above zero.
            bool isActive = playPos.speed_kmph > 0;
            SetCar(playPos, isActive, isMapCenter);
        }

        /// <summary>
        /// 设置车辆标记
        /// </summary>
        /// <param name="playPos">回放位置</param>
        /// <param name="isActive">是否移动</param>
        /// <param name="isMapCenter">是否为地图中心点</param>
        public void SetCar(GpsInf playPos, bool isActive, bool isMapCenter)
        {
            // A latitude or longitude of zero or below is treated as having no position, so the
            // marker is removed instead of drawn.
            if (playPos.longitude <= 0 || playPos.latitude <= 0)
            {
                RemoveCar();
                return;
            }

            // 第6个参数是车辆的方向
            _chromeBrowser.ExecuteScriptAsync(string.Format("setCarMarker({0}, {1}, {2}, {3}, {4}, {5})", 
                playPos.latitude, 
                playPos.longitude, 
                isActive.ToString().ToLower(), 
                playPos.speed_kmph, 
                isMapCenter.ToString().ToLower(),
                playPos.dir.ToString().ToLower()
            ));
        }

        /// <summary>
        /// 删除车辆标记
        /// </summary>
        public void RemoveCar()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("removeCarMarker()"));
        }

        /// <summary>
        /// 增加当前车辆位置的GPS丢失或无效警告
        /// </summary>
        public void AddGPSWarning()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("addGPSWarning()"));
        }

        /// <summary>
        /// 删除当前车辆位置的GPS丢失或无效警告
        /// </summary>
        public void RemoveGPSWarning()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("removeGPSWarning()"));
        }

        /// <summary>
        /// 在地图上显示出发地图标
        /// </summary>
        public void AddDepartures()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("addDepartures()"));
        }

        /// <summary>
        /// 在地图上删除出发地图标
        /// </summary>
        public void RemoveDepartures()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("removeDepartures()"));
        }

        /// <summary>
        /// 在地图上添加轨迹，轨迹可以增加多条
        /// </summary>
        /// <param name="traces"></param>
        public void AddTrace(Trace[] traces)
        {
            // Timestamps from the whole batch are gathered first. If no day zero is set, the
            // earliest trace in this batch becomes day zero before any color is chosen.
            List<long> vdrRecordTimestampList = new List<long>();
            foreach (Trace trace in traces)
            {
                vdrRecordTimestampList.Add(trace.traceRecordTimestamp);
                // An id that is already kept keeps its earlier Trace object, and SetObj keeps
                // reading that one.
                if (!traceMap.ContainsKey(trace.id))
                {
                    traceMap.Add(trace.id, trace);
                }
            }
            vdrRecordTimestampList.Sort();

            if (firstTraceTime == -1 && vdrRecordTimestampList.Count > 0)
            {
                firstTraceTime = vdrRecordTimestampList[0];
            }

            List<Trace> cutTraceList = new List<Trace>();
            for (int i = 0; i < traces.GetLength(0); i++)
            { 
                //  删除GPS无效的点
                Trace trace = RemoveGpsDisable(traces[i]);
                // 判断该原始轨迹是否跨天，截断原始轨迹生成两条子轨迹
                int cutIndex = GetCrossDayIndex(trace);

                // 若该轨迹跨天，截断成两个轨迹；若不跨天，则将其颜色修改（按天着色，轨迹记录的第一天所在天对应到第一个颜色，…以此类推直到最后一种颜色，如果后天天时间差超过颜色种类，则重新从第一中颜色开始设定）
                if (cutIndex > 0)
                {
                    //跨天轨迹第一部分
                    Trace item1 = new Trace();
                    // The first part keeps the original id and record time; only the second part
                    // gets a new id.
                    item1.id = trace.id;
                    item1.traceRecordTimestamp = trace.traceRecordTimestamp;
                    item1.originTraceTime = trace.traceRecordTimestamp;
                    Console.WriteLine("MapView.AddTrace() -> 轨迹：" + trace.id + " 拆分第 1 条轨迹 id：" + item1.id);
                    item1.color = GetTraceColor(item1.traceRecordTimestamp);
                    item1.source = 0;
                    item1.originTraceId = trace.id;

                    //跨天轨迹第二部分
                    Trace item2 = new Trace();
                    Hashtable item1Groups = new Hashtable();
                    Hashtable item2Groups = new Hashtable();
                    TimeSpan item2StartTime = new TimeSpan();
                    foreach (DictionaryEntry entry in trace.groups)
                    {
                        // 每组按自身的GPS点截断；未跨天的组整体归入第一部分
                        int groupCutIndex = GetCrossDayIndex(new Trace() { traceRecordTimestamp = trace.traceRecordTimestamp, groups = new Hashtable() { { entry.Key, entry.Value } } });
                        // A group with no point past midnight gets -1 and is copied whole into the
                        // first part. So does any group other than front or rear, because
                        // GetCrossDayIndex never reads those.
                        if (groupCutIndex < 0)
                        {
                            item1Groups.Add(entry.Key, entry.Value);
                            continue;
                        }

                        if (entry.Key.Equals(GroupType.FRONT))
                        {
                            Group temp = (Group)entry.Value;

                            // departureImg is copied only into the first part, and the second part
                            // leaves it unset.
                            Group item1Group = new Group()
                            {
                                titles = temp.titles,
                                events = temp.events,
                                departureImg = temp.departureImg,
                                gpsInfos = temp.gpsInfos.Take(groupCutIndex).ToArray()
                            };
                            // Example: a group with local times 23:58, 23:59, 00:01 and 00:02 has
                            // cut index 2. The first part takes 23:58 and 23:59, and Skip(1)
                            // starts the second part at 23:59, repeating that point so the two
                            // lines meet.
                            Group item2Group = new Group()
                            {
                                titles = temp.titles,
                                events = temp.events,
                                gpsInfos = temp.gpsInfos.Skip(groupCutIndex - 1).ToArray()
                            };

                            // The second part starts at the offset of its first point. When both
                            // front and rear are split, whichever group the Hashtable visits last
                            // sets this value.
                            item2StartTime = item2Group.gpsInfos[0].time;

                            item1Groups.Add(GroupType.FRONT, item1Group);
                            item2Groups.Add(GroupType.FRONT, item2Group);
                        }
                        if (entry.Key.Equals(GroupType.REAR))
                        {
                            Group temp = (Group)entry.Value;

                            Group item1Group = new Group()
                            {
                                titles = temp.titles,
                                events = temp.events,
                                departureImg = temp.departureImg,
                                gpsInfos = temp.gpsInfos.Take(groupCutIndex).ToArray()
                            };
                            Group item2Group = new Group()
                            {
                                titles = temp.titles,
                                events = temp.events,
                                gpsInfos = temp.gpsInfos.Skip(groupCutIndex - 1).ToArray()
                            };

                            item2StartTime = item2Group.gpsInfos[0].time;

                            item1Groups.Add(GroupType.REAR, item1Group);
                            item2Groups.Add(GroupType.REAR, item2Group);
                        }
                    }

                    // The id and record time of the second part are the original record time plus
                    // that offset. For example, 1,000,000 ms plus a 30-minute offset gives
                    // 2,800,000.
                    item2.id = (long)(trace.traceRecordTimestamp + item2StartTime.TotalMilliseconds);
                    Console.WriteLine("MapView.AddTrace() -> 轨迹：" + trace.id + " 拆分第 2 条轨迹 id：" + item2.id);
                    item2.traceRecordTimestamp = (long)(trace.traceRecordTimestamp + item2StartTime.TotalMilliseconds);
                    item2.originTraceTime = trace.traceRecordTimestamp;
                    item2.color = GetTraceColor(item2.traceRecordTimestamp);
                    // source marks the piece: 0 for the first part or an unsplit trace, 1 for the
                    // second part.
                    item2.source = 1;

                    item1.groups =  item1Groups;
                    item2.groups = item2Groups;
                    item2.originTraceId = trace.id;

                    // 两条子轨迹放入数组中
                    cutTraceList.Add(item1);
                    cutTraceList.Add(item2);

                    // 增加对原始轨迹的映射
                    string idList = item1.id + "," + item2.id;
                    // Hashtable.Add throws on an existing key, so Remove comes first and replaces
                    // any earlier mapping. The value is the two ids joined by a comma.
                    subTraceIdMap.Remove(trace.id);
                    subTraceIdMap.Add(trace.id, idList);
                }
                else
                {
                    // An unsplit trace maps to its own id, so RemoveTrace handles it the same way
                    // as a split one.
                    subTraceIdMap.Remove(trace.id);
                    subTraceIdMap.Add(trace.id, trace.id + "");
                    Console.WriteLine("MapView.AddTrace() -> 此条轨迹未跨天 id：" + trace.id);
                    // 计算轨迹颜色
                    trace.color = GetTraceColor(trace.traceRecordTimestamp);
                    // 设置轨迹标识，未截断的轨迹标识为0
                    trace.source = 0;
                    // 设置映射关系，未截断的轨迹映射自身
                    trace.originTraceId = trace.id;
                    // trace here is the copy made by RemoveGpsDisable, so setting these fields
                    // leaves the caller's Trace and the one in traceMap unchanged.
                    trace.originTraceTime = trace.traceRecordTimestamp;

                    cutTraceList.Add(trace);
                }
            }

            try
            {
                // Json.NET serializes the pieces into a JavaScript array literal. Any exception
                // from serializing or from running the script is ignored.
                _chromeBrowser.ExecuteScriptAsync(string.Format("addTrace({0})", JsonConvert.SerializeObject(cutTraceList.ToArray())));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lets the caller set day zero; only positive values are accepted. AddTrace sets day zero
        /// only while it is -1, so a value set here before traces are added takes effect.
        /// </summary>
        public void SetFirstTraceDateTime(long dateTime)
        {
            if (dateTime >0)
            {
                firstTraceTime = dateTime;
            }
        }

        /// <summary>
        /// 利用相对上传时间，获取轨迹颜色；相对上传时间在一天区间内的所有轨迹使用同一颜色
        /// </summary>
        /// <param name="traceRecordTimestamp">轨迹记录时间</param>
        /// <returns></returns>
        Color GetTraceColor(long traceRecordTimestamp)
        {
            // Until day zero is set, every trace gets the first color, or red when no colors were
            // given.
            if (firstTraceTime < 0 )
            {
                if (_traceColors.Length != 0) 
                {
                    return _traceColors[0];
                }
                return Color.FromArgb(255, 0, 0);
            }

            // 获取当前时区最小时间
            DateTime date1 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            // 只比较两个时间戳相差天数的绝对值，故时间不需要设置为UTC
            DateTime firstTraceRecordTimestampDateTime = date1.AddMilliseconds(firstTraceTime);
            Console.WriteLine("MapView.GetTraceColor() -> 日期最早的轨迹的日期是：" + firstTraceRecordTimestampDateTime.Date);

            // date1 is the Unix epoch converted to local time. Adding a millisecond timestamp
            // gives a local wall-clock time, and .Date gives its local calendar day.
            DateTime curtraceRecordTimestampDateTime = date1.AddMilliseconds(traceRecordTimestamp);
            Console.WriteLine("MapView.GetTraceColor() -> 传入的轨迹的日期是：" + curtraceRecordTimestampDateTime.Date);

            // This is the difference in whole local days, ignoring time of day. For example, a
            // first trace on the 1st and this one on the 5th gives 4.
            int difference = (curtraceRecordTimestampDateTime.Date - firstTraceRecordTimestampDateTime.Date).Days;
            Console.WriteLine("MapView.GetTraceColor() -> 传入和最早的轨迹的日期差：" + difference);

            // The difference wraps around the palette. With 3 colors, 4 days gives index 1; a
            // trace one day before day zero gives -1, which becomes 2 once the length is added.
            difference = difference % _traceColors.Length;
            if (difference < 0)
            {
                difference += _traceColors.Length;
            }
            if (difference < _traceColors.Length)
            {
                return _traceColors[difference];
            }
            return _traceColors[difference % _traceColors.Length];
        }

        /// <summary>
        ///  判断该轨迹中是否有GPS无效的GPS点。有的话，从轨迹中删除GPS无效点
        /// </summary>
        Trace RemoveGpsDisable(Trace trace)
        {
            // Builds a new Trace with only id, record time, color and groups; AddTrace fills the
            // other fields later. The groups are new objects but share titles, events and
            // departure images with the source.
            Trace temp = new Trace();
            temp.id = trace.id;
            temp.traceRecordTimestamp = trace.traceRecordTimestamp;
            temp.color = trace.color;
            Hashtable tempGroups = new Hashtable();
            foreach (DictionaryEntry entry in trace.groups)
            {
                Group sourceGroup = (Group)entry.Value;
                Group group = new Group()
                {
                    titles = sourceGroup.titles,
                    events = sourceGroup.events,
                    departureImg = sourceGroup.departureImg
                };
                List<GpsInf> gpsInfoList = new List<GpsInf>();
                // Keeps only points whose enable flag is true, in their original order. A group
                // with none left gets an empty array.
                for (int j = 0; j < sourceGroup.gpsInfos.GetLength(0); j++)
                {
                    if (sourceGroup.gpsInfos[j].enable == true)
                    {
                        gpsInfoList.Add(sourceGroup.gpsInfos[j]);
                    }
                }
                group.gpsInfos = gpsInfoList.ToArray();
                tempGroups.Add(entry.Key, group);
            }
            temp.groups = tempGroups;
            return temp;
        }

        /// <summary>
        /// 判断该轨迹是否跨天，跨天截断轨迹
        /// </summary>
        /// <param name="trace"></param>
        /// <returns></returns>
        int GetCrossDayIndex(Trace trace)
        {
            // 时间排序后的GPS集合
            List<double> gpsTimes = new List<double>();
            // Only front and rear groups are read. Each time is absolute milliseconds, the record
            // timestamp plus the point's offset. The list follows group iteration order and then
            // point order, and is not sorted.
            foreach (DictionaryEntry entry in trace.groups)
            {
                if (entry.Key.Equals(GroupType.FRONT))
                {
                    GpsInf[] gpsInfs = ((Group)entry.Value).gpsInfos;
                    for (int j = 0; j < gpsInfs.GetLength(0); j++)
                    {
                        gpsTimes.Add(trace.traceRecordTimestamp + gpsInfs[j].time.TotalMilliseconds);
                    }
                }

                if (entry.Key.Equals(GroupType.REAR))
                {
                    GpsInf[] gpsInfs = ((Group)entry.Value).gpsInfos;
                    for (int j = 0; j < gpsInfs.GetLength(0); j++)
                    {
                        gpsTimes.Add(trace.traceRecordTimestamp + gpsInfs[j].time.TotalMilliseconds);
                    }
                }
            }

            // -1 means no cut. It is returned for a trace with no points, or with no point past
            // midnight.
            int index = -1;
            if (gpsTimes.Count == 0)
            {
                return index;
            }
            DateTime date1 = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime date2 = date1.AddMilliseconds(gpsTimes[0]);

            // This is the midnight after the first point, in local time; a first point at 23:58
            // gives 00:00 of the next day.
            DateTime date3 = date2.AddDays(1).Date;//下一天的凌晨
            // Converted back to UTC milliseconds since the epoch, so it compares directly with the
            // values in gpsTimes.
            double timestamp = date3.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;

            // Returns the index of the first point after that midnight. The loop stops before the
            // last entry, so a point past midnight only counts if another entry follows it.
            for (int j = 0; j < gpsTimes.Count - 1; j++)
            {
                if (gpsTimes[j] > timestamp)
                {
                    return j;
                }
            }

            return index;
        }

        /// <summary>
        /// 删除轨迹
        /// </summary>
        /// <param name="traceId">轨迹Id</param>
        public void RemoveTrace(long traceId)
        {
            // An id with no mapping, such as a second-part id or one never added, is sent to the
            // page as it is.
            if (!subTraceIdMap.ContainsKey(traceId))
            {
                _chromeBrowser.ExecuteScriptAsync(string.Format("removeTrace({0})", traceId.ToString()));
                return;
            }

            // Every id in the comma-separated value is removed on the page, so both parts of a
            // split trace go.
            foreach (DictionaryEntry entry in subTraceIdMap)
            {
                if (entry.Key.Equals(traceId))
                {
                    string[] idArray = ((string)entry.Value).Split(',');
                    for (int j = 0; j < idArray.GetLength(0); j++)
                    {
                        _chromeBrowser.ExecuteScriptAsync(string.Format("removeTrace({0})", idArray[j]));
                    }
                    
                }
            }

            // traceMap and subTraceIdMap are both keyed by the original trace id.
            subTraceIdMap.Remove(traceId);
            traceMap.Remove(traceId);

            // Day zero is cleared, so the next AddTrace picks a new one from its own batch. Colors
            // of traces still shown are not recomputed.
            firstTraceTime = -1;
        }

        /// <summary>
        /// 选择平台：0：110度前视一体机；1：170度环视一体机
        /// </summary>
        void SetPlatform()
        {
            // The platform is always sent as 0.
            _chromeBrowser.ExecuteScriptAsync(string.Format("setPlatform(0)"));
        }

        /// <summary>
        /// 删除地图上所有的轨迹
        /// </summary>
        public void RemoveAllTrace()
        {
            // Clears day zero and traceMap; subTraceIdMap keeps its entries.
            firstTraceTime = -1;
            traceMap.Clear();
            _chromeBrowser.ExecuteScriptAsync(string.Format("removeAllTrace()"));
        }

        /// <summary>
        /// 在地图上增加事件标记
        /// </summary>
        public void AddEvents()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("addEvents()"));
        }


        /// <summary>
        /// 在地图上删除事件标记
        /// </summary>
        public void RemoveEvents()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("removeEvents()"));
        }

        /// <summary>
        /// 地图撤销最近一次标记事件
        /// </summary>
        public void Undo()
        {
            _chromeBrowser.ExecuteScriptAsync(string.Format("undo()"));
        }
    }
}

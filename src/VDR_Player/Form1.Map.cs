/*
 * Turns a recording's GPS log into map trace layers and passes car-marker, centring and warning
 * commands to map_view, alongside a few progress, volume and disposal handlers. Map_AddGpsTrace
 * loads the log and centres the map on the first point the first time a trace is added. It then
 * builds a titled group with an optional event marker, appends the trace to map_traceList and
 * records its id in mapIdMediaInfDic. Each map wrapper returns at once when map_appInvalid is set.
 * initTrace instead reads two NMEA asset files and hands the resulting traces straight to
 * map_view.AddTrace.
 */
using CefSharp;
using CefSharp.WinForms;
using MapView;
using SharpKml.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Vlc.DotNet.Forms;
using VDR_Player.Properties;

namespace VDR_Player
{
    public partial class Form1 : Form, IMessageFilter
	{
        // Mapにトレースを追加する
        private void Map_AddGpsTrace(MediaType mdt,MediaInfor mdInf)
        {
            // The null guard comes first because every later step, including the catch block,
            // reads mdInf.
            if (mdInf == null)
            {
                return;
            }

            DVR_File dvrFile = mdInf.dvrFile;

            // Static media never get a trace, and neither do files without a usable GPS file.
            if (dvrFile == null || !(dvrFile.GPS_FileValid) || mdt == MediaType.Static)
            {
                return;
            }
            
            // Fills dvrFile.GpsInfList, which the checks just below then validate.
            dvrFile.LoadGpsData(true);

            // An empty or invalid log adds no trace. For an item that is not Active the list is
            // cleared so its points are not held; Active items keep theirs.
            if (dvrFile.GpsInfList == null || dvrFile.GpsInfList.Count <= 0 || !dvrFile.GPS_DataValid)
            {
                if (!(mdInf.Active) && dvrFile.GpsInfList != null)
                {
                    dvrFile.GpsInfList.Clear();
                }
                return;
            }

            try
            {
                // The id is the number of entries already in mapIdMediaInfDic, so ids run 0, 1, 2
                // as traces are added. For example, with three traces already added the new trace
                // gets id 3 and shares it with its event marker.
                long identity = mapIdMediaInfDic.Count;

                // Only the first trace added while map_fistValidPlace is null centres the map;
                // later traces leave the view where it is. The first point is copied field by
                // field into a new GpsInf, so the stored place is not the object held in
                // GpsInfList.
                if (map_fistValidPlace == null)
                {
                    map_fistValidPlace = new GpsInf();

                    map_fistValidPlace.acc_x = dvrFile.GpsInfList[0].acc_x;
                    map_fistValidPlace.acc_y = dvrFile.GpsInfList[0].acc_y;
                    map_fistValidPlace.acc_z = dvrFile.GpsInfList[0].acc_z;
                    map_fistValidPlace.dir = dvrFile.GpsInfList[0].dir;
                    map_fistValidPlace.dir_latitute = dvrFile.GpsInfList[0].dir_latitute;
                    map_fistValidPlace.dir_longitude = dvrFile.GpsInfList[0].dir_longitude;
                    map_fistValidPlace.enable = dvrFile.GpsInfList[0].enable;
                    map_fistValidPlace.latitude = dvrFile.GpsInfList[0].latitude;
                    map_fistValidPlace.longitude = dvrFile.GpsInfList[0].longitude;
                    map_fistValidPlace.speed_kmph = dvrFile.GpsInfList[0].speed_kmph;
                    map_fistValidPlace.time = dvrFile.GpsInfList[0].time;

                    Map_SetMapCenterPos(map_fistValidPlace);
                }

                // 事件標記
                List<MapView.Event> listEvent = new List<MapView.Event>();
                Hashtable eventTitle = new Hashtable(); //Event用タイトル

                // Event titles join the localised video type and the log time with HTML line
                // breaks, one entry per language key.
                string str = GetVideoTypeDisp(LanType.Japanese, mdt) + "<br><br><br>" + GetVideoDateTime(LanType.Japanese, dvrFile.LogTime);
                eventTitle.Add(MapView.Language.JAPANESE, str);
                str = GetVideoTypeDisp(LanType.English, mdt) + "<br><br><br>" + GetVideoDateTime(LanType.English, dvrFile.LogTime);
                eventTitle.Add(MapView.Language.ENGLISH, str);

                // Milliseconds since the Unix epoch in UTC, kept as a string for the event and
                // parsed back to a long for the trace. For example, a log time one second after
                // the epoch in UTC gives "1000".
                string timeStamp = (dvrFile.LogTime.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc))).TotalMilliseconds.ToString(); //ミリ秒

                //トレースレイヤー用タイトル
                Hashtable traceTitle = new Hashtable();
                // Trace-layer titles use the file's relative path in place of the video type,
                // followed by the same time text.
                traceTitle.Add(MapView.Language.JAPANESE, mdInf.dvrFile.RelativeFilePath + "<br/><br/><br/>" + GetVideoDateTime(LanType.Japanese,dvrFile.LogTime));
                traceTitle.Add(MapView.Language.ENGLISH, mdInf.dvrFile.RelativeFilePath + "<br/><br/><br/>" + GetVideoDateTime(LanType.English, dvrFile.LogTime));

                //画像のbyte配列
                if (dvrFile.Thumbnail == null)
                {
                    // The thumbnail is built on demand so there is an image to encode for the
                    // marker and the departure image.
                    dvrFile.UpdateThumbmail();
                }

                // The same bytes serve as both the event marker image and the group's departure
                // image.
                byte[] image = GetByteImage(dvrFile.Thumbnail);

                // Normal and Static recordings get no event marker; every other type gets one.
                // Emergency, and any type not listed in the inner switch, keeps EVENT_VIDEO.
                switch (mdt)
                {
                    case MediaType.Normal:
                        break;
                    case MediaType.Static:
                        break;
                    default:
                        // 事件標記
                        EventType eventType = EventType.EVENT_VIDEO;
                        switch (mdt)
                        {
                            case MediaType.Manual:
                                eventType = EventType.MANUAL_VIDEO;
                                break;
                            case MediaType.Emergency:
                                eventType = EventType.EVENT_VIDEO;
                                break;
                            case MediaType.Parking:
                                eventType = EventType.PARKING_VIDEO;
                                break;
                        }
                        // The marker shares the trace id and is placed at the first GPS point of
                        // the log.
                        listEvent.Add(new MapView.Event() { id = identity, type = eventType, titles = eventTitle, timestamp = timeStamp, pos = dvrFile.GpsInfList[0], image = image });
                        break;
                }


                //トレースレイヤー
                MapView.Group gr = new MapView.Group() { titles = traceTitle, gpsInfos = dvrFile.GpsInfList.ToArray(), events = listEvent.ToArray(), departureImg = image };

                // Groups are keyed by camera side, so each trace built here holds one group: REAR
                // for rear-camera files, FRONT otherwise.
                Hashtable groups = new Hashtable();

                if (dvrFile.CamIsRear)
                {
                    groups.Add(MapView.GroupType.REAR, gr);
                }
                else
                {
                    groups.Add(MapView.GroupType.FRONT, gr);
                }

                // traceRecordTimestamp is the same epoch-millisecond value used for the event
                // timestamp, parsed back to a number.
                MapView.Trace tr = new MapView.Trace() { id = identity, traceRecordTimestamp = long.Parse(timeStamp), groups = groups };

                // The trace goes into map_traceList and its id into mapIdMediaInfDic under the
                // same key, so an id can be looked up to find its MediaInfor.
                map_traceList.Add(tr);

                mapIdMediaInfDic.Add(identity, mdInf);

                // ToArray above already copied the point references into the group's array, so
                // clearing the list for an inactive item leaves the trace's points intact.
                if (!(mdInf.Active))
                {
                    dvrFile.GpsInfList.Clear();
                }
            }
            catch
            {
                // On an exception the remaining steps are skipped, but an inactive item's points
                // are still released as on the normal path.
                if (!(mdInf.Active))
                {
                    dvrFile.GpsInfList.Clear();
                }
            }
        }

        /// <summary>
        /// Gpsラベルを設定する
        /// </summary>
        private void Map_SetCar(GpsInf gpsInf)
        {
            // Every map wrapper below does nothing while map_appInvalid is set, so callers need
            // not check it themselves.
            if (map_appInvalid)
            {
                return;
            }
            // The second argument is true only for a positive speed, so a stopped car at 0 km/h
            // passes false.
            map_view.SetCar(gpsInf, (gpsInf.speed_kmph > 0), true);
            gpsInf.CopyTo(map_lastSetCarPos);
        }

        /// <summary>
        /// Mapの表示中心を位置音じて、Zoomを設定する
        /// </summary>
        private void Map_SetMapCenterPos(GpsInf gpsInf, int zoomLevel)
        {
            if (map_appInvalid)
            {
                return;
            }
            // A null position, or a zoom level of zero or below, is ignored entirely; the view and
            // map_lastSetGpsCenterPos are then left unchanged.
            if (gpsInf != null && zoomLevel > 0)
            {
                map_view.SetMapCenterPos(gpsInf, zoomLevel);
                gpsInf.CopyTo(map_lastSetGpsCenterPos);
            }
        }

        /// <summary>
        /// Mapの表示中心を位置音じます
        /// </summary>
        private void Map_SetMapCenterPos(GpsInf gpsInf)
        {
            if (map_appInvalid)
            {
                return;
            }
            // Works like the zoom overload but leaves the zoom level to the view; a null position
            // is ignored.
            if (gpsInf != null)
            {
                map_view.SetMapCenterPos(gpsInf);
                gpsInf.CopyTo(map_lastSetGpsCenterPos);
            }
        }

        /// <summary>
        /// Gpsラベルを削除する
        /// </summary>
        private void Map_RemoveCar()
        {
            if (map_appInvalid)
            {
                return;
            }
            map_view.RemoveCar();
        }

        /// <summary>
        /// Gpsトレースを全部削除する
        /// </summary>
        private void Map_RemoveAllTrace()
        {
            if (map_appInvalid)
            {
                return;
            }
            // Removing all traces also removes the car marker, and the marker is removed first.
            map_view.RemoveCar();
            map_view.RemoveAllTrace();
        }

        /// <summary>
        /// Gps無効警告ラベルを表示する
        /// </summary>
        private void Map_GpsInvalid()
        {
            if (map_appInvalid)
            {
                return;
            }
            map_view.AddGPSWarning();
        }
        /// <summary>
        /// Gps無効警告ラベルを削除する
        /// </summary>
        private void Map_ClearGpsWaring()
        {
            if (map_appInvalid)
            {
                return;
            }
            // Unlike the other wrappers, any exception from removing the warning is discarded
            // here.
            try
            {
                map_view.RemoveGPSWarning();
            }catch{ }
        }

        private void label_mapLocation_TextChanged(object sender, EventArgs e)

        {
            // The location text is copied into 地图 only while the map is not shown in the main
            // window view.
            if (!(this.地图.MapIsInMainWindowView))
            {
                this.地图.LabelText =label_mapLocation.Text;
            }
        }
        
        /// <summary>
        /// Builds two traces from assets: a FRONT trace with an event-video marker and a REAR trace
        /// with a parking-video marker, each from an NMEA file plus the shared Event.png. Both go
        /// to map_view.AddTrace in one call. Unlike Map_AddGpsTrace, it does not check
        /// map_appInvalid and does not touch map_traceList or mapIdMediaInfDic.
        /// </summary>
        private void initTrace()
        {
            //トレースリストの生成
            List<MapView.Trace> traceList = new List<MapView.Trace>();

            //位置情報リストの生成
            List<GpsInf> gpsInfList = new List<GpsInf>();

            //GPSデータをNMEAファイルから読み込む
            string[] NMEA_FileName = "20200101183433_Front.NMEA".Split('_');
            // The start time comes from the file-name part before '_': characters 0–3 give the
            // year, then two characters each give month, day, hour, minute and second.
            string NMEA_TimeString = NMEA_FileName[0];
            int Year = int.Parse(NMEA_TimeString.Substring(0, 4));
            int Month = int.Parse(NMEA_TimeString.Substring(4, 2));
            int Day = int.Parse(NMEA_TimeString.Substring(6, 2));
            int Hour = int.Parse(NMEA_TimeString.Substring(8, 2));
            int Min = int.Parse(NMEA_TimeString.Substring(10, 2));
            int Sec = int.Parse(NMEA_TimeString.Substring(12, 2));
            DateTime loaDateTime = new DateTime(Year, Month, Day, Hour, Min, Sec);

            // The DateTime built above has Unspecified kind, so ToUniversalTime treats it as local
            // time and the epoch offset depends on the machine's time zone.
            string Timestamp = (loaDateTime.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc))).TotalMilliseconds.ToString(); //ミリ秒
            
            StreamReader streamReader = new StreamReader(string.Format(@"{0}\assets\20200101183433_Front.NMEA", Application.StartupPath));
            String PosDataString;

            while ((PosDataString = streamReader.ReadLine()) != null)
            {
                // Each line is split on commas. Field 0 sets enable, which is true only when the
                // field is "0". Fields 2 and 3 give latitude and longitude, 4 and 5 their
                // direction flags, 6 the heading and 7 the speed.
                string[] PosData = PosDataString.Split(',');     
                bool enable = (PosData[0] == "0");
                float latitude = float.Parse(PosData[2]);
                float longitude = float.Parse(PosData[3]);
                int dir_latitute = int.Parse(PosData[4]);
                int dir_longitude = int.Parse(PosData[5]);
                UInt16 dir = Convert.ToUInt16(PosData[6]);
                UInt16 speed_kmph = Convert.ToUInt16(PosData[7]);
                float accX = float.Parse("0");//現在のメソッドでは取得できない
                float accY = float.Parse("0");
                float accZ = float.Parse("0");

                // Every point in this trace gets the same time of five minutes, with acceleration
                // fixed at zero.
                gpsInfList.Add(new GpsInf { time = new TimeSpan(0, 0, 5, 0),enable = enable,latitude = latitude,longitude = longitude,dir_latitute = dir_latitute,dir_longitude = dir_longitude,dir = dir,speed_kmph = speed_kmph,acc_x =accX,acc_y = accY,acc_z =accZ });
            }  
           
            
            streamReader.Close();

            //事件標記
            FileStream fs = new FileStream(string.Format(@"{0}\assets\Event.png", Application.StartupPath), FileMode.Open, FileAccess.Read);
            // The whole PNG is read in one call to serve as the marker image; the same file is
            // read again for the second trace.
            byte[] image = new BinaryReader(fs).ReadBytes((int)fs.Length);
            fs.Close();

            List<MapView.Event> listEvent1 = new List<MapView.Event>();
            Hashtable eventTitle1 = new Hashtable(); //Event用タイトル
            eventTitle1.Add(MapView.Language.JAPANESE, "事件錄画<br><br><br>2020年01月01日 18時34分33秒");
            eventTitle1.Add(MapView.Language.ENGLISH, "English Test");
            // The marker id and timestamp both equal the trace's epoch milliseconds. Its position
            // is a fixed point written here, not one of the parsed points.
            listEvent1.Add(new MapView.Event() { id = long.Parse(Timestamp), type = MapView.EventType.EVENT_VIDEO, titles = eventTitle1, timestamp = Timestamp, pos = new GpsInf() { time = new TimeSpan(0, 0, 0, 0), enable = true, latitude = float.Parse("41.763017"), longitude = float.Parse("123.405037") , dir_latitute = int.Parse("0"), dir_longitude = int.Parse("1"), dir = Convert.ToUInt16("135"), speed_kmph = Convert.ToUInt16("128"), acc_x = float.Parse("0"), acc_y = float.Parse("0"), acc_z = float.Parse("0") }, image = image });

            //トレースレイヤー
            Hashtable traceTitle1 = new Hashtable();
            traceTitle1.Add(MapView.Language.JAPANESE, "1");
            MapView.Group group1 = new MapView.Group() { titles = traceTitle1, gpsInfos = gpsInfList.ToArray(), events = listEvent1.ToArray() };

            Hashtable groups1 = new Hashtable();
            // The first trace is filed as the FRONT group; the second is filed as REAR.
            groups1.Add(MapView.GroupType.FRONT, group1);

            // The trace id and the record timestamp are the same epoch-millisecond value.
            MapView.Trace trace1 = new MapView.Trace() { id = long.Parse(Timestamp), traceRecordTimestamp = long.Parse(Timestamp), groups = groups1 };

            traceList.Add(trace1);

            // The second trace repeats the same steps with a second asset file, a point time of
            // ten minutes, a parking marker and a REAR group.
            List<GpsInf> gpsInfList2 = new List<GpsInf>();

            //GPSデータをNMEAファイルから読み込む
            string[] NMEA_FileName2 = "20200101235845_Front.NMEA".Split('_');
            string NMEA_TimeString2 = NMEA_FileName2[0];
            int Year2 = int.Parse(NMEA_TimeString2.Substring(0, 4));
            int Month2 = int.Parse(NMEA_TimeString2.Substring(4, 2));
            int Day2 = int.Parse(NMEA_TimeString2.Substring(6, 2));
            int Hour2 = int.Parse(NMEA_TimeString2.Substring(8, 2));
            int Min2 = int.Parse(NMEA_TimeString2.Substring(10, 2));
            int Sec2 = int.Parse(NMEA_TimeString2.Substring(12, 2));
            DateTime loaDateTime2 = new DateTime(Year2, Month2, Day2, Hour2, Min2, Sec2);

            string Timestamp2 = (loaDateTime2.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc))).TotalMilliseconds.ToString(); //ミリ秒

            StreamReader streamReader2 = new StreamReader(string.Format(@"{0}\assets\20200101235845_Front.NMEA", Application.StartupPath));
            String PosDataString2;

            while ((PosDataString2 = streamReader2.ReadLine()) != null)
            {
                string[] PosData2 = PosDataString2.Split(',');
                bool enable2 = (PosData2[0] == "0");
                float latitude2 = float.Parse(PosData2[2]);
                float longitude2 = float.Parse(PosData2[3]);
                int dir_latitute2 = int.Parse(PosData2[4]);
                int dir_longitude2 = int.Parse(PosData2[5]);
                UInt16 dir2 = Convert.ToUInt16(PosData2[6]);
                UInt16 speed_kmph2 = Convert.ToUInt16(PosData2[7]);
                float accX2 = float.Parse("0");//現在のメソッドでは取得できない
                float accY2 = float.Parse("0");
                float accZ2 = float.Parse("0");

                gpsInfList2.Add(new GpsInf { time = new TimeSpan(0, 0, 10, 0), enable = enable2, latitude = latitude2, longitude = longitude2, dir_latitute = dir_latitute2, dir_longitude = dir_longitude2, dir = dir2, speed_kmph = speed_kmph2, acc_x = accX2, acc_y = accY2, acc_z = accZ2 });
            }
            

            streamReader2.Close();

            //事件標記
            FileStream fs3 = new FileStream(string.Format(@"{0}\assets\Event.png", Application.StartupPath), FileMode.Open, FileAccess.Read);
            byte[] image2 = new BinaryReader(fs3).ReadBytes((int)fs3.Length);
            fs3.Close();

            List<MapView.Event> listEvent2 = new List<MapView.Event>();
            Hashtable eventTitle2 = new Hashtable(); //Event用タイトル
            eventTitle2.Add(MapView.Language.JAPANESE, "駐車錄画<br><br><br>2020年01月01日 23時58分45秒");
            eventTitle2.Add(MapView.Language.ENGLISH, "English Test");
            listEvent2.Add(new MapView.Event() { id = long.Parse(Timestamp2), type = MapView.EventType.PARKING_VIDEO, titles = eventTitle2, timestamp = Timestamp2, pos = new GpsInf() { time = new TimeSpan(0, 0, 0, 0), enable = true, latitude = float.Parse("41.817261"), longitude = float.Parse("123.331460"), dir_latitute = int.Parse("0"), dir_longitude = int.Parse("1"), dir = Convert.ToUInt16("135"), speed_kmph = Convert.ToUInt16("128"), acc_x = float.Parse("0"), acc_y = float.Parse("0"), acc_z = float.Parse("0") }, image = image2 });

            //トレースレイヤー
            Hashtable traceTitle2 = new Hashtable();
            traceTitle2.Add(MapView.Language.JAPANESE, "1");
            MapView.Group group2 = new MapView.Group() { titles = traceTitle2, gpsInfos = gpsInfList2.ToArray(), events = listEvent2.ToArray() };

            Hashtable groups2 = new Hashtable();
            groups2.Add(MapView.GroupType.REAR, group2);

            MapView.Trace trace2 = new MapView.Trace() { id = long.Parse(Timestamp2), traceRecordTimestamp = long.Parse(Timestamp2), groups = groups2 };

            traceList.Add(trace2);

            // Both traces are sent to the view together as one array.
            map_view.AddTrace(traceList.ToArray());
        }

        private void backgroundWorker_loadGps_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The map's progress indicator is reset when the GPS-loading worker finishes. If the
            // loaded folder is not valid, PreLoadForder is called.
            地图.Percent = 0;

            if (!IsLoadFolderValid())
            {
                PreLoadForder();
                return;
            }
        }

        private void backgroundWorker_loadGps_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Shows the worker's reported percentage on the map's progress indicator.
            // BackgroundWorker raises this event on the thread that started the worker when that
            // thread has a synchronization context, as a WinForms UI thread does.
            地图.Percent = e.ProgressPercentage; ;
        }

        private void dC_VolCtrl1_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the volume control shows the volume panel; a click on the video
            // surface hides it again.
            panel_vol.VolCtrlVisiable = true;
        }

        /// <summary>
        /// 音量とミュートの設定
        /// </summary>
        void dC_VolCtrl1_VolumeChanged(int percent)
        {
            // Stores the new level before calling VolumActive, which takes no argument.
            volCtrl_playVolume = percent;

            VolumActive();
        }

        private void vlcControl_play_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click on the video surface closes the volume control.
            HideVolumeCtrl();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only when it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

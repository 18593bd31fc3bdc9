/*
 * Builds MapView.View on a bare panel, feeds it traces, and reads back the JSON passed in its last
 * addTrace script. The tests check how a recording that crosses midnight is split per camera
 * group, how traces are coloured by day counted from a first day, and where the car marker lands
 * after a trace id is reused. One test drives Form1.Map_AddGpsTrace on a Form1 built without its
 * constructor, to see which camera group a file name gives. Another checks that the map title
 * button keeps its percentage when made narrow.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using CefSharp.WinForms;
using MapView;
using Newtonsoft.Json.Linq;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// The map: the traces MapView.View hands to the page, read from the scripts the browser stand-in records.
    /// </summary>
    public class MapTests
    {
        // Form1.Map_Init's colours, one per day
        static readonly Color[] DayColors =
        {
            Color.FromArgb(0, 0, 255), Color.FromArgb(255, 0, 0), Color.FromArgb(0, 128, 0), Color.FromArgb(255, 255, 255),
            Color.FromArgb(255, 0, 255), Color.FromArgb(173, 216, 230), Color.FromArgb(255, 255, 0)
        };

        /// <summary>
        /// The browser is taken as the panel's first child, which is the control the view adds to
        /// the empty panel.
        /// </summary>
        static MapView.View NewView(out ChromiumWebBrowser browser)
        {
            var panel = new Panel();
            var view = new MapView.View(panel, DayColors, MapView.Language.ENGLISH, Form1.appTempFolder + "webcache", Path.Combine(Application.StartupPath, "mapwebapp", "index.html"));
            browser = (ChromiumWebBrowser)panel.Controls[0];
            return view;
        }

        static JArray LastAddTrace(ChromiumWebBrowser browser)
        {
            // Only the most recent addTrace call counts, and Last throws if none was made; the
            // lock keeps Scripts from changing while it is searched.
            lock (browser.Scripts)
            {
                string s = browser.Scripts.Last(x => x.StartsWith("addTrace("));
                // The substring drops the leading "addTrace(" and the closing parenthesis: its
                // length is the whole script less the ten characters of "addTrace()", which leaves
                // the JSON array of traces.
                return JArray.Parse(s.Substring("addTrace(".Length, s.Length - "addTrace()".Length));
            }
        }

        static long Ms(DateTime local)
        {
            // Milliseconds since the Unix epoch after converting local time to UTC, the unit
            // traceRecordTimestamp is compared in.
            return (long)(local.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
        }

        static Trace DayTrace(long id, DateTime start, float latitude = 35.65f)
        {
            var group = new Group { gpsInfos = new[] { TestCard.Point(latitude, 139.74f) }, events = new Event[0] };
            // One FRONT group with a single point; the latitude argument lets a later test tell
            // apart two traces that share an id.
            return new Trace { id = id, traceRecordTimestamp = Ms(start), groups = new Hashtable { { GroupType.FRONT, group } } };
        }

        static string ColorOf(JToken trace)
        {
            // Maps the trace's "R, G, B" string back to its DayColors index, so "0" means the
            // first day's colour; First throws for a colour not in the table.
            Color c = DayColors.First(x => (string)trace["color"] == string.Format("{0}, {1}, {2}", x.R, x.G, x.B));
            return Array.IndexOf(DayColors, c).ToString();
        }

        [Fact]
        public void RecordingCrossingMidnightIsSplitAfterItsInvalidPointsAreDropped()
        {
            using (var card = new TestCard())
            {
                // 23:59:57 + 24 points of 250 ms: midnight at the 13th point; points 2 and 3 invalid
                var points = Enumerable.Range(0, 24).Select(i => TestCard.Point(35.66f + i * 0.0004f, 139.75f + i * 0.0006f, i != 1 && i != 2)).ToArray();
                card.AddGps("NORMAL", "20240501235957_Front.mp4", points);
                var dvrFile = new DVR_File(card.AddFile("NORMAL", "20240501235957_Front.mp4"), MediaType.Normal);
                dvrFile.LoadGpsData(true);

                // the trace as Form1.Map_AddGpsTrace makes it
                var group = new Group { gpsInfos = dvrFile.GpsInfList.ToArray(), events = new Event[0] };
                var trace = new Trace { id = 0, traceRecordTimestamp = Ms(dvrFile.LogTime), groups = new Hashtable { { GroupType.FRONT, group } } };
                var view = NewView(out var browser);
                view.AddTrace(new[] { trace });

                JArray sent = LastAddTrace(browser);
                // The recording is cut at midnight, and the midnight sample (index 12, at 3 s) is
                // kept at both ends. The first part holds indices 0–12 less the two invalid ones
                // (13 − 2 = 11); the second holds indices 12–23 (12 points).
                Assert.Equal(2, sent.Count);
                JArray before = (JArray)sent[0]["groups"]["FRONT"]["gpsInfos"], after = (JArray)sent[1]["groups"]["FRONT"]["gpsInfos"];
                Assert.Equal(11, before.Count);
                Assert.All(before.Concat(after), p => Assert.True((bool)p["enable"]));
                Assert.Equal(TimeSpan.FromSeconds(3), TimeSpan.Parse((string)before.Last["time"]));
                Assert.Equal(TimeSpan.FromSeconds(3), TimeSpan.Parse((string)after.First["time"]));
                Assert.Equal(12, after.Count);
                // Both parts keep the original id as originTraceId, and source numbers them 0 and
                // 1. The second part's timestamp is the midnight it starts at, so it gets the next
                // day's colour.
                Assert.Equal(new long[] { 0, 0 }, sent.Select(t => (long)t["originTraceId"]));
                Assert.Equal(new[] { 0, 1 }, sent.Select(t => (int)t["source"]));
                Assert.Equal(Ms(new DateTime(2024, 5, 2)), (long)sent[1]["traceRecordTimestamp"]);
                Assert.Equal(new[] { "0", "1" }, sent.Select(ColorOf));
            }
        }

        [Fact]
        public void FrontAndRearGroupsAreSplitEachAtItsOwnMidnightPoint()
        {
            // 23:59:57: front 24 points (midnight at the 13th), rear 8 points, all before midnight
            var front = new Group { gpsInfos = Enumerable.Range(0, 24).Select(i => new GpsInf { enable = true, time = TimeSpan.FromMilliseconds(250 * i) }).ToArray(), events = new Event[0] };
            var rear = new Group { gpsInfos = front.gpsInfos.Take(8).ToArray(), events = new Event[0] };
            var trace = new Trace { id = 0, traceRecordTimestamp = Ms(new DateTime(2024, 5, 1, 23, 59, 57)), groups = new Hashtable { { GroupType.FRONT, front }, { GroupType.REAR, rear } } };
            var view = NewView(out var browser);
            view.AddTrace(new[] { trace });

            JArray sent = LastAddTrace(browser);
            // Front splits 13/12 with its midnight point in both halves. Rear lies wholly before
            // midnight, so it goes only to the first part, and the second part has no REAR key at
            // all.
            Assert.Equal(2, sent.Count);
            Assert.Equal(13, ((JArray)sent[0]["groups"]["FRONT"]["gpsInfos"]).Count);
            Assert.Equal(12, ((JArray)sent[1]["groups"]["FRONT"]["gpsInfos"]).Count);
            Assert.Equal(8, ((JArray)sent[0]["groups"]["REAR"]["gpsInfos"]).Count);
            Assert.Null(sent[1]["groups"]["REAR"]);
        }

        [Fact]
        public void EachRecordingsTraceIsFiledUnderItsOwnCamera()
        {
            const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            using (var card = new TestCard())
            {
                // Form1 exists only behind its licence check: an object of it with the fields Map_AddGpsTrace uses
                var form1 = (Form1)FormatterServices.GetUninitializedObject(typeof(Form1));
                // Suppressing finalization keeps the form's finalizer from running over fields the
                // constructor never set.
                GC.SuppressFinalize(form1);
                var traces = new List<Trace>();
                // Fields are found by name through reflection, so a renamed field fails here at
                // run time with a null reference.
                typeof(Form1).GetField("map_traceList", Any).SetValue(form1, traces);
                typeof(Form1).GetField("map_fistValidPlace", Any).SetValue(form1, new GpsInf());
                form1.mapIdMediaInfDic = new Dictionary<long, MediaInfor>();
                foreach (string name in new[] { "20240501100000_Front.mp4", "20240501101000_Rear.mp4" })
                {
                    card.AddGps("EVENT", name, TestCard.Point(35.65f, 139.74f));
                    var mi = new MediaInfor { dvrFile = new DVR_File(card.AddFile("EVENT", name), MediaType.Emergency) };
                    mi.dvrFile.Thumbnail = new Bitmap(1, 1);
                    typeof(Form1).GetMethod("Map_AddGpsTrace", Any).Invoke(form1, new object[] { MediaType.Emergency, mi });
                }

                // Each trace has exactly one group, keyed by the camera at the end of its file
                // name: _Front gives FRONT and _Rear gives REAR.
                Assert.Equal(new[] { GroupType.FRONT, GroupType.REAR }, traces.Select(t => t.groups.Keys.Cast<GroupType>().Single()).ToArray());
            }
        }

        [Fact]
        public void TracesAreColouredByDayFromTheFirstTracesDay()
        {
            var day0 = new DateTime(2024, 5, 1, 10, 0, 0);
            var view = NewView(out var browser);

            // as backgroundWorker_loadGps: the card's first day set first, then batches in any order
            view.SetFirstTraceDateTime(Ms(day0.Date));
            view.AddTrace(new[] { DayTrace(0, day0.AddDays(1)) });
            // The colour index is the number of days since the first day, modulo the seven
            // colours: day +1 gives 1, day +8 gives 8 mod 7 = 1, and day +0 gives 0.
            Assert.Equal(new[] { "1" }, LastAddTrace(browser).Select(ColorOf));
            view.AddTrace(new[] { DayTrace(1, day0.AddDays(8)), DayTrace(2, day0) });
            Assert.Equal(new[] { "1", "0" }, LastAddTrace(browser).Select(ColorOf));

            // after removing all, the earliest trace of the next batch is the first day; earlier days wrap round
            view.RemoveAllTrace();
            view.AddTrace(new[] { DayTrace(3, day0.AddDays(5)), DayTrace(4, day0.AddDays(3)) });
            // Of days +5 and +3, day +3 becomes the first day, so +5 gets 2 and +3 gets 0; day +2
            // then lies one day earlier and wraps round to 6.
            Assert.Equal(new[] { "2", "0" }, LastAddTrace(browser).Select(ColorOf));
            view.AddTrace(new[] { DayTrace(5, day0.AddDays(2)) });
            Assert.Equal(new[] { "6" }, LastAddTrace(browser).Select(ColorOf));
        }

        [Fact]
        public void CarIsPlacedOnTheTraceNowAddedUnderARemovedId()
        {
            var day0 = new DateTime(2024, 5, 1, 10, 0, 0);
            var view = NewView(out var browser);
            // Returns the latest setCarMarker script, whose first argument is the latitude of the
            // point the car is placed on.
            Func<string> lastCar = () => { lock (browser.Scripts) return browser.Scripts.Last(x => x.StartsWith("setCarMarker(")); };

            view.AddTrace(new[] { DayTrace(0, day0) });
            view.RemoveTrace(0);
            // Same id 0 as the removed trace but a different latitude, so the marker shows which
            // of the two traces was used.
            view.AddTrace(new[] { DayTrace(0, day0, 34.5f) });
            view.SetObj(0, 0, true);
            Assert.StartsWith("setCarMarker(34.5, ", lastCar());

            // as Form1 reloads a card: all removed, ids counted from 0 again
            view.RemoveAllTrace();
            view.AddTrace(new[] { DayTrace(0, day0, 33.5f) });
            view.SetObj(0, 0, true);
            Assert.StartsWith("setCarMarker(33.5, ", lastCar());
        }

        [Fact]
        public void MapTitleBarNarrowerThanItsButtonsKeepsWorking()
        {
            using (var title = new MButton())
            {
                // The button is widened and set, then made narrower than its buttons before
                // Percent is set again; the new value must still read back.
                title.Width = 298;
                title.Percent = 50;
                title.Width = 40;
                title.Percent = 60;
                Assert.Equal(60, title.Percent);
            }
        }
    }
}

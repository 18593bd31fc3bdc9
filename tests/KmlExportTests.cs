/*
 * Writes a recording's loaded GPS list with SaveToKMx to a .kml file or a .kmz archive and reads
 * the XML back. The first test checks that only points marked enabled become placemarks, and that
 * each placemark holds longitude then latitude. The second test checks that both writers return
 * false when the target folder does not exist.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace VDR_Player.Tests
{
    /// <summary>
    /// Kmz/Kml Output: the playing recording's GPS list (as Form1 loads it) written by SaveToKMx and read back.
    /// </summary>
    public class KmlExportTests
    {
        private static readonly XNamespace Kml = "http://www.opengis.net/kml/2.2";

        [Theory]
        [InlineData(".kml")]
        [InlineData(".kmz")]
        public void EachValidGpsPointBecomesAPlacemarkAtLonLat(string ext)
        {
            using (var card = new TestCard())
            {
                string video = card.AddFile("NORMAL", "20240501103000_Front.mp4");
                // Five samples with two disabled (the 36.5/140.5 one and the 0/0 one), so three
                // placemarks are expected, in this order.
                GpsInf[] points = { TestCard.Point(35.001f, 139.002f), TestCard.Point(36.5f, 140.5f, false), TestCard.Point(35.003f, 139.004f),
                    TestCard.Point(0f, 0f, false), TestCard.Point(35.005f, 139.006f) };
                card.AddGps("NORMAL", "20240501103000_Front.mp4", points);
                var file = new DVR_File(video, MediaType.Normal);
                file.LoadGpsData(true);
                string path = Path.Combine(card.Root, "track" + ext);

                XDocument doc;
                if (ext == ".kmz")
                {
                    Assert.True(SaveToKMx.SaveToKmz(path, file.GpsInfList));
                    // A .kmz is read as a zip whose doc.kml entry holds the document;
                    // Assert.Single fails if that entry is missing or repeated.
                    using (var zip = new ZipArchive(File.OpenRead(path)))
                    using (Stream s = Assert.Single(zip.Entries, e => e.FullName == "doc.kml").Open())
                    {
                        doc = XDocument.Load(s);
                    }
                }
                else
                {
                    Assert.True(SaveToKMx.SaveToKml(path, file.GpsInfList));
                    doc = XDocument.Load(path);
                }

                Assert.Equal(Kml + "kml", doc.Root.Name);
                // Each coordinates text is split at commas and parsed with the invariant culture,
                // so a comma-decimal locale cannot change the numbers; index 0 is longitude and
                // index 1 is latitude.
                List<double[]> coords = doc.Descendants(Kml + "Placemark")
                    .Select(p => p.Element(Kml + "Point").Element(Kml + "coordinates").Value.Trim().Split(',')
                        .Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToList();
                GpsInf[] valid = points.Where(p => p.enable).ToArray();
                Assert.Equal(valid.Length, coords.Count);
                for (int i = 0; i < valid.Length; i++)
                {
                    // The 1e-5 tolerance absorbs the widening of the float samples to double, e.g.
                    // 35.001f is not exactly 35.001.
                    Assert.True(Math.Abs(coords[i][0] - valid[i].longitude) < 1e-5 && Math.Abs(coords[i][1] - valid[i].latitude) < 1e-5,
                        string.Join(",", coords[i]) + " is not " + valid[i].longitude + "," + valid[i].latitude);
                }
            }
        }

        [Fact]
        public void PathThatCannotBeWrittenReturnsFalse()
        {
            var list = new List<GpsInf> { TestCard.Point(35f, 139f) };
            // A fresh GUID gives a folder name that cannot already exist, so neither writer can
            // create its file there.
            string path = Path.Combine(Path.GetTempPath(), "no_such_dir_" + Guid.NewGuid().ToString("N"), "track");
            Assert.False(SaveToKMx.SaveToKml(path + ".kml", list));
            Assert.False(SaveToKMx.SaveToKmz(path + ".kmz", list));
        }
    }
}

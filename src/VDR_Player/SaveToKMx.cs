/*
 * Writes GPS fixes to KML or KMZ files with SharpKml. Each method builds a Document holding one
 * Placemark point per enabled GpsInf, wraps it in a Kml root and saves it to a newly created file.
 * Both return false instead of throwing when the name or list is missing or any step fails. They
 * return true once the stream has been written.
 */
using System;
using System.Collections.Generic;
using System.IO;

using SharpKml.Base;
using SharpKml.Dom;
using SharpKml.Engine;

namespace VDR_Player
{
    public class SaveToKMx
    {
        /// <summary> 保存Gps信息到Kml文件 </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="GpsInfList">GPS信息</param>
        /// <returns>成功返回True,失败返回False</returns>
        public static bool SaveToKml(string fileName, List<GpsInf> GpsInfList)
        {
            // An empty list is not rejected; it yields a document with no placemarks.
            if (string.IsNullOrEmpty(fileName) || GpsInfList == null || GpsInfList.Count < 0)
            {
                return false;
            }

            try
            {
                var doc = new SharpKml.Dom.Document();

                for (int i = 0; i < GpsInfList.Count; i++)
                {
                    // Fixes whose enable flag is false are skipped, so a list of 10 with 3
                    // disabled gives 7 placemarks.
                    if (GpsInfList[i].enable == true)
                    {
                        var point = new SharpKml.Dom.Point();
                        point.Coordinate = new Vector(GpsInfList[i].latitude, GpsInfList[i].longitude);

                        var pm = new Placemark();
                        pm.Geometry = point;
                        doc.AddFeature(pm);
                    }
                }

                var kml = new SharpKml.Dom.Kml();
                kml.Feature = doc;

                // File.Create replaces any existing file of the same name; here the path is made
                // absolute first.
                var kmlFile = KmlFile.Create(kml, false);
                using (var stream = File.Create(Path.GetFullPath(fileName)))
                {
                    kmlFile.Save(stream);
                    stream.Close();
                }
            }
            catch
            {
                // Any exception, whether from building the document or from opening or writing the
                // file, is reported only as false.
                return false;
            }

            return true;
        }


        /// <summary> 保存Gps信息到Kmz文件 </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="GpsInfList">GPS信息</param>
        /// <returns>成功返回True,失败返回False</returns>
        public static bool SaveToKmz(string fileName, List<GpsInf> GpsInfList)
        {
            if (string.IsNullOrEmpty(fileName) || GpsInfList == null || GpsInfList.Count < 0)
            {
                return false;
            }

            try
            {
                var doc = new SharpKml.Dom.Document();

                for (int i = 0; i < GpsInfList.Count; i++)
                {
                    if (GpsInfList[i].enable == true)
                    {
                        var point = new SharpKml.Dom.Point();
                        point.Coordinate = new Vector(GpsInfList[i].latitude, GpsInfList[i].longitude);

                        var pm = new Placemark();
                        pm.Geometry = point;
                        doc.AddFeature(pm);
                    }
                }

                var kml = new SharpKml.Dom.Kml();
                kml.Feature = doc;

                var kmlObj = KmlFile.Create(kml, false);
                // The same KML object is packed into a KMZ archive before saving; unlike
                // SaveToKml, the file name goes to File.Create as given.
                var kmzFile = KmzFile.Create(kmlObj);

                using (var stream = File.Create(fileName))
                {
                    kmzFile.Save(stream);
                    stream.Close();
                }
            }
            catch
            {
                return false;
            }

            return true;
        }
    }
}

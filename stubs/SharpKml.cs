// Stand-in for SharpKml (SharpKml.Core): writes KML 2.2 documents of point placemarks, and KMZ (a zip holding doc.kml).
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;

namespace SharpKml.Base
{
    public class Vector
    {
        public Vector(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; private set; }

        public double Longitude { get; private set; }
    }
}

namespace SharpKml.Dom
{
    using SharpKml.Base;

    public abstract class Element
    {
        internal const string Namespace = "http://www.opengis.net/kml/2.2";

        internal abstract void Write(XmlWriter writer);
    }

    public abstract class Feature : Element
    {
    }

    public abstract class Geometry : Element
    {
    }

    public class Kml : Element
    {
        public Feature Feature { get; set; }

        internal override void Write(XmlWriter writer)
        {
            writer.WriteStartElement("kml", Namespace);
            if (Feature != null)
            {
                Feature.Write(writer);
            }
            writer.WriteEndElement();
        }
    }

    public class Document : Feature
    {
        private readonly List<Feature> features = new List<Feature>();

        public void AddFeature(Feature feature)
        {
            features.Add(feature);
        }

        internal override void Write(XmlWriter writer)
        {
            writer.WriteStartElement("Document", Namespace);
            foreach (Feature feature in features)
            {
                feature.Write(writer);
            }
            writer.WriteEndElement();
        }
    }

    public class Placemark : Feature
    {
        public Geometry Geometry { get; set; }

        internal override void Write(XmlWriter writer)
        {
            writer.WriteStartElement("Placemark", Namespace);
            if (Geometry != null)
            {
                Geometry.Write(writer);
            }
            writer.WriteEndElement();
        }
    }

    public class Point : Geometry
    {
        public Vector Coordinate { get; set; }

        internal override void Write(XmlWriter writer)
        {
            writer.WriteStartElement("Point", Namespace);
            writer.WriteElementString("coordinates", Namespace,
                XmlConvert.ToString(Coordinate.Longitude) + "," + XmlConvert.ToString(Coordinate.Latitude));
            writer.WriteEndElement();
        }
    }
}

namespace SharpKml.Engine
{
    using SharpKml.Dom;

    public class KmlFile
    {
        private Element root;

        /// <summary>
        /// The duplicates argument is ignored here, whereas SharpKml uses it to decide whether
        /// repeated object ids are allowed.
        /// </summary>
        public static KmlFile Create(Element root, bool duplicates)
        {
            return new KmlFile { root = root };
        }

        public void Save(Stream stream)
        {
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Encoding = new UTF8Encoding(false),
                Indent = true
            };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartDocument();
                root.Write(writer);
                writer.WriteEndDocument();
            }
        }
    }

    public class KmzFile
    {
        private KmlFile kml;

        public static KmzFile Create(KmlFile kml)
        {
            return new KmzFile { kml = kml };
        }

        public void Save(Stream stream)
        {
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
            {
                using (Stream entry = zip.CreateEntry("doc.kml").Open())
                {
                    kml.Save(entry);
                }
            }
        }
    }
}

/*
 * Describes one recorded camera file, working out its camera location and recording time from a
 * file name of the form "<14 digits>_<location>". It also finds a matching NMEA-named file two
 * folders up and decodes that file's fixed 24-byte big-endian records into GpsInf entries. Setting
 * FileName resets every name-derived field and then parses them again. The constructor sets
 * FileName and the media type before building GPS_File. LoadGpsData must run before GpsInfList or
 * GPS_DataValid mean anything. Instances sort by LogTime, and the read-only attribute of the file
 * is exposed as isLocked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Drawing;

namespace VDR_Player
{
    public class DVR_File : IComparable<DVR_File>
    {
        /// <summary>
        /// Front Camera flag in Film File Name
        /// </summary>
        public static string FrontCamFlg = "Front";
       
        /// <summary>
        /// Rear Camera flag in Film File Name
        /// </summary>
        public static string RearCamFlg = "Rear";

        private MediaType _Type = MediaType.Invalid;
        /// <summary>
        /// Filename of DVR Film, Hint--> "RearCam Flg"
        /// </summary>
        private string _FileName = "";
        public string FileName
        {
            get{
                return _FileName;
            }
            set{
                // Only the length of this layout is used: the date part must be exactly 14
                // characters, read as yyyyMMddHHmmss.
                const string dateLayout = "00000000000000";
                _FileName = value;
                // Clearing the cached thumbnail and the derived fields first means a name that
                // fails to parse leaves nothing from the previous name, except _LogTime, which
                // only a successful parse changes.
                this._Thumbnail = null;
                _logTimeValid = false;
                _CameraLocation = "";
                _LogDateStr = "";
                _logTimeStr = "";



                {
                    string justName = Path.GetFileNameWithoutExtension(_FileName);
                    try
                    {
                        string justDateTime = "";

                        #region Decode CameraLayout
                        // The first underscore splits the name. For "<14 digits>_Rear", split is
                        // 14, so the location is "Rear" and the 14 digits are parsed. A name that
                        // starts with "_" or has no underscore keeps an empty location and is
                        // parsed as a whole.
                        int split = justName.IndexOf("_");
                        if (split > 0)
                        {
                            _CameraLocation = justName.Substring(split + 1);
                            justDateTime = justName.Substring(0, split);
                        }
                        else justDateTime = justName;
                        #endregion

                        #region Decode LogDateTime
                        if (justDateTime.Length == dateLayout.Length)
                        {
                            // Convert.ToInt32 throws on non-digits and DateTime throws on
                            // out-of-range fields such as month 13. Either goes to the catch,
                            // which shows the raw name as the date string and leaves LogTimeValid
                            // false.
                            _LogTime = new DateTime(
                                Convert.ToInt32(justDateTime.Substring(0, 4)), Convert.ToInt32(justDateTime.Substring(4, 2)), Convert.ToInt32(justDateTime.Substring(6, 2)),
                                Convert.ToInt32(justDateTime.Substring(8, 2)), Convert.ToInt32(justDateTime.Substring(10, 2)), Convert.ToInt32(justDateTime.Substring(12, 2))
                                );
                            _LogDateStr = string.Format("{0:0000}-{1:00}-{2:00}", _LogTime.Year, _LogTime.Month, _LogTime.Day);
                            _logTimeStr = string.Format("{0:00}:{1:00}:{2:00}", _LogTime.Hour, _LogTime.Minute, _LogTime.Second);
                            _logTimeValid = true;
                        }
                        else
                            _LogDateStr = justName;
                        #endregion

                    }
                    catch { _LogDateStr = justName; }
                }

            }
        }

        /// <summary>
        /// Camera Location
        /// </summary>
        private string _CameraLocation = "";
        public string CameraLocation { get { return _CameraLocation; } }

        /// <summary>
        /// True if is rear
        /// </summary>
        public bool CamIsRear
        {
            // The comparison ignores case, so a location of "REAR" or "rear" also counts as rear.
            get { return (String.Compare(_CameraLocation, DVR_File.RearCamFlg, true)==0); }
        }

        /// <summary>
        /// Media Type Value
        /// </summary>
        public MediaType Type { get { return _Type; } }

        /// <summary>
        /// True if LogTime value is valid
        /// </summary>
        private bool _logTimeValid = false;
        public bool LogTimeValid { get { return _logTimeValid; } }

        /// <summary>
        /// Log Time of Film
        /// </summary>
        private DateTime _LogTime = new DateTime(2000, 1, 1);
        public DateTime LogTime { get { return _LogTime; } }

        /// <summary>
        /// Log Date String
        /// </summary>
        private string _LogDateStr = "";
        public string LogDateStr { get { return _LogDateStr; } }

        /// <summary>
        /// Log Time String
        /// </summary>
        private string _logTimeStr = "";
        public string LogTimeStr { get { return _logTimeStr; } }

        /// <summary>
        /// GPS File
        /// </summary>
        public string GPS_File = "";

        /// <summary>
        /// True if GPS File given
        /// </summary>
        public bool GPS_FileValid { get { return File.Exists(GPS_File)||(Type == MediaType.Static); } }

        /// <summary>
        /// True if GPS Data is Valid
        /// </summary>
        private bool _gpsDataValid = false;
        public bool GPS_DataValid { get { return _gpsDataValid; } }

        /// <summary>
        /// GPS DataList of Film
        /// </summary>
        public List<GpsInf> GpsInfList = new List<GpsInf>();

        /// <summary>
        /// Film file with its GPS file
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="type"></param>
        public DVR_File(string fileName, MediaType type)
        {
            FileName = fileName;
            _Type = type;
            // The GPS path goes up two folder levels from the film file, then down into
            // SYSTEM\NMEA\<folder for the type>. For example, root\Movie\clip.MP4 maps to
            // root\SYSTEM\NMEA\<folder>\clip.NMEA. The media type only picks the subfolder.
            GPS_File = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(fileName)), "SYSTEM", "NMEA", Dcf_FilesInf.GetGPSFolderByMediaType(type), Path.GetFileNameWithoutExtension(fileName) + ".NMEA");
        }

        /// <summary>
        /// Update thumbnail image
        /// </summary>
        public void UpdateThumbmail()
        {
            try
            {
                if (!string.IsNullOrEmpty(this._FileName))
                {
                    if (Type == MediaType.Static)
                    {
                        // Static media are loaded directly as the image. Other types go through
                        // GetThumbnail with a PNG path in the shared thumbnail folder.
                        _Thumbnail = GetThumbnails.LoadImage(_FileName);
                        
                    }
                    else
                    {
                        // The folder string is joined by plain concatenation, so
                        // Form1.thumbnailFolder must already end with a path separator. Any
                        // failure leaves _Thumbnail unchanged, which is null after a FileName
                        // change.
                        _Thumbnail = GetThumbnails.GetThumbnail(_FileName, Form1.thumbnailFolder + Path.GetFileNameWithoutExtension(this._FileName) + ".png");
                    }
                }
            }
            catch { }
        }


        private Image _Thumbnail = null;
        public Image Thumbnail
        {
            get { return _Thumbnail; }
            set { _Thumbnail = value; }
        }

        /// <summary>
        /// Read Unsigned Int32 Data from Stream,
        /// </summary>
        /// <param name="binRd"></param>
        /// <returns></returns>
        static private UInt32 GpsReadUInt32(BinaryReader binRd)
        {
            try
            {
                // Reads four bytes most significant first, so 00 00 01 02 gives 258. A read past
                // the end throws and the catch returns 0.
                return ((((((UInt32)binRd.ReadByte() << 8) | binRd.ReadByte()) << 8) | binRd.ReadByte()) << 8) | binRd.ReadByte();
            }
            catch { return 0; }
        }

        /// <summary>
        /// Read Unsigned Int16 Data from Stream,
        /// </summary>
        /// <param name="binRd"></param>
        /// <returns></returns>
        static private UInt16 GpsReadUInt16(BinaryReader binRd)
        {
            try
            {
                // Two bytes, high byte first: 01 02 gives 258, and 0 is returned if the stream
                // ends.
                return (UInt16)(((UInt16)(binRd.ReadByte() << 8)) | binRd.ReadByte());
            }
            catch { return 0; }
        }

        /// <summary>
        /// Load GPS Data from GPS File
        /// </summary>
        public void LoadGpsData(bool addDisableDatas = true)
        {
            // Both results are reset first, so a missing or unreadable file leaves an empty list
            // and GPS_DataValid false.
            _gpsDataValid = false;
            GpsInfList.Clear();

            if (GPS_FileValid)
            {
                if (File.Exists(GPS_File))
                {
                    try
                    {
                        BinaryReader stream = new BinaryReader(File.OpenRead(GPS_File));

                        try
                        {
                            int count = 0;
                            // Each record is 24 bytes: 2 skipped, 1 format, 1 enable, 4 + 4
                            // coordinates, 2 direction letters, 2 heading, 2 speed and 3 × 2
                            // acceleration. A trailing piece shorter than 24 bytes is ignored.
                            while (stream.BaseStream.Length - stream.BaseStream.Position >= 24)
                            {
                                GpsInf inf = new GpsInf();

                                // The time offset is the record index times the configured
                                // interval in milliseconds. With an interval of 200, record 5 is
                                // placed at 1000 ms. The index also advances for records that are
                                // not added, so times stay tied to file position.
                                inf.time = new TimeSpan(0, 0, 0, 0, MapView.Config.gpsTimeInterval * count);

                                stream.ReadUInt16();

                                byte subv = stream.ReadByte();
                                inf.format = (subv == 1) ? true : false;
                                inf.enable = (stream.ReadByte() == 1) ? true : false;
                                if (inf.enable)
                                {
                                    // One enabled record anywhere in the file is enough to mark
                                    // the data valid.
                                    _gpsDataValid = true;
                                }

                                UInt16 temp;
                                Int16 i16;

                                //Stream is servied as big endian data
                                double A = (double)(((((((stream.ReadByte() << 8) + stream.ReadByte()) << 8) + stream.ReadByte()) << 8) + stream.ReadByte())) / 921600d;
                                // Both values are built from four bytes, high byte first, as int
                                // and then scaled by the same divisor.
                                double B = (double)(((((((stream.ReadByte() << 8) + stream.ReadByte()) << 8) + stream.ReadByte()) << 8) + stream.ReadByte())) / 921600d;

                                if (subv == 1)
                                {
                                    // Format 1 applies a fixed linear correction that mixes both
                                    // raw values into each coordinate. Every other format value
                                    // uses the scaled values unchanged.
                                    inf.latitude = (float)(A - A * 0.00010695 + B * 0.000017464 + 0.0046017);
                                    inf.longitude = (float)(B - A * 0.000046038 - B * 0.000083043 + 0.010040);
                                }
                                else
                                {
                                    inf.latitude = (float)A;
                                    inf.longitude = (float)B;
                                }


                                inf.dir_latitute = stream.ReadByte();
                                inf.dir_longitude = stream.ReadByte();


                                temp = (UInt16)stream.ReadByte();
                                temp = (UInt16)((temp << 8) + stream.ReadByte());
                                inf.dir = temp;

                                temp = (UInt16)stream.ReadByte();
                                temp = (UInt16)((temp << 8) + stream.ReadByte());
                                inf.speed_kmph = temp;

                                //acc_x
                                temp = (UInt16)stream.ReadByte();
                                temp = (UInt16)((temp << 8) + stream.ReadByte());
                                // The 16-bit value is read as signed and then divided by 1000. For
                                // example, bytes FF 38 give 65336, then -200, then -0.2.
                                i16 = (Int16)(temp);
                                inf.acc_x = i16 / 1000f;

                                //acc_y
                                temp = (UInt16)stream.ReadByte();
                                temp = (UInt16)((temp << 8) + stream.ReadByte());
                                i16 = (Int16)(temp);
                                inf.acc_y = i16 / 1000f;

                                //acc_z
                                temp = (UInt16)stream.ReadByte();
                                temp = (UInt16)((temp << 8) + stream.ReadByte());
                                i16 = (Int16)(temp);
                                inf.acc_z = i16 / 1000f;

                                // Disabled records are dropped only when addDisableDatas is false.
                                // Even then, format-1 records are kept if the map option for that
                                // format is on.
                                if (addDisableDatas || inf.enable || (GuiCfg.enGpsFormatShowMap && subv == 0x01))
                                    GpsInfList.Add(inf);

                                count++;
                            }
                        }
                        catch { }
                        // Reached both after a normal end and after a read error mid-file, so
                        // records decoded before the error remain in the list.
                        stream.Close();
                        
                    }
                    catch { }
                }
            }
        }

        public int CompareTo(DVR_File other)
        {
            // Any instance sorts after null.
            if (other == null)
                return 1;

            // Files whose names never parsed keep the initial _LogTime value, so they sort
            // together at that point.
            return this.LogTime.CompareTo(other.LogTime);
        }

        public bool isLocked
        {
            get
            {
                bool isRO = false;
                try
                {
                    // Any error, such as an empty or invalid path, reports the file as unlocked.
                    isRO = new FileInfo(FileName).IsReadOnly;
                }
                catch
                { }

                return isRO;
            }
            set
            {
                try
                {
                    // Nothing happens when the file does not exist. Errors from the attribute
                    // calls are swallowed, so a failed lock gives no signal to the caller.
                    if (File.Exists(FileName))
                    {
                        FileInfo _fi = new FileInfo(FileName);
                        _fi.IsReadOnly = value;

                        // Writes the file's attributes, with the read-only bit changed, back to
                        // the path.
                        File.SetAttributes(this.FileName, _fi.Attributes);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Relative File Path
        /// </summary>
        public string RelativeFilePath = "";
    }
}

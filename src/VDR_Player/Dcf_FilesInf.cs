using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;



namespace VDR_Player
{
    /// <summary>
    /// Scans a card root: known top-level folders, GPS folders under SYSTEM\NMEA, and a sorted
    /// media list per type. loadFolderPath and sysSettingFile are static, so the most recent load
    /// sets them for all instances.
    /// </summary>
    public class Dcf_FilesInf
    {
        /// <summary>
        /// 一级目录即文件夹名称标识 - 类型
        /// </summary>
        public enum TopFolderName:int
        {
            Event ,
            Manual,
            Normal,
            Parking,
            Picture,
            System,
            /// <summary>
            /// count must stay last because IsTopFolderValid uses it as the loop bound.
            /// </summary>
            count,
        }
        /// <summary>
        /// 一级目录即文件夹名称标识 - 映射字符串
        /// </summary>
        public readonly static Dictionary<TopFolderName, string> topFolderNameDic = new Dictionary<TopFolderName,string>()
        {
            { TopFolderName.Event,  "EVENT"},
            { TopFolderName.Manual, "MANUAL"},
            { TopFolderName.Normal, "NORMAL"},
            { TopFolderName.Parking, "PARKING"},
            { TopFolderName.Picture, "PICTURE"},
            { TopFolderName.System, "SYSTEM"}
        };
        /// <summary>
        /// 一级目录即文件夹名称标识 - 反向映射字符串
        /// </summary>
        public readonly static Dictionary<string, TopFolderName> topFolderNameRvDic = new Dictionary<string, TopFolderName>()
        {
            { "EVENT",          TopFolderName.Event},
            { "MANUAL",         TopFolderName.Manual},
            { "NORMAL",         TopFolderName.Normal},
            { "PARKING",        TopFolderName.Parking},
            { "PICTURE",        TopFolderName.Picture},
            { "SYSTEM",         TopFolderName.System}
        };

        /// <summary>
        /// 一级目录即文件夹类型和视频类型之间的映射关系
        /// </summary>
        public readonly static Dictionary<string, MediaType> topFolderMediaTypeDic = new Dictionary<string, MediaType>()
        {
            { "NORMAL",         MediaType.Normal},
            { "EVENT",          MediaType.Emergency},
            { "MANUAL",         MediaType.Manual},
            { "PARKING",        MediaType.Parking},
            { "PICTURE",        MediaType.Static}
        };


        public Dcf_FilesInf(string folderPath)
        {
            LoadFolder(folderPath);
        }

        private Dcf_FilesInf()
        {
            // This also clears the static loadFolderPath shared with every other instance.
            Dcf_FilesInf.loadFolderPath = "";
            _topFolderState.Clear();
            _gpsFolderState.Clear();
            _firstLogTimeValid = false;
            _firstLogTime = DateTime.Now;
        }

        /// <summary>
        /// 加载的文件夹路径
        /// </summary>
        public static string loadFolderPath = "";
        /// <summary>
        /// 存储gps数据的文件夹
        /// </summary>
        public readonly static string gpsFolderName = "NMEA";
        /// <summary>
        /// Setting文件名称
        /// </summary>
        public static readonly string sysSettingFileName = "setting.conf";
        /// <summary>
        /// Setting文件绝对路径
        /// </summary>
        public static string sysSettingFile = "";
        /// <summary>
        /// For example "E:\" gives "E:\SYSTEM\setting.conf".
        /// </summary>
        public static string GetSettingFile(string folder)
        {
            return Path.Combine(folder, topFolderNameDic[TopFolderName.System], sysSettingFileName);
        }
        public bool IsSettingFileExist
        {
            get
            {
                try { return File.Exists(sysSettingFile);}
                catch { return false; }
            }
        }

        /// <summary>
        /// GPS文件存储目录名称标识 - 类型
        /// </summary>
        public enum GpsFolderName:int
        {
            Event,
            Manual,
            Normal,
            Parking,
            /// <summary>
            /// count must stay last because IsGpsFolderValid uses it as the loop bound.
            /// </summary>
            count,
        }
        /// <summary>
        /// GPS文件存储目录名称标识 - 映射字符串
        /// </summary>
        public readonly static Dictionary<GpsFolderName, string> gpsFolderNameDic = new Dictionary<GpsFolderName, string>()
        {
            { GpsFolderName.Event, "EVENT"},
            { GpsFolderName.Manual, "MANUAL"},
            { GpsFolderName.Normal, "NORMAL"},
            { GpsFolderName.Parking, "PARKING"}
        };
        /// <summary>
        /// GPS文件存储目录名称标识 - 反向映射字符串
        /// </summary>
        public readonly static Dictionary<string, GpsFolderName> gpsFolderNameRvDic = new Dictionary<string, GpsFolderName>()
        {
            { "EVENT", GpsFolderName.Event },
            { "MANUAL", GpsFolderName.Manual },
            { "NORMAL", GpsFolderName.Normal },
            { "PARKING", GpsFolderName.Parking }
        };
        /// <summary>
        /// GPS文件存储目录名称
        /// </summary>
        /// <param name="mdType">文件夹映射类型</param>
        /// <returns>存储GPS数据的本文件夹名称</returns>
        public static String GetGPSFolderByMediaType(MediaType mdType)
        {
            // Static, Invalid and any other type return an empty name, which the DVR_File path
            // combine receives as an empty segment.
            switch (mdType)
            {
                case MediaType.Normal: return gpsFolderNameDic[GpsFolderName.Normal];
                case MediaType.Manual: return gpsFolderNameDic[GpsFolderName.Manual];
                case MediaType.Emergency: return gpsFolderNameDic[GpsFolderName.Event];
                case MediaType.Parking: return gpsFolderNameDic[GpsFolderName.Parking];
                default: break;
            }
            return "";
        }


        /// <summary>
        /// 一级目录文件夹支持的视频格式
        /// </summary>
        public readonly static string[] supportedFileExts = { ".mp4" };

        /// <summary>
        /// Top Folder State Dictionary
        /// 一级目录文件夹状态
        /// </summary>
        public Dictionary<TopFolderName, bool> topFolderState
        {
            get { return _topFolderState; }
        }

        /// <summary>
        /// Media List Dictionary
        /// 文件列表
        /// </summary>
        public Dictionary<MediaType, List<DVR_File>> mediaListDic
        {
            get { return _mediaListDic; }
        }

        /// <summary>
        /// Valid Falg of Top Folder which contains video
        /// 检查一级文件夹的有效性
        /// </summary>
        public bool IsTopFolderValid
        {
            get 
            {
                bool isValid=false;

                // Any single known top folder makes the card valid, SYSTEM alone included. Only
                // true is ever stored.
                if (topFolderState != null) 
                {
                    //只要有一个以上一级文件夹存在，认为有效
                    for (TopFolderName state = TopFolderName.Event; state < TopFolderName.count;state++ )
                    {
                        if (topFolderState.ContainsKey(state))
                        {
                            if (topFolderState[state]) isValid = true;
                        }
                    }
                }
                return isValid;
            }
        }

        /// <summary>
        /// Gps Folder State
        /// Gps文件夹状态
        /// </summary>
        public Dictionary<GpsFolderName, bool> gpsFolderState
        {
            get { return _gpsFolderState; }
        }

        /// <summary>
        /// GPS文件夹有效性
        /// </summary>
        public bool IsGpsFolderValid
        {
            get
            {
                // All four GPS folders must be present. An empty state gives false.
                bool isValid = true;

                if (gpsFolderState == null)
                {
                    isValid = false;
                }
                else
                {
                    for (GpsFolderName state = GpsFolderName.Event; state < GpsFolderName.count; state++)
                    {
                        if (!gpsFolderState.ContainsKey(state) || !gpsFolderState[state]) isValid = false;
                    }
                }
                return isValid;
            }
        }

        /// <summary>
        /// Valid Falg
        /// </summary>
        public bool Valid
        {
            // GPS folder state plays no part in validity.
            get { return IsTopFolderValid; }
        }

        /// <summary>
        /// LoadFolder clears these dictionaries rather than replacing them, so references obtained
        /// earlier see the new contents.
        /// </summary>
        public Dictionary<TopFolderName, bool> _topFolderState = new Dictionary<TopFolderName, bool>();
        public Dictionary<MediaType, List<DVR_File>> _mediaListDic = new Dictionary<MediaType, List<DVR_File>>();
        public Dictionary<GpsFolderName, bool> _gpsFolderState = new Dictionary<GpsFolderName, bool>();

        /// <summary>
        /// Folder Path
        /// </summary>
        public string FolderPath { get; set; }

        private bool _firstLogTimeValid = false;
        /// <summary>
        /// True if any file contains valid LogTime
        /// </summary>
        public bool FirstLogTimeValid { get { return _firstLogTimeValid; } }

        /// <summary>
        /// Smallest LogTime of segments in SD
        /// </summary>
        private DateTime _firstLogTime = DateTime.Now;
        public DateTime FirstLogTime { get { return _firstLogTime; } }

        /// <summary>
        /// Load a invalid file infomation in spec. hierarchy
        /// 在指定的目录下加载一个带有无效目录结构的SD卡
        /// </summary>
        /// <param name="folderPath"></param>
        /// <returns></returns>
        public bool LoadFolder(string folderPath)
        {
            _topFolderState.Clear();
            _gpsFolderState.Clear();
            _mediaListDic.Clear();

            _firstLogTimeValid = false;
            // Now is only a placeholder until the first film with a valid LogTime is found.
            _firstLogTime = DateTime.Now;
            Dcf_FilesInf.loadFolderPath = folderPath;

            //Setting文件路径
            Dcf_FilesInf.sysSettingFile = GetSettingFile(folderPath);

            
            FolderPath = folderPath;

            // If the root cannot be listed, the state stays empty and LoadFolder returns false.
            try
            {
                DirectoryInfo DirInf = new DirectoryInfo(folderPath);
                //
                //  读取第一层目录文件夹
                //
                foreach (DirectoryInfo topFolderInf in DirInf.GetDirectories())
                try
                {
                    // Names must match exactly with upper case, so a folder named "Normal" is
                    // ignored. The try around each folder lets one unreadable folder fail without
                    // stopping the rest.
                    if (topFolderNameRvDic.ContainsKey(topFolderInf.Name))
                    {

                        topFolderState.Add(topFolderNameRvDic[topFolderInf.Name], true);
                        //
                        //  判断是否是系统文件夹，系统文件夹下存在Gps子文件夹
                        //
                        if (topFolderNameRvDic[topFolderInf.Name] == TopFolderName.System)
                        {
                            // The NMEA folder is matched case-insensitively, but the GPS
                            // subfolders below it are matched by exact name.
                            foreach (DirectoryInfo subFolderInf in topFolderInf.GetDirectories())
                                if (subFolderInf.Name.ToUpper() == gpsFolderName)
                                {
                                    //
                                    //  读取Gps数据文件夹
                                    //
                                    foreach (DirectoryInfo gpsSubFolderInf in subFolderInf.GetDirectories())
                                    {
                                        if (gpsFolderNameRvDic.ContainsKey(gpsSubFolderInf.Name))
                                        {
                                            _gpsFolderState.Add(gpsFolderNameRvDic[gpsSubFolderInf.Name], true);
                                        }
                                    }
                                }
                        }

                        // SYSTEM has no media type, so it gets no list.
                        if (topFolderMediaTypeDic.ContainsKey(topFolderInf.Name))
                        {
                            List<DVR_File> dvrFileList = null;
                            MediaType mT = topFolderMediaTypeDic[topFolderInf.Name];
                            // Each media type maps to one folder name, so in practice a new list
                            // is created here. The lookup keeps a list shared if two folders ever
                            // map to the same type.
                            if (_mediaListDic.ContainsKey(topFolderMediaTypeDic[topFolderInf.Name]))
                            {
                                dvrFileList = _mediaListDic[topFolderMediaTypeDic[topFolderInf.Name]];
                            }
                            else
                            {
                                dvrFileList = new List<DVR_File>();
                                _mediaListDic.Add(topFolderMediaTypeDic[topFolderInf.Name], dvrFileList);
                            }

                            foreach (FileInfo FilesInf in topFolderInf.GetFiles())
                            {
                                // Video folders accept only .mp4. PICTURE accepts jpg, png and
                                // bmp, in any case.
                                if (mT != MediaType.Static)
                                {
                                    if (FilesInf.Extension.ToLower() == ".mp4")
                                    {
                                        DVR_File dvrFile = new DVR_File(FilesInf.FullName, topFolderMediaTypeDic[topFolderInf.Name]);
                                        dvrFile.RelativeFilePath = topFolderInf.Name + @"\" + FilesInf.Name;
                                        dvrFileList.Add(dvrFile);
                                        // FirstLogTime considers only films, never pictures.
                                        if (dvrFile.LogTimeValid)
                                        {
                                            if (!_firstLogTimeValid)
                                            {
                                                _firstLogTimeValid = true;
                                                _firstLogTime = dvrFile.LogTime;
                                            }
                                            else if (dvrFile.LogTime < _firstLogTime)
                                            {
                                                _firstLogTime = dvrFile.LogTime;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    string fileExt = FilesInf.Extension.ToLower();
                                    if(fileExt == ".jpg" || fileExt == ".png" || fileExt == ".bmp")
                                    {
                                        DVR_File dvrFile = new DVR_File(FilesInf.FullName, topFolderMediaTypeDic[topFolderInf.Name]);
                                        dvrFile.RelativeFilePath = topFolderInf.Name + @"\" + FilesInf.Name;
                                        dvrFileList.Add(dvrFile);
                                    }

                                }
                                
                            }
                            // Sorting goes by LogTime. List.Sort is not stable, so files with the
                            // same second, such as front and rear, may come out in either order.
                            dvrFileList.Sort();
                        }
                    }
                }
                catch { }
            }
            catch { }


            return this.Valid;
        }


        /// <summary>
        /// 不标准存储路径下的视频文件列表
        /// </summary>
        public List<FileInfo> UnStdVideoList = new List<FileInfo>();
        /// <summary>
        /// Needs FolderPath from LoadFolder. The whole tree is scanned, standard folders included,
        /// and errors are not caught. The old list instance is cleared before being replaced, so
        /// holders of it see it empty.
        /// </summary>
        public void LoadUnStdVideos()
        {
            UnStdVideoList.Clear();
            UnStdVideoList = GetFolderVideosByEx(new DirectoryInfo(this.FolderPath));
        }
        /// <summary>
        /// Depth-first: a directory's own files come before those of its subdirectories.
        /// </summary>
        private List<FileInfo> GetFolderVideosByEx(DirectoryInfo dirInf)
        {
            
            List<FileInfo> retList = new List<FileInfo>();

            foreach (FileInfo FilesInf in dirInf.GetFiles())
            {
                //judge file type
                if ( supportedFileExts.Contains(FilesInf.Extension.ToLower()))
                {
                    retList.Add(FilesInf);
                }

            }

            foreach (DirectoryInfo subDir in dirInf.GetDirectories())
                retList.AddRange(GetFolderVideosByEx(subDir));
            return retList;
        }
        
    }
}

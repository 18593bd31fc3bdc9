/*
 * Declares the main player window's controls and shared state and builds the window. The
 * constructor shows a start page for a minimum time, creates the designer controls, checks the
 * license, registers the form as an application-wide message filter and runs the initialisers from
 * the other part of this class in a fixed order before starting the three timers. The per-camera
 * media dictionaries, the libVLC option list, map bookkeeping and the dialogs created with the
 * form are declared here. UpdateLan re-applies translated text from GuiCfg everywhere and re-runs
 * the media-type layout. The message filter hides the volume popup and the progress slide when
 * mouse activity happens elsewhere.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.ComponentModel;
using System.Threading;

using Microsoft.Win32;

using Newtonsoft.Json;

using Vlc.DotNet.Core;
using Vlc.DotNet.Core.Interops;
using Vlc.DotNet.Core.Interops.Signatures;

using OpenFileDialog = System.Windows.Forms.OpenFileDialog;

using Application = System.Windows.Forms.Application;
using Label = System.Windows.Forms.Label;
using Panel = System.Windows.Forms.Panel;
using ColorDialog = System.Windows.Forms.ColorDialog;
using VlcControl = Vlc.DotNet.Forms.VlcControl;



namespace VDR_Player
{
    public partial class Form1 : Form, IMessageFilter
    {
        #region Windows Form 系统
        /// <summary>
        /// Optional host for the control bar; GeneralDialog_Init re-parents panel_playCtrl into it
        /// only when it is non-null.
        /// </summary>
        private Panel panel_play;
        /// <summary>
        /// Win32 system-command message and its close, minimise and maximise command codes, with
        /// the same values as the Windows headers.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_CLOSE = 0xF060;
        private const int SC_MINIMIZE = 0xF020;
        private const int SC_MAXIMIZE = 0xF030;
        #endregion

        #region 界面控件
        private System.ComponentModel.IContainer components;
        private DC_Controls.PanelNF panel_main;
        private DC_Controls.PanelNF panel_media;
        private DC_Controls.PanelNF panel_accCurve;
        /// <summary>
        /// Its Tick handler applies pending seek requests flagged by vlc_needUpdateTime.
        /// </summary>
        private System.Windows.Forms.Timer timer_gn10ms;
        /// <summary>
        /// The five media-type buttons; DCButton_Init adds them to dcButtonTypeGroup in the order
        /// that matches MediaType.
        /// </summary>
        private DC_Button 常时录像;
        private DC_Button 照片;
        private DC_Button 停车录像;
        private DC_Button 手动录像;
        private DC_Button 事件录像;
        /// <summary>
        /// Zoom buttons; DCButton_Init orders them in dcButtonZoomGroup to match ZoomType, and
        /// their visibility follows GuiCfg.enSideZoomCtrl.
        /// </summary>
        private DC_Button btZoom_None;
        private DC_Button btZoom_BottomRight;
        private DC_Button btZoom_TopRight;
        private DC_Button btZoom_BottomLeft;
        private DC_Button btZoom_TopLeft;
        private DC_Controls.PanelNF panel_playCtrl;
        private DC_Button btVCtrl_preFrame;
        private DC_Button btVCtrl_vedioCut;
        private DC_Button btVCtrl_playPause;
        private DC_Button btVCtrl_nextVedio;
        private DC_Button btVCtrl_stop;
        private DC_Button btVCtrl_preVedio;
        private DC_Button btVCtrl_nextFrame;
        private Label label_vedioPlayState;
        private DC_Button btVCtrl_fullScreen;
        private DC_Button btVCtrl_volume;
        private DC_Button btVCtrl_playSpeed;
        private OpenFileDialog dlg_openVideoFile;
        private BackgroundWorker backgroundWorker_loadingVideosByEx;
        private DC_Controls.PanelNF panel_mediaList;
        private Label label_playTime;
        private DC_Controls.PanelNF panel_playBkg;
        private System.Windows.Forms.Timer timer_gn100ms;
        private DC_Controls.PanelNF panel_vlcPlay;
        private MenuStrip menuStrip_main;
        private ToolStripMenuItem 文件;
        private ToolStripMenuItem 选择文件夹;
        private ToolStripMenuItem 文件删除;
        private ToolStripMenuItem 文件保护解除;
        private ToolStripMenuItem 文件备份;
        private ToolStripMenuItem Kmzkml输出;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem 退出;
        private ToolStripMenuItem 设置;
        private ToolStripMenuItem 帮助;
        private ToolStripMenuItem 关于;
        private ToolStripMenuItem 放大;
        private DC_Controls.PanelNF panel_map;
        private BackgroundWorker backgroundWorker_deleteFiles;
        private DC_Controls.PanelNF panel_spdAcc;
        private TextBox textBox_speed;
        private Label 车速;
        private TextBox textBox_acc_z;
        private TextBox textBox_acc_y;
        private TextBox textBox_acc_x;
        private Label label_上下;
        private Label label_左右;
        private Label label_前后;
        private Label 加速度;
        private PictureBox panel_spdAccCrv;
        private Label label15;
        private Label label14;
        private Label label13;
        private Label label12;
        private Label label11;
        private Label label29;
        private Label label28;
        private Label label18;
        private Label label27;
        private Label label17;
        private Label label26;
        private Label label25;
        private Label label24;
        private Label label23;
        private DC_Button dC_Button_backCam;
        private DC_Button dC_Button_frontCam;
        private Label label_timeEnd;
        private Label label_timeStart;
        private Label label_speedColor;
        private Label label_accColor_z;
        private Label label_accColor_y;
        private Label label_accColor_x;
        private Label label_speed;
        private Label label_accZ;
        private Label label_accY;
        private Label label_accX;
        private BackgroundWorker backgroundWorker_loadThumb;
        /// <summary>
        /// Moved between two parents by SetFullScreenMode; the message filter hides its slide when
        /// the mouse leaves it.
        /// </summary>
        private DC_ProgressBar dC_ProgressBar1;
        private Label label_fullScreenPlayTime;
        private Label label_snapshot;
        private SaveFileDialog saveFileDialog_kmx;
        private PictureBox pictureBox_curGpsPos;
        private Panel panel_mapView;
        private System.Windows.Forms.Timer timer_2sec;
        private MButton 地图;
        private BackgroundWorker backgroundWorker_loadGps;
        private Label label_mapLocation;
        /// <summary>
        /// Volume popup; the message filter hides it on clicks outside it and the volume button.
        /// </summary>
        private DC_VolCtrl panel_vol;
        private BackgroundWorker backgroundWorker_loadFolderInf;
        #endregion

        #region 变量

        #region enum 类型定义
        /// <summary>
        /// Backing fields; assign through curMediaType and curZoomType so the buttons and panels
        /// stay in step.
        /// </summary>
        private MediaType _curMediaType;

        private ZoomType _curZoomType;
        #endregion


        #region 控件相关


        #region 窗口相关
        /// <summary>
        /// 进度条的初始位置
        /// </summary>
        private System.Drawing.Point progressBarDefLocation;
        /// <summary>
        /// 进度条的初始尺寸
        /// </summary>
        private Size progressBarDefSize;

        /// <summary>
        /// Docked player geometry captured when entering full screen and read back when leaving it.
        /// </summary>
        private PlayWinSize orgPlayWinSize;

        private bool orgIsMaxSize = false;
        #endregion


        #region 播放文件相关
        /// <summary>
        /// 当前（最后）打开的视频文件的完整文件名
        /// </summary>
        private string videoPlay_fileName;

        /// <summary>
        /// Declared volatile, like several flags below, so a read on one thread sees the latest
        /// write from another.
        /// </summary>
        public volatile UnModDlgState curUnModDlgState;

        /// <summary>
        /// Last item passed to PlayMedia; kept after a stop so play/pause can restart it.
        /// </summary>
        private MediaInfor curPlayMediaInf;

        /// <summary>
        /// Set by the stop button and cleared when new media starts through PlayMedia.
        /// </summary>
        private bool isPlayStopClick = false;


        /// <summary>
        /// Raised by StopMediaPlay right before it stops libVLC.
        /// </summary>
        private volatile bool userStop = false;
        #endregion

        private System.Windows.Forms.FolderBrowserDialog dlg_folderBrowser;
        private Dcf_FilesInf dcfFilesInf;

        private bool haveFileDeleteFail = false;
        #endregion



        #region 播放相关
        private int mouseMoveCnt = 0;
        private bool isZoomInProcess = false;

        private volatile bool isFrameHandle = false;
        private int vlcShowSnapShotRemainTime = 0;

        private int his_mousePos_x = 0;
        private int his_mousePos_y = 0;

        private volatile bool isPlayRequestHandle = false;

        private volatile bool playNext;
        #endregion

        private long curMediaTime, curMediaLength;


        #region 绘图相关

        #region GPS数据
        public string curLoadFolderPath = "";
        // 单元格累积绘制
        private volatile int gps_curShowItem = 0;
        // 大小发生变化
        private volatile bool gps_sizeChange = false;

        private Image curGpsBackImg;
        private volatile bool gpsDrawInit = false;
        #endregion
        /// <summary>
        /// Registry value name looked up by UpdateGetThumbnailsMode.
        /// </summary>
        private readonly string reg_thumbnailsMode = @"Thumbnails Mode";

        #region 关于对话框
        public About dlg_about = null;
        #endregion

        #endregion


        #region VLC
        private VlcControl vlcControl_play;
        /// <summary>
        /// libVLC options assigned to the control in VlcControl1_VlcLibDirectoryNeeded, before the
        /// native library loads. They set decoder speed, hardware-decoding and thread options and
        /// turn off on-screen messages and snapshot previews.
        /// </summary>
        private readonly string[] vlcPlayGlobalParams = new string[]
        {
                //硬解码
                "directx-hw-yuv=0",
                "directx-3buffering=0",
                "direct3d-shader=Disabled",
                "--swscale-mode=0",
                "--avcodec-skiploopfilter=4",
                "--avcodec-fast",
                "--avcodec-hw=any",
                //使用cpu进行多线程硬解码
                "--avcodec-threads=3",

                "--advanced",
                // 关闭OSD消息
                "--no-osd"
                ,
                "--no-snapshot-preview"
        };
        #endregion
        #region 地图 
        private MapView.View map_view = null;
        /// <summary>
        /// UpdateLan calls Map_UpdateLan only once this is true.
        /// </summary>
        private volatile bool map_lanInit = false;
        private GpsInf map_fistValidPlace = null;
        /// <summary>
        /// When set, UpdateMapValidStateTitle appends GuiCfg.Invalid to the map caption and colours
        /// it red.
        /// </summary>
        private bool map_appInvalid = false;
        #endregion
        #region 状态
        /// <summary>
        /// Set by GuiUpdateVCtrl; SetFullScreenMode uses it to decide whether the full-screen time
        /// label is shown.
        /// </summary>
        private volatile bool gui_curPlayIsVedio = true;
        #endregion

        #region 界面按钮类
        /// <summary>
        /// A button's index in this list equals its MediaType value; see DCButton_Init.
        /// </summary>
        private List<DC_Button> dcButtonTypeGroup = new List<DC_Button>();

        /// <summary>
        /// A button's index in this list equals its ZoomType value.
        /// </summary>
        private List<DC_Button> dcButtonZoomGroup = new List<DC_Button>();

        /// <summary>
        /// The front camera is selected at start.
        /// </summary>
        private bool _curCamPosIsFront = true;
        /// <summary>
        /// Thumbnail items made visible by ShowCurrentMedia; the next call hides any of them that
        /// leave the window.
        /// </summary>
        private List<MediaInfor> curVisiableMediaInfList = new List<MediaInfor>();
        /// <summary>
        /// Default 30 is replaced by the clamped LastVol setting in CtrlVolume_Init.
        /// </summary>
        private int _volCtrl_playVolume = 30;
        #endregion

        /// <summary>
        /// Cleared by StopMediaPlay when playback is stopped.
        /// </summary>
        private List<VideoFileInf> videoFileList = new List<VideoFileInf>();


        private string curPlayFileName = "";


        /// <summary>
        /// Per-camera lookups keyed by MediaType: the panel holding the thumbnails, its scrollbar
        /// and the ordered item list. The curMediaType setter and ShowCurrentMedia index these for
        /// every MediaType from Normal to Photo and throw if a key is missing.
        /// </summary>
        private Dictionary<MediaType, Panel> MediaPanelDic_Front = new Dictionary<MediaType, Panel>();
        private Dictionary<MediaType, VScrollBar> MediaVScrollBarDic_Front = new Dictionary<MediaType, VScrollBar>();
        private Dictionary<MediaType, Panel> MediaPanelDic_Rear = new Dictionary<MediaType, Panel>();
        private Dictionary<MediaType, VScrollBar> MediaVScrollBarDic_Rear = new Dictionary<MediaType, VScrollBar>();
        private Dictionary<MediaType, List<MediaInfor>> MediaInfsDic_Front = new Dictionary<MediaType, List<MediaInfor>>();
        private Dictionary<MediaType, List<MediaInfor>> MediaInfsDic_Rear = new Dictionary<MediaType, List<MediaInfor>>();

        private bool isNoAnyItem = true;

        private PictureBox picBox_loading = new PictureBox();

        /// <summary>
        /// Its Height plus 2 is the row pitch ShowCurrentMedia uses to turn scroll values into item
        /// indexes.
        /// </summary>
        private MediaInfor mdInfDemo = new MediaInfor();

        public FileDeleteDlg dlg_filesDelete = new FileDeleteDlg();
        public FilesDeletingDlg dlg_filesDeleting = new FilesDeletingDlg();

        private bool noSelectDeleteFail = true;

        public FilesProtectedDlg dlg_filesProtect = new FilesProtectedDlg();

        public BackupDlg dlg_backup = new BackupDlg();

        public Setting dlg_setting = new Setting();

        #region 跳转时间提示

        public Label timeMove = new Label();
        #endregion
        public UserZoom dlg_userZoom = new UserZoom();
        private System.Windows.Forms.PictureBox userZoomPicBox = new PictureBox();

        // 当前快照文件的保存路径
        private string vlcCurSnapShotPath = "";

        private DateTime dtm_showPlayCtrl = DateTime.Now;

        private readonly TimeSpan dtp_playCtrlAutoClose = new TimeSpan(0, 0, 5);

        /// <summary>
        /// Playback rates from half speed to eight times.
        /// </summary>
        private readonly float[] videoPlaySpeedList = new float[] { 0.5f, 1.0f, 2.0f, 4.0f, 8.0f };

        #region GPS绘制
        private List<DrawPos> drawPosList = new List<DrawPos>();
        #endregion

        #region 地图控件
        private List<MapView.Trace> map_traceList = new List<MapView.Trace>();

        /// <summary>
        /// Local HTML page in the mapwebapp folder under the startup folder.
        /// </summary>
        private readonly string map_libPath = Path.Combine(Application.StartupPath, "mapwebapp", "index.html");
        private bool _mapExpand = true;

        /// <summary>
        /// Map zoom level used when PlayMedia centres on the first enabled GPS fix.
        /// </summary>
        private readonly int map_defaultZLevel = 15;

        private volatile bool slideMouseDown_isPlaying = false;

        private MapViewWindow mapViewWindow = new MapViewWindow();

        private Control mapViewHis_parent;

        private Point mapViewHis_location;

        private Size mapViewHis_size;

        private AnchorStyles mapViewHis_anchorStyles;
        public System.Collections.Generic.Dictionary<long, MediaInfor>
            mapIdMediaInfDic = new System.Collections.Generic.Dictionary<long, MediaInfor>();

        private GpsInf map_lastSetGpsCenterPos = new GpsInf();
        private GpsInf map_lastSetCarPos = new GpsInf();
        #endregion

        #endregion


        #region 私有方法
        /// <summary>
        /// Starts the 10 ms, 100 ms and 2 s timers; StopAllTimer stops them in reverse order. The
        /// full-screen toggle wraps its message-pumping work between the two calls.
        /// </summary>
        public void StartAllTimer()
        {
            timer_gn10ms.Start();
            timer_gn100ms.Start();
            timer_2sec.Start();
        }

        public void StopAllTimer()
        {
            timer_2sec.Stop();
            timer_gn100ms.Stop();
            timer_gn10ms.Stop();
        }

        /// <summary>
        /// Re-applies every translatable caption from GuiCfg.MainForm.ItemDic, so the current
        /// language's dictionary must be loaded first. It also re-runs the curMediaType setter,
        /// maps the libVLC state to a translated status, rewrites each thumbnail's type caption,
        /// updates the map language once the map has initialised and re-applies fonts.
        /// </summary>
        public void UpdateLan()
        {
            #region 界面名称
            文件.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件];
            设置.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.设置];
            帮助.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.帮助];
            放大.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.放大];

            常时录像.ButtonText = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.常时录像];
            事件录像.ButtonText = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.事件录像];
            手动录像.ButtonText = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.手动录像];
            停车录像.ButtonText = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.停车录像];
            照片.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.照片];

            // When MapIsInMainWindowView is false the caption takes label_mapLocation's text;
            // otherwise it shows the translated map title.
            if (!地图.MapIsInMainWindowView)
            {
                地图.LabelText = label_mapLocation.Text;
            }
            else
            {
                地图.LabelText = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.地图];
            }
            // Must follow the caption assignment, because it appends to LabelText.
            UpdateMapValidStateTitle();


            mapViewWindow.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.地图];
            #endregion
            #region 文件菜单项名称
            // The & before a letter makes it the Alt-key mnemonic for the menu item.
            选择文件夹.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.选择文件夹] + "(&S)";
            文件删除.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件删除] + "(&D)";
            文件保护解除.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件保护解除] + "(&P)";
            文件备份.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.文件备份] + "(&B)";
            Kmzkml输出.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.Kmzkml输出] + "(&E)";
            退出.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.退出];
            关于.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.关于];
            #endregion
            #region 车速加速度称呼
            车速.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.车速];
            加速度.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.加速度];

            label_speed.Text = 车速.Text;
            label_accX.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.加速度Acc] + "("
                + GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.前后] + ")";
            label_accY.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.加速度Acc] + "("
                + GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.左右] + ")";
            label_accZ.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.加速度Acc] + "("
                + GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.上下] + ")";

            label_前后.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.前后];
            label_左右.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.左右];
            label_上下.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.上下];
            #endregion
            #region 重新显示媒体文件类型
            // Self-assignment re-runs the setter, which re-applies the translated front/rear
            // captions on the camera buttons.
            curMediaType = curMediaType;
            #endregion
            #region 重新调整界面按钮名称字体
            // Both branches set the same 9-point size, so the language does not change the result.
            if (GuiCfg.CurLanType == LanType.English)
            {
                常时录像.Font = new Font(常时录像.Font.FontFamily, 9);
                事件录像.Font = new Font(事件录像.Font.FontFamily, 9);
                手动录像.Font = new Font(手动录像.Font.FontFamily, 9);
                停车录像.Font = new Font(停车录像.Font.FontFamily, 9);
                照片.Font = new Font(照片.Font.FontFamily, 9);
            }
            else
            {
                常时录像.Font = new Font(常时录像.Font.FontFamily, 9);
                事件录像.Font = new Font(事件录像.Font.FontFamily, 9);
                手动录像.Font = new Font(手动录像.Font.FontFamily, 9);
                停车录像.Font = new Font(停车录像.Font.FontFamily, 9);
                照片.Font = new Font(照片.Font.FontFamily, 9);
            }
            #endregion
            #region VLC控件状态
            // Compares the status label with the 未载入 text from both the Jp and En dictionaries, so
            // that state is recognised whichever language was active before. Otherwise the status
            // follows the live libVLC state, and any state other than Playing or Paused is shown
            // as 停止.
            if (label_vedioPlayState.Text == GuiCfg.MainForm.JpItemDic[GuiCfg.MainForm.ItemName.未载入]
                || label_vedioPlayState.Text == GuiCfg.MainForm.EnItemDic[GuiCfg.MainForm.ItemName.未载入]
                || vlcControl_play == null)
            {
                label_vedioPlayState.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.未载入];
            }
            else
            {
                switch (vlcControl_play.State)
                {
                    case MediaStates.Playing:
                        videoPlay_state =
                            GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.播放];
                        break;
                    case MediaStates.Paused:
                        videoPlay_state =
                            GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.暂停];
                        break;
                    default:
                        videoPlay_state =
                            GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.停止];
                        break;
                }
            }

            #endregion
            #region 播放控制按钮的提示信息
            btVCtrl_preFrame.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.上一帧];
            btVCtrl_nextFrame.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.下一帧];
            btVCtrl_preVedio.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.上一个];
            btVCtrl_stop.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.停止];
            btVCtrl_playPause.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.播放_暂停];
            btVCtrl_nextVedio.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.下一个];
            btVCtrl_vedioCut.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.快照];
            btVCtrl_playSpeed.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.播放速率];
            btVCtrl_volume.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.音量调节];
            btVCtrl_fullScreen.TooltipInfo = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.全屏];
            #endregion
            #region 绘图
            GpsLableInit();
            #endregion
            #region 缩略图类型标签
            // Each thumbnail's MediaTimeType is reset from MediaTypeName for its panel's key; any
            // exception, such as a missing key, silently abandons the rest.
            try
            {
                foreach (var it in this.MediaPanelDic_Front.Keys)
                {
                    // 获取每一个缩略图
                    foreach (var it2 in this.MediaPanelDic_Front[it].Controls)
                    {
                        if (it2 is MediaInfor)
                        {
                            ((MediaInfor)it2).MediaTimeType =
                                GuiCfg.MainForm.MediaTypeName[it];
                        }
                    }
                }

                foreach (var it in this.MediaPanelDic_Rear.Keys)
                {
                    // 获取每一个缩略图
                    foreach (var it2 in this.MediaPanelDic_Rear[it].Controls)
                    {
                        if (it2 is MediaInfor)
                        {
                            ((MediaInfor)it2).MediaTimeType =
                                GuiCfg.MainForm.MediaTypeName[it];
                        }
                    }
                }
            }
            catch
            {
            }
            #endregion
            #region 地图语言
            if (map_lanInit)
            {
                Map_UpdateLan();
            }
            #endregion
            #region 调整字体

            // The form-wide font update runs first, so the font given to label_snapshot afterwards
            // is not overwritten by it.
            GuiCfg.UpdateLanFont(this);

            label_snapshot.Font = GuiCfg.GetFontEn(label_snapshot);
            #endregion
        }


        /// <summary>
        /// Reads an optional value from a fixed key under HKEY_CURRENT_USER and sets
        /// GetThumbnails.GetThumbnailUseMp4AmbaFirst to true only when its text equals the fixed
        /// comparison string, false otherwise. A missing key or value leaves the flag untouched,
        /// and any registry error is ignored.
        /// </summary>
        private void UpdateGetThumbnailsMode()
        {
            try
            {
                RegistryKey aimdir = Registry.CurrentUser.OpenSubKey("Software\\CYVIZO\\DR DH5 Viewer");

                if(aimdir != null)
                {
                    // Checking the value names first avoids calling ToString on the null GetValue
                    // returns for an absent value.
                    foreach (var aimName in aimdir.GetValueNames())
                    {
                        if(reg_thumbnailsMode == aimName)
                        {
                            GetThumbnails.GetThumbnailUseMp4AmbaFirst = aimdir.GetValue(reg_thumbnailsMode).ToString() == "AMBA";
                            break;
                        }
                    }
                    aimdir.Close();
                }
            
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends the invalid marker to the existing caption, so call it only right after
        /// LabelText has been reset, as UpdateLan does.
        /// </summary>
        private void UpdateMapValidStateTitle()
        {
            if (map_appInvalid)
            {
                地图.LabelText = 地图.LabelText
                    + " " + GuiCfg.Invalid;
                地图.LabelForeColor = Color.Red;
            }
            else
            {
                地图.LabelForeColor = Color.White;
            }
        }


        /// <summary>
        /// Adds an extended window style bit to the form's creation parameters each time its handle
        /// is created, keeping the base values.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Shows the video-only controls when isVedio is true and hides them for stills; it records
        /// the mode in gui_curPlayIsVedio, which SetFullScreenMode reads.
        /// </summary>
        private void GuiUpdateVCtrl(bool isVedio)
        {
            gui_curPlayIsVedio = isVedio;
            btVCtrl_preFrame.Visible = isVedio;
            btVCtrl_nextFrame.Visible = isVedio;
            btVCtrl_playSpeed.Visible = isVedio;
            btVCtrl_volume.Visible = isVedio;
            dC_ProgressBar1.Visible = isVedio;
            btVCtrl_vedioCut.Visible = isVedio;
            label_vedioPlayState.Visible = isVedio;
            btVCtrl_playPause.Visible = isVedio;
            label_playTime.Visible = isVedio;
            btVCtrl_stop.Visible = isVedio;

        }


        #region 过滤鼠标按下事件
        /// <summary>
        /// Runs for each message taken from this thread's queue once the constructor registers the
        /// form. On left-button down it hides the volume popup unless the click is on panel_vol,
        /// its child or grandchild, or on the volume button or its child. Returning false lets
        /// every message reach its target.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (m.Msg == 513)//WM_LBUTTONDOWN = 513   //WM_LBUTTONUP = 514
            {
                Control c = GetControl(this); //用GetControl逐级找出 当前鼠标放在了那个控件上
                if (c != null && c.Name != "panel_vol"
                    && c != btVCtrl_volume)
                {
                    if (c.Parent == null)
                    {
                        HideVolumeCtrl();
                    }
                    else if (c.Parent.Name != "panel_vol"
                        && c.Parent != btVCtrl_volume)
                    {
                        if (c.Parent.Parent == null
                            || c.Parent.Parent.Name != "panel_vol")
                        {
                            HideVolumeCtrl();
                        }
                    }
                }
            }

            // On mouse move, if the control under the cursor is neither the progress bar nor its
            // direct child, the slide and time tip are hidden, unless the bar is disabled, the
            // slide is being dragged or it is already hidden.
            if (m.Msg == 512) //WM_MOUSEMOVE = 512
            {
                Control c = GetControl(this); //用GetControl逐级找出 当前鼠标放在了那个控件上
                if (c != null && c.Name != "dC_ProgressBar1")
                {
                    if (c.Parent == null)
                    {
                        if (dC_ProgressBar1.Enabled && !dC_ProgressBar1.IsSlideMouseHold
                        && dC_ProgressBar1.IsSlideVisiable)
                        {
                            HideMoveTime();
                            dC_ProgressBar1.HideSlide();
                        }
                    }
                    else if (c.Parent.Name != "dC_ProgressBar1")
                    {
                        if (dC_ProgressBar1.Enabled && !dC_ProgressBar1.IsSlideMouseHold
                        && dC_ProgressBar1.IsSlideVisiable)
                        {
                            HideMoveTime();
                            dC_ProgressBar1.HideSlide();
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Each level converts the screen cursor position to that control's client coordinates and
        /// asks for the child there; when there is none, the current control is the deepest one. It
        /// returns C itself rather than null.
        /// </summary>
        private Control GetControl(Control C) //逐级穿透找到当前鼠标所在的控件
        {
            Control result = C.GetChildAtPoint(C.PointToClient(Cursor.Position));
            if (result == null)
                return C;
            else
                return GetControl(result);
        }
        #endregion
        #endregion
        #region 类的构造函数
        /// <summary>
        /// The start page is shown and pumped for at least 300 ms before InitializeComponent, and
        /// until 500 ms from the same start before it closes. A failed license check shows an error
        /// on the start page, pumps messages until the user closes it, disposes the form and
        /// returns, so none of the later initialisers run. Otherwise the initialisers run in order
        /// with the timers started last.
        /// </summary>
        public Form1()
        {
            //打开启动页
            GuiCfg.UpdateLanFont(dlgStartPage);
            dlgStartPage.Show();
            dlgStartPage.TopMost = true;

            DateTime lastTime = DateTime.Now;
            TimeSpan mustTime = new TimeSpan(0, 0, 0, 0, 300);
            // The busy loop pumps messages so the start page can paint while the constructor is
            // still running.
            while (DateTime.Now - lastTime < mustTime)
            { Application.DoEvents(); }
            InitializeComponent();

            UpdateGetThumbnailsMode();


            #region 侧边放大按钮显示
            btZoom_None.Visible = GuiCfg.enSideZoomCtrl;
            btZoom_TopLeft.Visible = GuiCfg.enSideZoomCtrl;
            btZoom_TopRight.Visible = GuiCfg.enSideZoomCtrl;
            btZoom_BottomLeft.Visible = GuiCfg.enSideZoomCtrl;
            btZoom_BottomRight.Visible = GuiCfg.enSideZoomCtrl;
            #endregion
            if (!LicInfor.CheckLicense())
            {
                dlgStartPage.Information = GuiCfg.LicenseInvalid;
                dlgStartPage.InforColor = Color.Red;
                dlgStartPage.showCloseButton = true;


                while (!dlgStartPage.IsDisposed)
                {
                    Application.DoEvents();
                }

                // The constructor still returns an instance, which is already disposed in this
                // case.
                base.Dispose();
                return;
            }
            dlg_setting.VersionSet(LicInfor.verType);
            #region 窗口设置
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the form paint itself
            // through an off-screen buffer.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            UpdateStyles();
            #endregion
            #region 鼠标过滤器加入系统
            //把过滤器交给系统
            Application.AddMessageFilter(this);
            #endregion
            #region 通用对话框初始化

            GeneralDialog_Init();
            #endregion
            #region 按钮初始化
            DCButton_Init();
            #endregion

            #region 音量控制按钮初始化
            CtrlVolume_Init();
            #endregion
            #region VLC控件初始化
            VLC_Init();
            #endregion


            #region Gps遮盖层初始化

            // The overlay picture box is placed at the top-left inside the chart picture box, at
            // full height and anchored left only.
            pictureBox_curGpsPos.Parent = panel_spdAccCrv;
            pictureBox_curGpsPos.BringToFront();
            pictureBox_curGpsPos.Top = 0;
            pictureBox_curGpsPos.Left = 0;
            pictureBox_curGpsPos.Height = panel_spdAccCrv.Height;
            pictureBox_curGpsPos.Anchor = AnchorStyles.Left;
            #endregion
            #region 画面快照控件初始化

            // panel_vlcPlay becomes the parent of both the VLC control and the snapshot label and
            // sits inside panel_playBkg; SetFullScreenMode resizes vlcControl_play.Parent, meaning
            // this panel.
            label_snapshot.Parent = panel_vlcPlay;
            vlcControl_play.Parent = panel_vlcPlay;
            panel_vlcPlay.Parent = panel_playBkg;

            label_snapshot.BringToFront();
            label_snapshot.Visible = false;

            timeMove.BackColor = Color.Black;
            timeMove.ForeColor = Color.White;
            timeMove.AutoSize = true;
            #endregion


            #region 缩略图面板初始化
            MediaPanelInit();
            #endregion




            #region 视频放大控件初始化
            // Simulated click that activates the None zoom button and makes the VLC control fill
            // its parent.
            ButtonVedioZoom_Click(btZoom_None, null);
            #endregion

            #region 界面属性初始化
            label_vedioPlayState.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.未载入];
            dlg_setting.picPath = "";
            #endregion


            #region 引入GPS绘图函数和相关数据
            DrawSpdAccInit(true);
            #endregion

            #region 增加启动动画显示时间
            // Measured from the same lastTime, so initialisation time counts toward the 500 ms
            // minimum.
            mustTime = new TimeSpan(0, 0, 0, 0, 500);
            while (DateTime.Now - lastTime < mustTime)
            { Application.DoEvents(); }
            #endregion

            // 关闭启动界面
            dlgStartPage.Close();
            Map_Init();
            panel_accCurve.BringToFront();
            #region 创建缩略图缓存目录
            // A creation failure is ignored; CreateDirectory does nothing when the folder already
            // exists.
            try
            {
                Directory.CreateDirectory(thumbnailFolder);
            }
            catch { }
            #endregion
            Activate();
            // Timers start last, after every initialiser has run.
            StartAllTimer();
        }

        #endregion

        #region 常量

        #region Dll类导入

        /// <summary>
        /// P/Invoke declaration of the kernel32 function that sets a process's minimum and maximum
        /// working-set sizes; a non-zero return means success.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize")]
        public static extern int SetProcessWorkingSetSize(IntPtr process, int minSize, int maxSize);

        #endregion
        #endregion

        #region 界面初始化
        /// <summary>
        /// Resets the file name to the 未载入 text and clears the GPS readouts; panel_playCtrl is
        /// moved only when panel_play exists.
        /// </summary>
        public void GeneralDialog_Init()
        {
            if (panel_play != null)
            {
                panel_playCtrl.Parent = panel_play;
                panel_playCtrl.BackColor = Color.Transparent;
            }
            videoPlay_fileName = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.未载入];
            GpsLableInit();
        }

        /// <summary>
        /// Empties the speed and acceleration boxes and shows dashes for longitude and latitude
        /// with translated captions; UpdateLan calls it so the placeholders follow language
        /// changes.
        /// </summary>
        public void GpsLableInit()
        {
            textBox_speed.Text = "";
            textBox_acc_x.Text = "";
            textBox_acc_y.Text = "";
            textBox_acc_z.Text = "";
            label_mapLocation.Text = GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.经度] + " ---  "
                + GuiCfg.MainForm.ItemDic[GuiCfg.MainForm.ItemName.纬度] + " ---";
        }

        /// <summary>
        /// The menu strip takes the same background colour as the form.
        /// </summary>
        public void GuiSetting()
        {
            BackColor = GuiCfg.MainForm.backColor;
            menuStrip_main.BackColor = BackColor;
        }
        #endregion

        #region 界面事件
        /// <summary>
        /// Shared Paint handler that fills with the panel's BackColor and draws a one-pixel frame.
        /// Width - 1 and Height - 1 keep the right and bottom edges inside the panel, because
        /// DrawRectangle covers width + 1 pixels.
        /// </summary>
        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            Panel panel = sender as Panel;
            Graphics g = e.Graphics;
            g.Clear(panel.BackColor);
            g.DrawRectangle(GuiCfg.MainForm.blockSideRecPen, 0, 0, panel.Width - 1, panel.Height - 1);
        }

        /// <summary>
        /// The cast assumes the sender is a PictureBox.
        /// </summary>
        private void MainButton_MouseLeave(object sender, EventArgs e)
        {
            (sender as PictureBox).BackColor = Color.Transparent;
        }

        /// <summary>
        /// DialogResult is set to OK before the form closes.
        /// </summary>
        private void ExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// On each tick, if FolderRemoveHandle reports true the tick ends there. Otherwise a
        /// pending seek is taken once and applied only while media is Playing or Paused and the
        /// target time does not exceed Length, after which the time label and bar are refreshed.
        /// The flag is cleared before the attempt, so a rejected or failed seek is dropped, not
        /// retried.
        /// </summary>
        private void timer_gn10ms_Tick(object sender, EventArgs e)
        {
            if (FolderRemoveHandle())
            {
                return;
            }

            if (vlc_needUpdateTime)
            {
                vlc_needUpdateTime = false;
                try
                {
                    if (vlcControl_play != null
                        && (vlcControl_play.State == MediaStates.Playing
                            || vlcControl_play.State == MediaStates.Paused)
                        && vlc_updateTime <= vlcControl_play.Length)
                    {
                        vlcControl_play.Time = vlc_updateTime;
                        ShowPlayTimeAndBar(vlcControl_play.Length, vlcControl_play.Time);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Redraws the background and frame at once through CreateGraphics when the size changes,
        /// and disposes the Graphics afterwards.
        /// </summary>
        private void Panel_accCurve_SizeChanged(object sender, EventArgs e)
        {
            Panel panel = sender as Panel;
            Graphics g = panel_accCurve.CreateGraphics();
            g.Clear(panel.BackColor);
            g.DrawRectangle(GuiCfg.MainForm.blockSideRecPen, 0, 0, panel.Width - 1, panel.Height - 1);
            g.Dispose();
        }
        #endregion

        #region 图像处理
        /// <summary>
        /// Returns a new bitmap of the same size holding the image rotated by angle degrees
        /// clockwise about its centre; parts that turn outside the canvas are cut off and uncovered
        /// areas stay transparent. Throws ArgumentNullException for null, and the caller owns the
        /// result. Example: a 200x100 image turned 90 degrees becomes 100 wide and 200 tall,
        /// centred, so its top and bottom 50 pixels are lost.
        /// </summary>
        public static Bitmap RotateImage(Image image, float angle)
        {
            if (image == null)
            {
                throw new ArgumentNullException("image");
            }

            float centerX = image.Width / 2f;
            float centerY = image.Height / 2f;

            Bitmap rotated = new Bitmap(image.Width, image.Height);
            rotated.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            Graphics g = Graphics.FromImage(rotated);
            // 以图像中心为原点旋转
            g.TranslateTransform(centerX, centerY);
            g.RotateTransform(angle);
            g.TranslateTransform(-centerX, -centerY);
            g.DrawImage(image, new PointF(0f, 0f));
            g.Dispose();
            return rotated;
        }
        #endregion
    }
}

// Stand-in for CefSharp (CefSharp.WinForms): no browser; records the scripts it is asked to run and keeps the bound objects.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace CefSharp
{
    public enum LogSeverity
    {
        Disable
    }

    public class BindingOptions
    {
        public bool CamelCaseJavascriptNames { get; set; }
    }

    public static class CefSharpSettings
    {
        public static bool LegacyJavascriptBindingEnabled { get; set; }
    }

    public static class Cef
    {
        public static void Initialize(CefSharp.WinForms.CefSettings settings)
        {
        }
    }

    public class Frame
    {
        public bool IsMain { get; set; }
    }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public Frame Frame { get; set; }
    }
}

namespace CefSharp.WinForms
{
    public class CefSettings
    {
        public string CachePath { get; set; }
        public string LogFile { get; set; }
        public LogSeverity LogSeverity { get; set; }
        public Dictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }

    /// <summary>
    /// 页面地址、收到的脚本（按顺序，写到控制台）、注册的JS对象
    /// </summary>
    public class ChromiumWebBrowser : Control
    {
        public string Address { get; }

        /// <summary>
        /// 要求执行的脚本，按顺序（后台线程也会写入：读时 lock 此列表）
        /// </summary>
        public List<string> Scripts { get; } = new List<string>();

        /// <summary>
        /// RegisterJsObject 注册的对象，Key 是页面中的名字
        /// </summary>
        public Dictionary<string, object> JsObjects { get; } = new Dictionary<string, object>();

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public ChromiumWebBrowser(string address)
        {
            Address = address;
        }

        /// <summary>
        /// Only records and prints the script, whereas CefSharp runs it in the page's main frame.
        /// </summary>
        public void ExecuteScriptAsync(string script)
        {
            lock (Scripts)
            {
                Scripts.Add(script);
            }
            Console.WriteLine("ChromiumWebBrowser.ExecuteScriptAsync: " + script);
        }

        /// <summary>
        /// Only stores the object, whereas CefSharp exposes it to the page's JavaScript under this
        /// name.
        /// </summary>
        public void RegisterJsObject(string name, object objectToBind, BindingOptions options)
        {
            JsObjects[name] = objectToBind;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // 页面存在时，像浏览器一样在创建之后报告主框架加载完成
            if (File.Exists(Address))
            {
                // Fires only when Address names an existing file, whereas CefSharp raises
                // FrameLoadEnd from its own thread after any frame finishes loading.
                BeginInvoke((Action)(() => FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs { Frame = new Frame { IsMain = true } })));
            }
        }
    }
}

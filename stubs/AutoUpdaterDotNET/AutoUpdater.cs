//  替身：代替 AutoUpdater.NET，读更新文件，版本比本程序新时弹框提示新版本和下载地址，不下载也不安装
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace AutoUpdaterDotNET
{
    /// <summary>
    /// 自动更新
    /// </summary>
    public static class AutoUpdater
    {
        private static string appName;

        /// <summary>
        /// 设置程序名，作提示框标题
        /// </summary>
        public static void SetAppName(string name)
        {
            appName = name;
        }

        /// <summary>
        /// 读取更新文件，有新版本时提示
        /// </summary>
        public static void Start(string url)
        {
            XmlDocument doc = new XmlDocument();
            // Loads the file synchronously on the calling thread, unlike AutoUpdater.NET, which
            // checks in the background.
            doc.Load(url);
            Version version = new Version(doc.SelectSingleNode("//item/version").InnerText.Trim());
            if (version > Assembly.GetEntryAssembly().GetName().Version)
            {
                MessageBox.Show("发现新版本 " + version + "\n下载地址：" + doc.SelectSingleNode("//item/url").InnerText.Trim(), appName);
            }
        }
    }
}

// 替身：HSUF 客户端。只做客户端为插件做的事：放入分页大小资源 CyvazaPageSizeBase，
// 交给插件数据字典与接在后台替身上的 ApiHandler，再以菜单编号打开 FutuTmplMgrView。
using System;
using System.IO;
using System.Windows;
using CYVAZA.FutuTmplSet.Views;
using FutuServer;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using HSUF.Wpf.Core.Sdk;

namespace FutuTmplSetHost
{
    public static class Program
    {
        /// <summary>
        /// WPF needs a single-threaded apartment on the UI thread; creating the Application fails
        /// without it.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var app = new Application();
            app.Resources["CyvazaPageSizeBase"] = 20;
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Files are resolved against the executable's folder, not the working directory, so
            // both text files must sit beside the binary.
            HsufContext.UfcDic = new UfcDictionary(Path.Combine(dir, "UfcDictionary.txt"));
            // File.ReadLines reads lazily, so contracts.txt is read only as its lines are
            // enumerated.
            HsufContext.ApiHandler = new ApiHandler(new FutuBackOffice(File.ReadLines(Path.Combine(dir, "contracts.txt"))).Call);
            // Run blocks until the window closes; the context values above are set before the view
            // is built.
            app.Run(new Window { Title = "期货模板设置", Width = 1000, Height = 700, Content = new FutuTmplMgrView { MenuId = 1 } });
        }
    }
}

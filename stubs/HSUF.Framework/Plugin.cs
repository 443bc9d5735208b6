// 替身：HSUF.Framework.Core.Plugin 与 HSUF.Framework.Core.Page（恒生 HSUF 客户端框架，此处无法获得）。
// 客户端从菜单创建插件并设置 MenuId；插件所在窗口作为对话框的 Owner。
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using HSUCF.WPF.Core;

namespace HSUF.Framework.Core.Plugin
{
    public class UfcWindow : Window
    {
    }

    public class UfcPluginBase : UserControl
    {
        /// <summary>
        /// 菜单编号，由客户端设置
        /// </summary>
        public int MenuId { get; set; }

        /// <summary>
        /// 承载本插件的窗口
        /// </summary>
        public Window PluginWindow
        {
            get { return Window.GetWindow(this); }
        }

        protected void SetUfcViewModel<T>() where T : UfcViewModel, new()
        {
            var vm = new T();
            vm.CurrentPlugin = this;
            DataContext = vm;
        }
    }

    public class UfcViewModel : ViewModelBase
    {
        public UfcPluginBase CurrentPlugin { get; set; }

        public int MenuId
        {
            get { return CurrentPlugin == null ? 0 : CurrentPlugin.MenuId; }
        }
    }
}

namespace HSUF.Framework.Core.Page
{
    /// <summary>
    /// source 的第 pageIndex 页（从 1 起）
    /// </summary>
    public class PagedList<T> : ObservableCollection<T>
    {
        public PagedList(IEnumerable<T> source, int pageIndex, int pageSize)
            : base(source.Skip((pageIndex - 1) * pageSize).Take(pageSize))
        {
        }
    }
}

// 替身：厂商的 CYVAZA.UI 程序集（搜索框控件与 CYVAZA.Domain.Utils，此处无法获得）。
using System.Windows.Controls;
using HSUCF.WPF.Controls;
using HSUF.Wpf.Core.Threading;

namespace CYVAZA.UI.UserControls
{
    /// <summary>
    /// 搜索框（以文本框代替）
    /// </summary>
    public class SearchTextBoxUC : TextBox
    {
    }
}

namespace CYVAZA.Domain
{
    public static class Utils
    {
        /// <summary>
        /// 弹出后台通信错误信息
        /// </summary>
        public static void ShowCommunicationExceptionMessageBox<T>(this WorkResult<T> result)
        {
            HsMessageBox.Show(result.ErrorMessage);
        }
    }
}

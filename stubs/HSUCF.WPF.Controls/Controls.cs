// 替身：HSUCF.WPF.Controls 的控件与消息框（恒生 HSUCF 控件库，此处无法获得）。
// 只保留插件用到的控件，各自直接继承 WPF 原生控件。
using System.Windows;
using System.Windows.Controls;

namespace HSUCF.WPF.Controls
{
    public class HsDataGrid : DataGrid { }

    public class HsComboBox : ComboBox { }

    public class HsButton : Button { }

    public class HsTextBox : TextBox { }

    public class HsTabControl : TabControl { }

    /// <summary>
    /// 数值输入框（以文本框代替）
    /// </summary>
    public class HsNumericUpDown : TextBox { }

    public static class HsMessageBox
    {
        public static MessageBoxResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static MessageBoxResult Show(string text, string caption, MessageBoxButton button)
        {
            return MessageBox.Show(text, caption, button);
        }
    }
}

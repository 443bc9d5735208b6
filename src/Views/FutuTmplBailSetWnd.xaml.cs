/*
 * Code-behind for a window whose second constructor installs a FutuTmplBailSetVM as DataContext;
 * each handler then forwards a XAML event to one of its commands. It also mirrors the checked
 * contract-type boxes into the view model's FutuCodeTypeCheckList and counts validation errors
 * into HasError.
 */
using System.Windows;
using System.Windows.Controls;
using HSUF.Framework.Core.Plugin;
using HSUF.Framework.Models.LocalStorage;
using CYVAZA.FutuTmplSet.ViewModels;
using CYVAZA.FutuTmplSet.Sdk.Model;
using System.Runtime.CompilerServices;

namespace CYVAZA.FutuTmplSet.Views
{
    /// <summary>
    /// FutuTmplBailSetWnd.xaml 的交互逻辑
    /// </summary>
    public partial class FutuTmplBailSetWnd : UfcWindow
    {                
        #region 构造函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplBailSetWnd()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplBailSetWnd(TmplDetail_Info info = null, bool IsAdd = true)
            : this()
        {
            // Passing Close lets the view model shut this window itself; info may be null.
            this.DataContext = new FutuTmplBailSetVM(this.Close, info, IsAdd);
        }

        #endregion

        #region 事件转命令
        /// <summary>
        /// Every handler relies on DataContext being this view model; when it is unset the cast
        /// yields null and the command access throws.
        /// </summary>
        private FutuTmplBailSetVM VM { get { return (FutuTmplBailSetVM)DataContext; } }

        private void OnLoaded(object sender, RoutedEventArgs e) { VM.LoadedCommand.Execute(null); }

        //切换交易所时清空已勾选的合约类型
        private void ExchangeTypeChanged(object sender, SelectionChangedEventArgs e)
        {
            // Clearing comes first, so ExchangeTypeCmd runs with no code types checked.
            VM.FutuCodeTypeCheckList.Clear();
            VM.ExchangeTypeCmd.Execute(null);
        }

        //勾选的合约类型即 FutuCodeTypeCheckList；只勾选一个时它就是选中项
        private void CodeTypeChecked(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            if (box.IsChecked == true)
                VM.FutuCodeTypeCheckList.Add((UfcDictionaryItem)box.DataContext);
            else
                VM.FutuCodeTypeCheckList.Remove((UfcDictionaryItem)box.DataContext);
            // With two or more checked, FutuCodeTypeCheckItem keeps its old value: check A gives
            // [A] and A, check B leaves A, uncheck A gives [B] and B.
            if (VM.FutuCodeTypeCheckList.Count == 1)
                VM.FutuCodeTypeCheckItem = VM.FutuCodeTypeCheckList[0];
            VM.CodeTypeCheckedCommand.Execute(null);
        }

        private void CodeTypeListClosed(object sender, System.EventArgs e) { VM.FutuCodeTypeCmd.Execute(null); }

        //输入校验未通过的控件数，不为 0 时不可确定
        private int errorCount;

        private void OnValidationError(object sender, ValidationErrorEventArgs e)
        {
            errorCount += e.Action == ValidationErrorEventAction.Added ? 1 : -1;
            if (DataContext is FutuTmplBailSetVM vm) vm.HasError = errorCount > 0;
        }
        #endregion        
    }
}

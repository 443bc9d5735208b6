/*
 * Code-behind for a window whose second constructor sets a FutuTmplDeliSetVM, built from the
 * passed TmplDetail_Info and IsAdd flag, as DataContext. Load, exchange and code-type selection
 * events are forwarded to its commands, and a running count of validation errors drives the view
 * model's HasError.
 */
using System.Windows;
using System.Windows.Controls;
using HSUF.Framework.Core.Plugin;
using CYVAZA.FutuTmplSet.ViewModels;
using CYVAZA.FutuTmplSet.Sdk.Model;
using System.Runtime.CompilerServices;

namespace CYVAZA.FutuTmplSet.Views
{
    /// <summary>
    /// FutuTmplDeliSetWnd.xaml 的交互逻辑
    /// </summary>
    public partial class FutuTmplDeliSetWnd : UfcWindow
    {                
        #region 构造函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplDeliSetWnd()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplDeliSetWnd(TmplDetail_Info info, bool IsAdd = true) :
            this()
        {
            this.DataContext = new FutuTmplDeliSetVM(this.Close, info, IsAdd);
        }

        #endregion

        #region 事件转命令
        private FutuTmplDeliSetVM VM { get { return (FutuTmplDeliSetVM)DataContext; } }

        private void OnLoaded(object sender, RoutedEventArgs e) { VM.LoadedCommand.Execute(null); }

        private void ExchangeTypeChanged(object sender, SelectionChangedEventArgs e) { VM.ExchangeTypeCmd.Execute(null); }

        private void CodeTypeChanged(object sender, SelectionChangedEventArgs e) { VM.FutuCodeTypeCmd.Execute(null); }

        //输入校验未通过的控件数，不为 0 时不可确定
        private int errorCount;

        private void OnValidationError(object sender, ValidationErrorEventArgs e)
        {
            // Added adds one and Removed subtracts one: two invalid fields give 2, fixing one
            // gives 1, and HasError stays true until the count is back at 0.
            errorCount += e.Action == ValidationErrorEventAction.Added ? 1 : -1;
            // The type test skips the view model when the parameterless constructor left
            // DataContext unset, while the count still updates.
            if (DataContext is FutuTmplDeliSetVM vm) vm.HasError = errorCount > 0;
        }
        #endregion        
    }
}

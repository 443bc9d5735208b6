/*
 * Code-behind for a window whose second constructor sets a FutuTmplSetVM, given the starting
 * TabIndex, the Close callback, an optional F360453_Info and the IsAdd flag, as DataContext. It
 * relays no other events; it only counts validation errors into HasError.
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
    /// FutuTmplSetWnd.xaml 的交互逻辑
    /// </summary>
    public partial class FutuTmplSetWnd : UfcWindow
    {                
        #region 构造函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplSetWnd()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplSetWnd(int TabIndex, F360453_Info info = null, bool IsAdd = true) :
            this()
        {
            this.DataContext = new FutuTmplSetVM(TabIndex, this.Close, info, IsAdd);
        }

        #endregion

        //输入校验未通过的控件数，不为 0 时不可确定
        private int errorCount;

        private void OnValidationError(object sender, ValidationErrorEventArgs e)
        {
            // Each Added error raises the count and each Removed lowers it, so HasError clears
            // only when the count reaches zero.
            errorCount += e.Action == ValidationErrorEventAction.Added ? 1 : -1;
            if (DataContext is FutuTmplSetVM vm) vm.HasError = errorCount > 0;
        }        
    }
}

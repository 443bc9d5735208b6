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
    }
}

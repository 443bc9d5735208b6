using System.Windows;
using System.Windows.Controls;
using HSUF.Framework.Core.Plugin;
using CYVAZA.FutuTmplSet.ViewModels;
using CYVAZA.FutuTmplSet.Sdk.Model;
using System.Runtime.CompilerServices;

namespace CYVAZA.FutuTmplSet.Views
{
    /// <summary>
    /// FutuTmplFareSetWnd.xaml 的交互逻辑
    /// </summary>
    public partial class FutuTmplFareSetWnd : UfcWindow
    {                
        #region 构造函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplFareSetWnd()
        {
            InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplFareSetWnd(TmplDetail_Info info, bool IsAdd = true) :
            this()
        {
            this.DataContext = new FutuTmplFareSetVM(this.Close, info, IsAdd);
        }

        #endregion        
    }
}

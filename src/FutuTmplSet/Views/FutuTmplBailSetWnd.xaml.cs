using System.Windows;
using System.Windows.Controls;
using HSUF.Framework.Core.Plugin;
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
            this.DataContext = new FutuTmplBailSetVM(this.Close, info, IsAdd);
        }

        #endregion        
    }
}

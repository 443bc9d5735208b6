using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using CYVAZA.FutuTmplSet;
using HSUF.Framework.Core.Plugin;
using CYVAZA.FutuTmplSet.ViewModels;

namespace CYVAZA.FutuTmplSet.Views
{
    public partial class FutuTmplMgrView : UfcPluginBase
    {
        #region 构造函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FutuTmplMgrView()
        {
            InitializeComponent();
            this.SetUfcViewModel<FutuTmplMgrVM>();
        }
        #endregion
    }
}

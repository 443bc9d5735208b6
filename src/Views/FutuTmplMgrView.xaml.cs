/*
 * Code-behind for the plugin view that attaches a FutuTmplMgrVM at construction and relays each
 * XAML event to a matching command. Three main grids and three sub-grids each report their own
 * load, the main grids also report selection, and three pagers report page changes, numbered 1 to
 * 3 so each event reaches its own set of commands.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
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
            // The handlers cast DataContext to FutuTmplMgrVM, so they only work once that view
            // model is the DataContext.
            this.SetUfcViewModel<FutuTmplMgrVM>();
        }
        #endregion

        #region 事件转命令
        private FutuTmplMgrVM VM { get { return (FutuTmplMgrVM)DataContext; } }

        private void PluginLoaded(object sender, RoutedEventArgs e) { VM.PluginLoadedCommand.Execute(null); }

        /// <summary>
        /// Load commands receive the grid control itself as parameter, unlike selection and page
        /// commands, which receive null.
        /// </summary>
        private void Grid1Loaded(object sender, RoutedEventArgs e) { VM.DataGridLoadedCommand1.Execute(sender); }
        private void Grid2Loaded(object sender, RoutedEventArgs e) { VM.DataGridLoadedCommand2.Execute(sender); }
        private void Grid3Loaded(object sender, RoutedEventArgs e) { VM.DataGridLoadedCommand3.Execute(sender); }

        private void SubGrid1Loaded(object sender, RoutedEventArgs e) { VM.SubDataGridLoadedCommand1.Execute(sender); }
        private void SubGrid2Loaded(object sender, RoutedEventArgs e) { VM.SubDataGridLoadedCommand2.Execute(sender); }
        private void SubGrid3Loaded(object sender, RoutedEventArgs e) { VM.SubDataGridLoadedCommand3.Execute(sender); }

        private void Grid1SelectionChanged(object sender, SelectionChangedEventArgs e) { VM.ItemSelectedCommand1.Execute(null); }
        private void Grid2SelectionChanged(object sender, SelectionChangedEventArgs e) { VM.ItemSelectedCommand2.Execute(null); }
        private void Grid3SelectionChanged(object sender, SelectionChangedEventArgs e) { VM.ItemSelectedCommand3.Execute(null); }

        /// <summary>
        /// DataTransferEventArgs comes from binding transfer events, so these run when a bound page
        /// value moves between source and target.
        /// </summary>
        private void Page1Changed(object sender, DataTransferEventArgs e) { VM.PageIndexChange1Command.Execute(null); }
        private void Page2Changed(object sender, DataTransferEventArgs e) { VM.PageIndexChange2Command.Execute(null); }
        private void Page3Changed(object sender, DataTransferEventArgs e) { VM.PageIndexChange3Command.Execute(null); }
        #endregion
    }
}

/*
 * Backs a page with three template lists split by ModelType '1', '2' and '3' (the bail, fare and
 * deli tabs), each with a paged, searchable master grid and a detail grid for the selected
 * template. Loading fetches every template through F360453, splits and numbers them into the
 * *_Info caches, and SearchButtonAction filters each cache by SearchKey and pages it into the
 * matching *_Show collection. Selecting a master row fetches its details through F360461 for bail
 * or F360457 for fare and deli. Add, modify and delete commands open modal windows or confirmation
 * boxes and send the request. They then reload and, where a key is known, page to and select the
 * affected row in a grid captured by its Loaded command.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Core.Page;
using HSUF.Wpf.Core.Threading;
using HSUF.Framework.Core.Plugin;
using CYVAZA.FutuTmplSet.Sdk.Model;
using CYVAZA.FutuTmplSet.Sdk.Request;
using CYVAZA.FutuTmplSet.Views;
using CYVAZA.UI;
using CYVAZA.Domain;

namespace CYVAZA.FutuTmplSet.ViewModels
{
    /// <summary>
    /// 主界面
    /// </summary>
    public class FutuTmplMgrVM : UfcViewModel
    {
        #region 控件 DataGrid

        //保证金模板列表
        private HsDataGrid datagrid1;

        //手续费模板列表
        private HsDataGrid datagrid2;

        //交割费模板列表
        private HsDataGrid datagrid3;

        //保证金模板子表
        private HsDataGrid subdatagrid1;

        //手续费模板子表
        private HsDataGrid subdatagrid2;

        //交割费模板子表
        private HsDataGrid subdatagrid3;

        #endregion

        /// <summary>
        /// Page sizes come from the application resource CyvazaPageSizeBase, which must exist and
        /// be a boxed int for the unboxing cast to succeed. All three lists start with that size,
        /// and a pagination method replaces a zero size with 50.
        /// </summary>
        public FutuTmplMgrVM()
        {
            //给编辑框与列表的一些属性赋值
            PageSize2 = PageSize3 = PageSize1 = (int)Application.Current.TryFindResource("CyvazaPageSizeBase");
            // Pages are 1-based throughout: the pagination methods compute the first row as
            // PageSize * (page - 1), so starting at 1 shows the first rows.
            CurrentPageIndex2 = CurrentPageIndex3 = CurrentPageIndex1 = 1;
        }

        #region 属性

        /// <summary>
        /// Filter text, matched as a substring of ModelCode or ModelName; an empty value shows
        /// every template. SearchButtonAction turns a null into an empty string before storing it
        /// here.
        /// </summary>
        public string SearchKey { get => GetValue(() => SearchKey); set => SetValue(() => SearchKey, value); }

        /// <summary>
        /// Full, unfiltered list of ModelType '1' templates from the last load, numbered from 1;
        /// BailTmpl_Show holds the filtered page of it.
        /// </summary>
        public ObservableCollection<F360453_Info> BailTmpl_Info { get => GetValue(() => BailTmpl_Info); set => SetValue(() => BailTmpl_Info, value); }

        /// <summary>
        /// Cache of ModelType '2' templates, rebuilt by ReqFutuTmplCode and, when its branch is
        /// chosen, by ReqFutuTmplCodex.
        /// </summary>
        public ObservableCollection<F360453_Info> FareTmpl_Info { get => GetValue(() => FareTmpl_Info); set => SetValue(() => FareTmpl_Info, value); }

        /// <summary>
        /// Cache of ModelType '3' templates; SearchButtonAction and PageIndexChange3Command page it
        /// into DeliTmpl_Show.
        /// </summary>
        public ObservableCollection<F360453_Info> DeliTmpl_Info { get => GetValue(() => DeliTmpl_Info); set => SetValue(() => DeliTmpl_Info, value); }
        //保证金模板 列表展示（分页）
        public ObservableCollection<F360453_Info> BailTmpl_Show { get => GetValue(() => BailTmpl_Show); set => SetValue(() => BailTmpl_Show, value); }
        //保证金模板 列表选中项
        public F360453_Info SelectBailTmpl_Show { get => GetValue(() => SelectBailTmpl_Show); set => SetValue(() => SelectBailTmpl_Show, value); }
        //保证金模板子表数据
        public ObservableCollection<TmplDetail_Info> SubFailData { get => GetValue(() => SubFailData); set => SetValue(() => SubFailData, value); }
        //手续费模板 列表展示（分页）
        public ObservableCollection<F360453_Info> FareTmpl_Show { get => GetValue(() => FareTmpl_Show); set => SetValue(() => FareTmpl_Show, value); }
        //手续费模板 列表选中项
        public F360453_Info SelectFareTmpl_Show { get => GetValue(() => SelectFareTmpl_Show); set => SetValue(() => SelectFareTmpl_Show, value); }
        //手续费模板子表数据
        public ObservableCollection<TmplDetail_Info> SubFareData { get => GetValue(() => SubFareData); set => SetValue(() => SubFareData, value); }

        //交割费模板 列表展示（分页）
        public ObservableCollection<F360453_Info> DeliTmpl_Show { get => GetValue(() => DeliTmpl_Show); set => SetValue(() => DeliTmpl_Show, value); }
        //交割费模板 列表选中项
        public F360453_Info SelectDeliTmpl_Show { get => GetValue(() => SelectDeliTmpl_Show); set => SetValue(() => SelectDeliTmpl_Show, value); }
        //交割费模板子表数据
        public ObservableCollection<TmplDetail_Info> SubDeilData { get => GetValue(() => SubDeilData); set => SetValue(() => SubDeilData, value); }

        //当前 Tab 页索引
        public int TabIndex { get => GetValue(() => TabIndex); set => SetValue(() => TabIndex, value); }

        #region 分页

        //保证金模板分页

        public int PageSize1 { get => GetValue(() => PageSize1); set => SetValue(() => PageSize1, value); }

        /// <summary>
        /// 1-based page of the filtered bail list. PaginationData1 clamps it to the last page when
        /// it runs past the end, and PaginationPositionNewItem moves it to the page that holds a
        /// located template.
        /// </summary>
        public int CurrentPageIndex1 { get => GetValue(() => CurrentPageIndex1); set => SetValue(() => CurrentPageIndex1, value); }

        /// <summary>
        /// Count of the filtered bail list, which is smaller than BailTmpl_Info whenever a search
        /// key excludes rows.
        /// </summary>
        public int RecordCount1 { get => GetValue(() => RecordCount1); set => SetValue(() => RecordCount1, value); }

        //手续费模板分页

        public int PageSize2 { get => GetValue(() => PageSize2); set => SetValue(() => PageSize2, value); }

        /// <summary>
        /// Same rules as CurrentPageIndex1, applied to the fare list by PaginationData2 and
        /// PaginationPositionNewItem.
        /// </summary>
        public int CurrentPageIndex2 { get => GetValue(() => CurrentPageIndex2); set => SetValue(() => CurrentPageIndex2, value); }

        /// <summary>
        /// Count of the filtered fare list, set with the page index.
        /// </summary>
        public int RecordCount2 { get => GetValue(() => RecordCount2); set => SetValue(() => RecordCount2, value); }

        //交割费模板分页

        public int PageSize3 { get => GetValue(() => PageSize3); set => SetValue(() => PageSize3, value); }

        /// <summary>
        /// Same rules as CurrentPageIndex1, applied to the deli list by PaginationData3 and
        /// PaginationPositionNewItem.
        /// </summary>
        public int CurrentPageIndex3 { get => GetValue(() => CurrentPageIndex3); set => SetValue(() => CurrentPageIndex3, value); }

        /// <summary>
        /// Count of the filtered deli list, set with the page index.
        /// </summary>
        public int RecordCount3 { get => GetValue(() => RecordCount3); set => SetValue(() => RecordCount3, value); }

        #endregion

        #endregion

        #region 命令

        #region DataGrid加载完成命令
        /// <summary>
        /// Each Loaded command stores the grid it receives so later code can scroll and select rows
        /// in it. A parameter that is not an HsDataGrid leaves the field null, and the positioning
        /// methods then return before touching the grid.
        /// </summary>
        public ICommand DataGridLoadedCommand1
        {
            // Each read of the property builds a new RelayCommand; the view keeps whichever
            // instance it read.
            get { return new RelayCommand<object>(obj => datagrid1 = obj as HsDataGrid); }
        }

        public ICommand DataGridLoadedCommand2
        {
            get { return new RelayCommand<object>(obj => datagrid2 = obj as HsDataGrid); }
        }

        public ICommand DataGridLoadedCommand3
        {
            get { return new RelayCommand<object>(obj => datagrid3 = obj as HsDataGrid); }
        }
        /// <summary>
        /// The three detail grids are captured the same way and are used only by
        /// PaginationPositionSubNewItem.
        /// </summary>
        public ICommand SubDataGridLoadedCommand1
        {
            get { return new RelayCommand<object>(obj => subdatagrid1 = obj as HsDataGrid); }
        }
        public ICommand SubDataGridLoadedCommand2
        {
            get { return new RelayCommand<object>(obj => subdatagrid2 = obj as HsDataGrid); }
        }
        public ICommand SubDataGridLoadedCommand3
        {
            get { return new RelayCommand<object>(obj => subdatagrid3 = obj as HsDataGrid); }
        }
        #endregion

        #region 功能加载命令
        /// <summary>
        /// Runs PluginLoadedAction, which records the menu id and performs the first full load.
        /// Until then the *_Info and *_Show collections are null.
        /// </summary>
        public ICommand PluginLoadedCommand
        {
            get { return new RelayCommand(PluginLoadedAction); }
        }
        #endregion

        #region 新增模板按钮单击命令

        /// <summary>
        /// Opens the new-template window through btnAddAction.
        /// </summary>
        public ICommand btnAddClickCommand
        {
            get { return new RelayCommand(btnAddAction); }
        }
        #endregion
        #region 查询按钮单击命令
        /// <summary>
        /// Searches with the current SearchKey across all three lists at once, so every tab is
        /// re-filtered and reset to its clamped page, not only the visible one.
        /// </summary>
        public ICommand SearchButtonClickCommand
        {
            get { return new RelayCommand(SearchButtonClick); }
        }

        private void SearchButtonClick()
        {
            SearchButtonAction(SearchKey);
        }

        #endregion
        #region 是否选中复选框点击命令
        public ICommand SelectionChangedCommand
        {
            get { return new RelayCommand(SelectionChangedAction); }
        }

        private void SelectionChangedAction()
        {
        }

        #endregion

        #region 修改模板按钮单击命令

        /// <summary>
        /// A null row parameter is ignored; anything else is cast to F360453_Info, so the bound
        /// parameter must be that type.
        /// </summary>
        public ICommand btnModifyCommand
        {
            get { return new RelayCommand<object>(o => { if (o != null) { btnModifyAction((F360453_Info)o); } }); }
        }
        private void btnModifyAction(F360453_Info info)
        {
            // Opens the template window with 0 and false for an existing template. ShowDialog
            // blocks until the window closes, so vm.Dialog is read only after the user has
            // finished.
            var wnd = new FutuTmplSetWnd(0, info, false);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            var vm = (FutuTmplSetVM)wnd.DataContext;
            wnd.ShowDialog();
            // On success, all templates are fetched again and the page holding vm.TmplCode is
            // shown. modeltype is null here, so ReqFutuTmplCodex picks the list by TabIndex alone.
            if (vm.Dialog)
            {
                ReqFutuTmplCodex(null, vm.TmplCode);
            }
        }

        /// <summary>
        /// 添加或修改后选中模板代码所在行
        /// </summary>
        /// <param name="modelcode">模板代码</param>
        private void ReqFutuTmplCodex(string modeltype, string modelcode)
        {
            // Refetches every template but rebuilds only one cache: the first branch whose
            // TabIndex or modeltype test passes, checked in the order bail, fare, deli. No request
            // is sent while _Context.MenuId is negative.
            if (_Context.MenuId < 0) return;
            var request = new F360453_Request();
            request.MenuId = _Context.MenuId;
            _Context.CmdManger.F360453_Command.Execute(request, fr =>
            {
                if (!fr.IsError)
                {
                    var result = fr.Result;
                    // Example: after a type '2' template is added while TabIndex is 1, this test
                    // fails and the fare branch runs. Each branch returns, so at most one list is
                    // rebuilt.
                    if (TabIndex == 0 || modeltype == "1")
                    {
                        BailTmpl_Info = new ObservableCollection<F360453_Info>(result.Where(p => p.ModelType == '1'));
                        // Numbering is applied to the full cache before filtering, so a filtered
                        // row keeps the Number it has in the unfiltered list.
                        SetDataGridNum(BailTmpl_Info);
                        // The SearchKey filter is applied here so that the located row's page is
                        // computed within the same filtered list that the pagination commands
                        // show.
                        var items = new ObservableCollection<F360453_Info>(BailTmpl_Info.Where(p => p.ModelCode.Contains(SearchKey)
                                                                         || p.ModelName.Contains(SearchKey)));
                        // Page size, record count and page index are passed by value.
                        // PaginationPositionNewItem writes its results back to PageSize1,
                        // RecordCount1 and CurrentPageIndex1 itself.
                        PaginationPositionNewItem(items, "1", modelcode, PageSize1, RecordCount1, CurrentPageIndex1, datagrid1, BailTmpl_Show);
                        return;
                    }
                    if (TabIndex == 1 || modeltype == "2")
                    {
                        FareTmpl_Info = new ObservableCollection<F360453_Info>(result.Where(p => p.ModelType == '2'));
                        SetDataGridNum(FareTmpl_Info);
                        var items2 = new ObservableCollection<F360453_Info>(FareTmpl_Info.Where(p => p.ModelCode.Contains(SearchKey)
                                                                         || p.ModelName.Contains(SearchKey)));
                        PaginationPositionNewItem(items2, "2", modelcode, PageSize2, RecordCount2, CurrentPageIndex2, datagrid2, FareTmpl_Show);
                        return;
                    }
                    if (TabIndex == 2 || modeltype == "3")
                    {
                        DeliTmpl_Info = new ObservableCollection<F360453_Info>(result.Where(p => p.ModelType == '3'));
                        SetDataGridNum(DeliTmpl_Info);
                        var items3 = new ObservableCollection<F360453_Info>(DeliTmpl_Info.Where(p => p.ModelCode.Contains(SearchKey)
                                                                         || p.ModelName.Contains(SearchKey)));
                        PaginationPositionNewItem(items3, "3", modelcode, PageSize3, RecordCount3, CurrentPageIndex3, datagrid3, DeliTmpl_Show);
                        return;
                    }
                }
                else
                {
                    // A failed response is reported through the shared communication error box and
                    // leaves all lists unchanged.
                    CYVAZA.Domain.Utils.ShowCommunicationExceptionMessageBox(fr);
                }
            });
        }


        #endregion

        #region 模板定位
        /// <summary>
        /// 定位模板
        /// </summary>
        /// <param name="modelcode">模板代码</param>
        private void PaginationPositionNewItem(ObservableCollection<F360453_Info> sourceInfoList, string modeltype, string modelcode, int pagesize,
                                               int recordcount, int currentindex, HsDataGrid dataGrid, ObservableCollection<F360453_Info> info_show)
        {
            // Returns without changes when the list is null or has no row whose ModelType
            // character, as a string, equals modeltype and whose ModelCode equals modelcode. The
            // first such row is used.
            if (sourceInfoList == null) return;
            var item = sourceInfoList.FirstOrDefault(p => p.ModelType.ToString().Equals(modeltype) && p.ModelCode.Equals(modelcode));
            if (item == null) return;
            var index = sourceInfoList.IndexOf(item);
            // A zero page size falls back to 50, matching the PaginationData methods.
            pagesize = pagesize == 0 ? 50 : pagesize;
            recordcount = sourceInfoList.Count();
            // Maps the 0-based row index to a 1-based page, since (index + pagesize) / pagesize
            // equals index / pagesize + 1. Example: row 120 with page size 50 gives 170 / 50 = 3,
            // and page 3 starts at row 100.
            currentindex = (index + pagesize) / pagesize;
            // Results go to the property set chosen by the same TabIndex-or-modeltype order as in
            // ReqFutuTmplCodex.
            if (TabIndex == 0 || modeltype == "1")
            {
                PageSize1 = pagesize;
                RecordCount1 = recordcount;
                CurrentPageIndex1 = currentindex;
            }
            else if (TabIndex == 1 || modeltype == "2")
            {
                PageSize2 = pagesize;
                RecordCount2 = recordcount;
                CurrentPageIndex2 = currentindex;
            }
            else if (TabIndex == 2 || modeltype == "3")
            {
                PageSize3 = pagesize;
                RecordCount3 = recordcount;
                CurrentPageIndex3 = currentindex;
            }
            // First row of the page; in the example above, 50 * (3 - 1) = 100.
            var sourceInx = pagesize * (currentindex - 1);
            int iss = 0;
            // The page collection passed in is cleared and refilled in place, so a grid bound to
            // it sees the new rows without the property being reassigned.
            info_show.Clear();
            // Runs min(pagesize, list count) times but copies only while rows remain, so the last
            // page comes out short. Example: 130 rows at size 50 on page 3 copies rows 100 to 129,
            // and the remaining passes add nothing.
            while (iss++ < ((pagesize <= sourceInfoList.Count) ? pagesize : sourceInfoList.Count))
            {
                if (sourceInfoList.Count > sourceInx)
                {
                    var costWait = sourceInfoList[sourceInx++];
                    info_show.Add(costWait);
                }
            }
            // Grid work needs the captured grid and at least one row. Columns[0] is also read
            // below, so the grid needs a column.
            if (dataGrid == null || dataGrid.Items == null || dataGrid.Items.Count < 1) return;
            // Scrolling to the last row first means the next ScrollIntoView moves upward to the
            // selected row, which leaves it near the top of the view rather than at the bottom
            // edge.
            dataGrid.ScrollIntoView(dataGrid.Items[dataGrid.Items.Count - 1], dataGrid.Columns[0]);
            // The located item comes from sourceInfoList and was copied into the refilled page, so
            // it is the same object as a row in the grid.
            dataGrid.SelectedItem = item;
            dataGrid.ScrollIntoView(dataGrid.SelectedItem, dataGrid.Columns[0]);
        }
        #endregion

        #region 子表定位
        /// <summary>
        /// 子表定位模板
        /// </summary>
        /// <param name="futucode">合约代码</param>
        private void PaginationPositionSubNewItem(ObservableCollection<TmplDetail_Info> sourceInfoList, string exchtype, string entrustbs,
                                                                        string hedtype, string fututype, string futucode, HsDataGrid dataGrid)
        {
            // Finds the first detail row matching all five keys. EntrustBs and HedgeType are
            // compared through ToString, so callers pass them as one-character strings. Nothing
            // happens when there is no match or the grid is missing or empty.
            if (sourceInfoList == null) return;
            var item = sourceInfoList.FirstOrDefault(p => p.ExchangeType.Equals(exchtype) && p.EntrustBs.ToString().Equals(entrustbs) && p.HedgeType.ToString().Equals(hedtype) &&
                                                          p.FutucodeType.Equals(fututype) && p.FutuCode.Equals(futucode));
            if (item == null) return;
            if (dataGrid == null || dataGrid.Items == null || dataGrid.Items.Count < 1) return;
            // Same scroll-to-end-then-back sequence as PaginationPositionNewItem. Detail lists are
            // not paged, so no page index changes.
            dataGrid.ScrollIntoView(dataGrid.Items[dataGrid.Items.Count - 1], dataGrid.Columns[0]);
            dataGrid.SelectedItem = item;
            dataGrid.ScrollIntoView(dataGrid.SelectedItem, dataGrid.Columns[0]);
        }
        #endregion


        /// <summary>
        /// 切换Tabctrl
        /// </summary>
        /// <param name="ModeType">保存的模板类型</param>
        private void ChangeTabctrl(string ModeType)
        {
            // Maps a template type string to its tab: "1" to 0, "2" to 1 and "3" to 2; any other
            // value leaves TabIndex unchanged. btnAddAction subscribes it to the add window's
            // ChangeTabCtlEvent.
            if (ModeType == "1")
            {
                TabIndex = 0;
                return;
            }
            if (ModeType == "2")
            {
                TabIndex = 1;
                return;
            }
            if (ModeType == "3")
            {
                TabIndex = 2;
                return;
            }
        }

        #region 删除模板按钮单击命令

        /// <summary>
        /// A null row is ignored; the parameter is cast to F360453_Info.
        /// </summary>
        public ICommand btnDelCommand
        {
            get { return new RelayCommand<object>(o => { if (o != null) { btnDelAction((F360453_Info)o); } }); }
        }
        private void btnDelAction(F360453_Info info)
        {
            // Builds a multi-line confirmation from the row's code and name plus the prompt text
            // that the system dictionary returns for its ModelType.
            var msg = string.Format("    确定要删除当前模板数据吗？ {0}─────────────────────{0}    模板代码：{1}{0}    模板名称：{2}{0}    模板类型：{3}", "\n",
                                info.ModelCode, info.ModelName, HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("250009", info.ModelType.ToString()).DictPrompt);
            // Only an explicit Yes sends the delete; any other answer does nothing.
            if (MessageBoxResult.Yes == HsMessageBox.Show(msg, "提示", MessageBoxButton.YesNo))
            {
                DelFutuTmpl(info);
            }
        }
        #endregion

        #region 保证金设置按钮单击命令

        public ICommand btnSetBailCommand
        {
            // The command parameter is ignored; the action uses the selected bail template and
            // returns at once when none is selected.
            get { return new RelayCommand<object>(o => { btnSetBailAction(SelectBailTmpl_Show); }); }
        }

        private void btnSetBailAction(F360453_Info info)
        {
            if (info == null) return;
            // In add mode the window gets a new detail that carries only the template's code and
            // type, with true as the second argument. The modify path instead passes the existing
            // detail with false.
            var wnd = new FutuTmplBailSetWnd(new TmplDetail_Info { ModelCode = info.ModelCode, ModelType = info.ModelType }, true);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            var vm = (FutuTmplBailSetVM)wnd.DataContext;
            wnd.ShowDialog();
            if (vm.Dialog)
            {
                // After a save, the bail details are refetched and the new row is located by the
                // keys chosen in the dialog. Only the first character of the entrust and hedge
                // SubEntry values is passed, which matches the single-character comparison in
                // PaginationPositionSubNewItem.
                ReqSelectFutuBail(SelectBailTmpl_Show, vm.dicExchangeTypeCheckItem.SubEntry, vm.dicEntrustBsCheckItem.SubEntry.ToCharArray()[0].ToString(),
                                   vm.dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0].ToString(), vm.TempFutucodeType, vm.TempFutuCode);
            }
        }

        #endregion

        #region 修改保证金设置按钮单击命令

        public ICommand btnModifySubBailCommand
        {
            // A null row is ignored; the parameter is cast to TmplDetail_Info.
            get { return new RelayCommand<object>(o => { if (o != null) { btnModifySubBailAction((TmplDetail_Info)o); } }); }
        }
        private void btnModifySubBailAction(TmplDetail_Info info)
        {
            var wnd = new FutuTmplBailSetWnd(info, false);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            wnd.ShowDialog();
            if (((FutuTmplBailSetVM)wnd.DataContext).Dialog)
            {
                // The edited row is located again by the key fields of the row object that was
                // passed in, read after the dialog has closed.
                ReqSelectFutuBail(SelectBailTmpl_Show, info.ExchangeType, info.EntrustBs.ToString(), info.HedgeType.ToString(), info.FutucodeType, info.FutuCode);
            }
        }
        #endregion

        #region 删除保证金按钮单击命令

        public ICommand btnDelSubBailCommand
        {
            // A null row is ignored; the parameter is cast to TmplDetail_Info.
            get { return new RelayCommand<object>(o => { if (o != null) { btnDelSubBailAtion((TmplDetail_Info)o); } }); }
        }
        private void btnDelSubBailAtion(TmplDetail_Info info)
        {
            // The confirmation shows dictionary prompts for exchange type, code type, hedge type
            // and entrust direction, each looked up under a fixed entry number.
            var msg = string.Format("    确定要删除当前模板数据吗？ {0}─────────────────────{0}    交易类别：{1}{0}    合约代码：{2}{0}    套保类型：{3}{0}    买卖方向：{4}", "\n",
                            HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("1301", info.ExchangeType.ToString()).DictPrompt, HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", info.FutucodeType.ToString()).DictPrompt,
                            HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", info.HedgeType.ToString()).DictPrompt, HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", info.EntrustBs.ToString()).DictPrompt);
            if (MessageBoxResult.Yes == HsMessageBox.Show(msg, "提示", MessageBoxButton.YesNo))
            {
                // Deletes through F360459; on success the selected bail template's details are
                // refetched.
                DelFutuTmplBail(info);
            }
        }
        #endregion

        #region 手续费设置按钮单击命令

        public ICommand btnSetFareCommand
        {
            // Nothing happens without a selected fare template; the command parameter is not used.
            get { return new RelayCommand<object>(o => { if (SelectFareTmpl_Show != null) { btnSetFareAction(SelectFareTmpl_Show); } }); }
        }

        private void btnSetFareAction(F360453_Info info)
        {
            // In add mode the window gets a new detail carrying only the template's code and type.
            var wnd = new FutuTmplFareSetWnd(new TmplDetail_Info { ModelCode = info.ModelCode, ModelType = info.ModelType }, true);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            var vm = (FutuTmplFareSetVM)wnd.DataContext;
            wnd.ShowDialog();
            if (vm.Dialog)
            {
                // On success, details for the selected fare template are refetched. The saved row
                // is located by the dialog's exchange type, the first characters of its entrust
                // and hedge SubEntry values, its code type SubEntry and its selected FutuCode.
                ReqSelectFutuFareDeil(SelectFareTmpl_Show, vm.dicExchangeTypeCheckItem.SubEntry, vm.dicEntrustBsCheckItem.SubEntry.ToCharArray()[0].ToString(),
                                      vm.dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0].ToString(), vm.FutuCodeTypeCheckItem.SubEntry, vm.FutuCodeSelected.FutuCode);
            }
        }

        #endregion

        #region 修改手续费设置按钮单击命令
        public ICommand btnModifySubFareCommand
        {
            get { return new RelayCommand<object>(o => { if (o != null) { btnModifySubFareAction((TmplDetail_Info)o); } }); }
        }
        private void btnModifySubFareAction(TmplDetail_Info o)
        {
            var wnd = new FutuTmplFareSetWnd(o, false);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            var vm = (FutuTmplFareSetVM)wnd.DataContext;
            wnd.ShowDialog();
            if (vm.Dialog)
            {
                // Here the row is located by the values left in the dialog's view model, not by
                // the fields of the row passed in as in the bail modify path.
                ReqSelectFutuFareDeil(SelectFareTmpl_Show, vm.dicExchangeTypeCheckItem.SubEntry, vm.dicEntrustBsCheckItem.SubEntry.ToCharArray()[0].ToString(),
                                      vm.dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0].ToString(), vm.FutuCodeTypeCheckItem.SubEntry, vm.FutuCodeSelected.FutuCode);
            }
        }
        #endregion

        #region 删除手续费设置按钮单击命令

        public ICommand btnDelSubFareCommand
        {
            get { return new RelayCommand<object>(o => { if (o != null) { btnDelSubFareAction((TmplDetail_Info)o); } }); }
        }
        private void btnDelSubFareAction(TmplDetail_Info info)
        {
            var msg = string.Format("    确定要删除当前模板数据吗？ {0}─────────────────────{0}    交易类别：{1}{0}    合约代码：{2}{0}    套保类型：{3}{0}    买卖方向：{4}", "\n",
                            HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("1301", info.ExchangeType.ToString()).DictPrompt, HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", info.FutucodeType.ToString()).DictPrompt,
                            HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", info.HedgeType.ToString()).DictPrompt, HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", info.EntrustBs.ToString()).DictPrompt);
            if (MessageBoxResult.Yes == HsMessageBox.Show(msg, "提示", MessageBoxButton.YesNo))
            {
                // F360455 serves both fare and deli details; DelFutuTmplFare picks the list to
                // refresh from the row's ModelType.
                DelFutuTmplFare(info);
            }
        }
        #endregion

        #region 交割费设置按钮单击命令
        public ICommand btnSetDeliCommand
        {
            // Nothing happens without a selected deli template; the command parameter is not used.
            get { return new RelayCommand<object>(o => { if (SelectDeliTmpl_Show != null) { btnSetDeliAction(SelectDeliTmpl_Show); } }); }
        }

        private void btnSetDeliAction(F360453_Info info)
        {
            var wnd = new FutuTmplDeliSetWnd(new TmplDetail_Info { ModelCode = info.ModelCode, ModelType = info.ModelType }, true);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            var vm = (FutuTmplDeliSetVM)wnd.DataContext;
            wnd.ShowDialog();
            if (vm.Dialog)
            {
                // The selected deli template comes from the ModelType '3' cache, so
                // ReqSelectFutuFareDeil stores the result in SubDeilData and positions in
                // subdatagrid3.
                ReqSelectFutuFareDeil(SelectDeliTmpl_Show, vm.dicExchangeTypeCheckItem.SubEntry, vm.dicEntrustBsCheckItem.SubEntry.ToCharArray()[0].ToString(),
                                      vm.dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0].ToString(), vm.FutuCodeTypeCheckItem.SubEntry, vm.FutuCodeSelected.FutuCode);
            }
        }
        #endregion

        #region 修改交割费设置按钮单击命令
        public ICommand btnModifySubDeliCommand
        {
            get { return new RelayCommand<object>(o => { if (o != null) { btnModifySubDeliAction((TmplDetail_Info)o); } }); }
        }
        private void btnModifySubDeliAction(TmplDetail_Info o)
        {
            var wnd = new FutuTmplDeliSetWnd(o, false);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            var vm = (FutuTmplDeliSetVM)wnd.DataContext;
            wnd.ShowDialog();
            if (vm.Dialog)
            {
                // As in the fare modify path, the saved row is located by the values left in the
                // dialog's view model.
                ReqSelectFutuFareDeil(SelectDeliTmpl_Show, vm.dicExchangeTypeCheckItem.SubEntry, vm.dicEntrustBsCheckItem.SubEntry.ToCharArray()[0].ToString(),
                                      vm.dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0].ToString(), vm.FutuCodeTypeCheckItem.SubEntry, vm.FutuCodeSelected.FutuCode);
            }
        }
        #endregion

        #region 删除交割费设置按钮单击命令

        public ICommand btnDelSubDeliCommand
        {
            get { return new RelayCommand<object>(o => { if (o != null) { btnDelSubDeliAction((TmplDetail_Info)o); } }); }
        }
        private void btnDelSubDeliAction(TmplDetail_Info info)
        {
            var msg = string.Format("    确定要删除当前模板数据吗？ {0}─────────────────────{0}    交易类别：{1}{0}    合约代码：{2}{0}    套保类型：{3}{0}    买卖方向：{4}", "\n",
                            HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("1301", info.ExchangeType.ToString()).DictPrompt, HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", info.FutucodeType.ToString()).DictPrompt,
                            HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", info.HedgeType.ToString()).DictPrompt, HSUF.Framework.HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", info.EntrustBs.ToString()).DictPrompt);
            if (MessageBoxResult.Yes == HsMessageBox.Show(msg, "提示", MessageBoxButton.YesNo))
            {
                // Deli rows share the fare delete request, F360455. The ModelType '3' check in
                // DelFutuTmplFare refreshes the deli detail list.
                DelFutuTmplFare(info);
            }
        }
        #endregion

        #region 模板列表切换命令
        public ICommand ItemSelectedCommand1
        {
            get { return new RelayCommand(ItemSelectedAction1); }
        }

        private void ItemSelectedAction1()
        {
            // Clears the bail detail list when the selection is gone; otherwise refetches details
            // for the selected template. ReqSelectFutuBail also returns at once on null, and null
            // keys skip row positioning.
            var item = SelectBailTmpl_Show;
            if (item == null)
            {
                SubFailData?.Clear();
            }
            ReqSelectFutuBail(item, null, null, null, null, null);
        }
        public ICommand ItemSelectedCommand2
        {
            get { return new RelayCommand(ItemSelectedAction2); }
        }

        private void ItemSelectedAction2()
        {
            // Same as ItemSelectedAction1 for the fare list; ReqSelectFutuFareDeil routes the
            // result to SubFareData by the template's ModelType.
            var item = SelectFareTmpl_Show;
            if (item == null)
            {
                SubFareData?.Clear();
            }
            ReqSelectFutuFareDeil(item, null, null, null, null, null);
        }
        public ICommand ItemSelectedCommand3
        {
            get { return new RelayCommand(ItemSelectedAction3); }
        }

        private void ItemSelectedAction3()
        {
            // Same as ItemSelectedAction1 for the deli list; the result lands in SubDeilData by
            // the template's ModelType.
            var item = SelectDeliTmpl_Show;
            if (item == null)
            {
                SubDeilData?.Clear();
            }
            ReqSelectFutuFareDeil(item, null, null, null, null, null);
        }

        #endregion

        #region 命令处理逻辑
        /// <summary>
        /// 功能加载处理逻辑
        /// </summary>
        private void PluginLoadedAction()
        {
            //初始化菜单id
            if (this.MenuId > 0)
            {
                // Only a positive MenuId is copied into the shared context. Every request here
                // sends _Context.MenuId, and the load methods send nothing while it is negative.
                _Context.MenuId = this.MenuId;
            }
            //获取模板配置数据
            ReqFutuTmplCode();
        }

        /// <summary>
        /// 新增模板处理逻辑
        /// </summary>
        private void btnAddAction()
        {
            // The current TabIndex is handed to the add window. ChangeTabctrl is subscribed so
            // that the window's ChangeTabCtlEvent can set TabIndex here from a template type
            // string.
            var wnd = new FutuTmplSetWnd(TabIndex, null, true);
            wnd.Owner = this.CurrentPlugin.PluginWindow;
            var vm = (FutuTmplSetVM)wnd.DataContext;
            vm.ChangeTabCtlEvent += new FutuTmplSetVM.ChangeTabCtl(ChangeTabctrl);
            wnd.ShowDialog();
            if (vm.Dialog)
            {
                // On success the search is cleared and the cached lists are re-paged first.
                // ReqFutuTmplCodex then refetches and moves to the new template's page, using the
                // first character of the dialog's type SubEntry as the type.
                SearchKey = "";
                SearchButtonAction(SearchKey);
                ReqFutuTmplCodex(vm.dicTmplTypeCheckItem.SubEntry.ToArray()[0].ToString(), vm.TmplCode);
            }
        }

        /// <summary>
        /// 请求模板数据列表
        /// </summary>
        private void ReqFutuTmplCode()
        {
            // Full reload: one F360453 request returns every template, which is split here by the
            // ModelType character into the three caches, each numbered from 1.
            if (_Context.MenuId < 0) return;
            var request = new F360453_Request();
            request.MenuId = _Context.MenuId;
            _Context.CmdManger.F360453_Command.Execute(request, fr =>
            {
                if (!fr.IsError)
                {
                    var result = fr.Result;
                    BailTmpl_Info = new ObservableCollection<F360453_Info>(result.Where(p => p.ModelType == '1'));
                    SetDataGridNum(BailTmpl_Info);
                    FareTmpl_Info = new ObservableCollection<F360453_Info>(result.Where(p => p.ModelType == '2'));
                    SetDataGridNum(FareTmpl_Info);
                    DeliTmpl_Info = new ObservableCollection<F360453_Info>(result.Where(p => p.ModelType == '3'));
                    SetDataGridNum(DeliTmpl_Info);
                    // Applies the current SearchKey and pages all three lists, which also selects
                    // the first row of each page.
                    SearchButtonAction(SearchKey);
                }
                else
                {
                    CYVAZA.Domain.Utils.ShowCommunicationExceptionMessageBox(fr);
                }
            });
        }
        /// <summary>
        /// 设置Datagrid 序号
        /// </summary>
        /// <param name="infos"></param>
        private void SetDataGridNum(ObservableCollection<F360453_Info> infos)
        {
            // Numbers run 1, 2, 3 and so on in collection order, overwriting any earlier Number;
            // an empty collection is left as it is.
            int a = 1;
            foreach (var item in infos)
            {
                item.Number = a++;
            }
        }
        /// <summary>
        /// 请求模板详细保证金列表
        /// </summary>
        /// <param name="f360453">模板实体</param>
        private void ReqSelectFutuBail(F360453_Info f360453, string exchtype, string entrustbs, string hedtype, string fututype, string futucode)
        {
            // Fetches the bail details of one template by its ModelType and ModelCode through
            // F360461; a null template sends nothing.
            if (f360453 == null) return;
            var request = new F360461_Request();
            request.MenuId = _Context.MenuId;
            request.ModelType = f360453.ModelType;
            request.ModelCode = f360453.ModelCode;
            _Context.CmdManger.F360461_Command.Execute(request, wr =>
            {
                if (!wr.IsError)
                {
                    var result = wr.Result;
                    int a = 1;
                    foreach (var item in result)
                    {
                        // OpenRatio is multiplied by 100 in every returned row before it is bound,
                        // and rows are numbered from 1 in response order.
                        item.OpenRatio = item.OpenRatio * 100;
                        item.Number = a++;
                    }
                    // The whole list is replaced rather than refreshed. A non-null exchtype then
                    // locates the just-saved row in the bail detail grid.
                    SubFailData = result;
                    if (exchtype != null)
                    {
                        PaginationPositionSubNewItem(SubFailData, exchtype, entrustbs, hedtype, fututype, futucode, subdatagrid1);
                    }
                }
                else
                {
                    CYVAZA.Domain.Utils.ShowCommunicationExceptionMessageBox(wr);
                }
            });
        }
        /// <summary>
        /// 请求模板详细手续费列表/交割费
        /// </summary>
        /// <param name="f360453">模板实体</param>
        private void ReqSelectFutuFareDeil(F360453_Info f360453, string exchtype, string entrustbs, string hedtype, string fututype, string futucode)
        {
            // Fetches fare or deli details of one template through F360457; a null template sends
            // nothing.
            if (f360453 == null) return;
            var request = new F360457_Request();
            request.MenuId = _Context.MenuId;
            request.ModelType = f360453.ModelType;
            request.ModelCode = f360453.ModelCode;
            _Context.CmdManger.F360457_Command.Execute(request, wr =>
            {
                if (!wr.IsError)
                {
                    var result = wr.Result;
                    int a = 1;
                    foreach (var item in result)
                    {
                        item.Number = a++;
                        // The four ratios are multiplied by 10000 in each row, a different factor
                        // from the ×100 bail scaling.
                        item.BalanceRatio = item.BalanceRatio * 10000;
                        item.OpenRatio = item.OpenRatio * 10000;
                        item.DropRatio = item.DropRatio * 10000;
                        item.DropTodayRatio = item.DropTodayRatio * 10000;
                    }
                    // The template's ModelType picks the target list, '2' for SubFareData and '3'
                    // for SubDeilData; a result for any other type is not stored.
                    if (f360453.ModelType == '2')
                    {
                        SubFareData = result;
                        if (exchtype != null)
                        {
                            PaginationPositionSubNewItem(SubFareData, exchtype, entrustbs, hedtype, fututype, futucode, subdatagrid2);
                        }
                    }
                    else if (f360453.ModelType == '3')
                    {
                        SubDeilData = result;
                        if (exchtype != null)
                        {
                            PaginationPositionSubNewItem(SubDeilData, exchtype, entrustbs, hedtype, fututype, futucode, subdatagrid3);
                        }
                    }
                }
                else
                {
                    CYVAZA.Domain.Utils.ShowCommunicationExceptionMessageBox(wr);
                }
            });
        }
        /// <summary>
        /// 请求删除模板数据
        /// </summary>
        /// <param name="Info">模板数据实体</param>
        private void DelFutuTmpl(F360453_Info Info)
        {
            // Deletes a template by code, type and name through F360451. On success the full list
            // is reloaded before the message is shown.
            var request = new F360451_Request();
            request.MenuId = _Context.MenuId;
            request.ModelCode = Info.ModelCode;
            request.ModelType = Info.ModelType;
            request.ModelName = Info.ModelName;
            _Context.CmdManger.F360451_Command.Execute(request, wr =>
            {
                if (!wr.IsError)
                {
                    // An interrupted response is neither reported as an error nor treated as
                    // success: there is no reload and no message.
                    if (!wr.IsInterrupted)
                    {
                        ReqFutuTmplCode();
                        HsMessageBox.Show("删除成功！");
                    }
                }
                else
                {
                    CYVAZA.Domain.Utils.ShowCommunicationExceptionMessageBox(wr);
                }
            });
        }
        /// <summary>
        /// 请求删除模板详细保证金数据
        /// </summary>
        /// <param name="Info">模板数据实体</param>
        private void DelFutuTmplBail(TmplDetail_Info Info)
        {
            var request = new F360459_Request();
            request.MenuId = _Context.MenuId;
            request.ModelCode = Info.ModelCode;
            request.ModelType = Info.ModelType;
            request.ExchangeType = Info.ExchangeType;
            request.EntrustBs = Info.EntrustBs;
            request.HedgeType = Info.HedgeType;
            request.FutucodeType = Info.FutucodeType;
            // Key fields are copied from the row, with the display text 全部 in FutuCode sent as
            // "!".
            request.FutuCode = Info.FutuCode == "全部" ? "!" : Info.FutuCode;
            request.OpenRatio = Info.OpenRatio;
            request.OpenMargin = Info.OpenMargin;
            _Context.CmdManger.F360459_Command.Execute(request, wr =>
            {
                if (!wr.IsError)
                {
                    // Refetches details of whichever bail template is selected now, with no row
                    // positioning.
                    ReqSelectFutuBail(SelectBailTmpl_Show, null, null, null, null, null);
                    HsMessageBox.Show("删除成功！");
                }
                else
                {
                    CYVAZA.Domain.Utils.ShowCommunicationExceptionMessageBox(wr);
                }
            });
        }
        /// <summary>
        /// 请求删除模板详细手续费/交割费数据
        /// </summary>
        /// <param name="Info">模板数据实体</param>
        private void DelFutuTmplFare(TmplDetail_Info Info)
        {
            // Deletes a fare or deli detail row through F360455, sending the row's key fields and
            // all its ratio and fee values.
            var request = new F360455_Request();
            request.MenuId = _Context.MenuId;
            request.ModelCode = Info.ModelCode;
            request.ModelType = Info.ModelType;
            request.ExchangeType = Info.ExchangeType;
            request.EntrustBs = Info.EntrustBs;
            request.HedgeType = Info.HedgeType;
            request.FutucodeType = Info.FutucodeType;
            // Same FutuCode substitution as in the bail delete: 全部 is sent as "!".
            request.FutuCode = Info.FutuCode == "全部" ? "!" : Info.FutuCode;
            request.OpenRatio = Info.OpenRatio;
            request.DropRatio = Info.DropRatio;
            request.DropTodayRatio = Info.DropTodayRatio;
            request.OpenFare = Info.OpenFare;
            request.DropFare = Info.DropFare;
            request.DropTodayFare = Info.DropTodayFare;
            request.BalanceRatio = Info.BalanceRatio;
            request.PerhandBalance = Info.PerhandBalance;
            _Context.CmdManger.F360455_Command.Execute(request, wr =>
            {
                if (!wr.IsError)
                {
                    if (!wr.IsInterrupted)
                    {
                        // The row's ModelType decides which selected template's details are
                        // refetched. Other types refresh nothing but still show the success
                        // message.
                        if (Info.ModelType == '2')
                        {
                            ReqSelectFutuFareDeil(SelectFareTmpl_Show, null, null, null, null, null);
                        }
                        else if (Info.ModelType == '3')
                        {
                            ReqSelectFutuFareDeil(SelectDeliTmpl_Show, null, null, null, null, null);
                        }
                        HsMessageBox.Show("删除成功！");
                    }
                }
                else
                {
                    CYVAZA.Domain.Utils.ShowCommunicationExceptionMessageBox(wr);
                }
            });
        }

        #endregion

        #region 查询模板处理逻辑
        /// <summary>
        /// 请求保证金数据分页
        /// </summary>
        /// <param name="sourceInfoList">模板数据实体集合</param>
        private void PaginationData1(ObservableCollection<F360453_Info> sourceInfoList)
        {
            // This method copies the page by hand into the existing BailTmpl_Show and creates it
            // on first use, whereas PaginationData2 and PaginationData3 build a new PagedList.
            if (sourceInfoList != null)
            {
                PageSize1 = PageSize1 == 0 ? 50 : PageSize1;
                // Clamps the page to the last one using ceiling division (count + size - 1) /
                // size. Example: 101 rows at size 50 give 150 / 50 = 3 pages, so a page index of 5
                // becomes 3. An empty list skips the clamp and only turns a 0 index into 1.
                if (sourceInfoList.Count() > 0 && CurrentPageIndex1 > (sourceInfoList.Count() + PageSize1 - 1) / PageSize1)
                {
                    CurrentPageIndex1 = (sourceInfoList.Count() + PageSize1 - 1) / PageSize1;
                }
                else
                {
                    CurrentPageIndex1 = CurrentPageIndex1 == 0 ? 1 : CurrentPageIndex1;
                }
                RecordCount1 = sourceInfoList.Count();
                // First row of the page; page 3 at size 50 starts at 100.
                var sourceInx = PageSize1 * (CurrentPageIndex1 - 1);
                int iss = 0;
                if (BailTmpl_Show == null)
                {
                    BailTmpl_Show = new ObservableCollection<F360453_Info>();
                }
                BailTmpl_Show.Clear();
                // Tries PageSize1 slots but copies only while rows remain, so with 101 rows the
                // third page holds one row.
                while (iss++ < PageSize1)
                {
                    if (sourceInfoList.Count > sourceInx)
                    {
                        var costWait = sourceInfoList[sourceInx++];
                        BailTmpl_Show.Add(costWait);
                    }
                }
                // Selects the page's first row, or null for an empty page.
                SelectBailTmpl_Show = BailTmpl_Show.FirstOrDefault();
            }
        }
        /// <summary>
        /// 请求手续费数据分页
        /// </summary>
        /// <param name="sourceInfoList">模板数据实体集合</param>
        private void PaginationData2(ObservableCollection<F360453_Info> sourceInfoList)
        {
            if (sourceInfoList != null)
            {
                PageSize2 = PageSize2 == 0 ? 50 : PageSize2;
                if (sourceInfoList.Count() > 0 && CurrentPageIndex2 > (sourceInfoList.Count() + PageSize2 - 1) / PageSize2)
                {
                    CurrentPageIndex2 = (sourceInfoList.Count() + PageSize2 - 1) / PageSize2;
                }
                else
                {
                    CurrentPageIndex2 = CurrentPageIndex2 == 0 ? 1 : CurrentPageIndex2;
                }
                RecordCount2 = sourceInfoList.Count();
                // FareTmpl_Show is replaced with a new PagedList built from the filtered list,
                // page index and size, so its instance changes on each call.
                // PaginationPositionNewItem later clears and refills that instance in place.
                FareTmpl_Show = new PagedList<F360453_Info>(sourceInfoList, CurrentPageIndex2, PageSize2);
                SelectFareTmpl_Show = FareTmpl_Show.FirstOrDefault();
            }
        }
        /// <summary>
        /// 请求交割费数据分页
        /// </summary>
        /// <param name="sourceInfoList">模板数据实体集合</param>
        private void PaginationData3(ObservableCollection<F360453_Info> sourceInfoList)
        {
            if (sourceInfoList != null)
            {
                PageSize3 = PageSize3 == 0 ? 50 : PageSize3;
                if (sourceInfoList.Count() > 0 && CurrentPageIndex3 > (sourceInfoList.Count() + PageSize3 - 1) / PageSize3)
                {
                    CurrentPageIndex3 = (sourceInfoList.Count() + PageSize3 - 1) / PageSize3;
                }
                else
                {
                    CurrentPageIndex3 = CurrentPageIndex3 == 0 ? 1 : CurrentPageIndex3;
                }
                RecordCount3 = sourceInfoList.Count();
                // Same as PaginationData2, for the deli list and its selection.
                DeliTmpl_Show = new PagedList<F360453_Info>(sourceInfoList, CurrentPageIndex3, PageSize3);
                SelectDeliTmpl_Show = DeliTmpl_Show.FirstOrDefault();
            }
        }
        #endregion

        #region 分页切换命令
        public ICommand PageIndexChange1Command
        {
            // Re-filters the cached bail list with SearchKey and re-pages it with whatever
            // CurrentPageIndex1 holds when the command runs; the parameter is unused.
            get { return new RelayCommand<object>(obj => PaginationData1(SearchProductInfoAction(BailTmpl_Info, SearchKey))); }
        }

        public ICommand PageIndexChange2Command
        {
            // Same as PageIndexChange1Command for the fare list and CurrentPageIndex2.
            get { return new RelayCommand<object>(obj => PaginationData2(SearchProductInfoAction(FareTmpl_Info, SearchKey))); }
        }

        public ICommand PageIndexChange3Command
        {
            // Same as PageIndexChange1Command for the deli list and CurrentPageIndex3.
            get { return new RelayCommand<object>(obj => PaginationData3(SearchProductInfoAction(DeliTmpl_Info, SearchKey))); }
        }
        #endregion

        private void SearchButtonAction(object o)
        {
            if (o == null)
                o = "";
            // Stores the text as SearchKey, with null becoming an empty string, then filters and
            // pages the three caches in order. Before the first load the caches are null, and the
            // pagination methods skip them.
            SearchKey = o.ToString();
            PaginationData1(SearchProductInfoAction(BailTmpl_Info, SearchKey));
            PaginationData2(SearchProductInfoAction(FareTmpl_Info, SearchKey));
            PaginationData3(SearchProductInfoAction(DeliTmpl_Info, SearchKey));
        }

        /// <summary>
        /// 检索数据
        /// </summary>
        /// <param name="sourceInfoList">数据集合</param>
        /// <param name="obj">检索条件</param>
        /// <returns>索引数据集合</returns>
        private ObservableCollection<F360453_Info> SearchProductInfoAction(ObservableCollection<F360453_Info> sourceInfoList, string obj)
        {
            // An empty or null key returns the same collection instance, not a copy, and a null
            // source is returned as null. Otherwise string.Contains, which is ordinal and
            // case-sensitive, is matched against ModelCode or ModelName.
            if (string.IsNullOrEmpty(obj) || sourceInfoList == null)
                return sourceInfoList;
            else
                return new ObservableCollection<F360453_Info>(sourceInfoList.Where(item => item.ModelCode.Contains(obj) || item.ModelName.Contains(obj)).ToList());
        }
        #endregion
    }
}

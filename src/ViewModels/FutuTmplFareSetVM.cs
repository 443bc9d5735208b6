/*
 * Drives a dialog that creates or edits one fee template entry: the market, futures code type,
 * futures code, hedge type and buy/sell side that key it, plus the Open, Drop and DropToday ratios
 * and fares and a balance ratio and per-hand balance. LoadedCommand branches on IsNew. A new entry
 * fills each selector from dictionary lookups and from two chained F360412 requests, market to
 * code types and code type to codes. An edit shows one fixed item per selector, built from the
 * TmplDetail_Info given to the constructor. BtnOkCommand then sends F360454 for a new entry or
 * F360456 for an edit, and the request callback calls the close action.
 */
namespace CYVAZA.FutuTmplSet.ViewModels
{
    using HSUCF.WPF.Controls;
    using HSUCF.WPF.Core;
    using HSUF.Framework;
    using HSUF.Framework.Models.LocalStorage;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;
    using CYVAZA.FutuTmplSet.Sdk.Request;
    using CYVAZA.FutuTmplSet.Sdk.Model;
    using HSUF.Wpf.Core.Threading;
    using CYVAZA.Domain;

    /// <summary>
    /// Its bindable properties go through the base class GetValue/SetValue, so every assignment
    /// below is what the view sees.
    /// </summary>
    public class FutuTmplFareSetVM : ViewModelBase
    {
        /// <summary>
        /// Set to true by BtnOkAction just before a save request is sent; nothing in this class
        /// resets it.
        /// </summary>
        public bool Dialog;
        public delegate void Refresh();
        public event Refresh RefreshEvent;

        /// <summary>
        /// Close callback from the owner; only the save callbacks call it, after their result has
        /// been shown.
        /// </summary>
        private Action action_close;
        /// <summary>
        /// Source of ModelCode and ModelType for both save requests, so it must be non-null even
        /// when adding; in edit mode it also supplies every key field.
        /// </summary>
        private TmplDetail_Info _info;
        /// <summary>
        /// Baseline for the unchanged check in BtnOkAction. In add mode it stays a new, empty
        /// TmplDetail_Info and is never compared.
        /// </summary>
        private TmplDetail_Info info_bak;

        /// <summary>
        /// Each read builds a new RelayCommand around ExchangeTypeAction, so the market selector
        /// can reload the code type list.
        /// </summary>
        public ICommand ExchangeTypeCmd
        {
            get { return new RelayCommand(ExchangeTypeAction); }
        }

        /// <summary>
        /// The command parameter is passed to FutuCodeTypeAction, which ignores it and reads
        /// FutuCodeTypeCheckItem instead.
        /// </summary>
        public ICommand FutuCodeTypeCmd
        {
            get { return new RelayCommand<object>(FutuCodeTypeAction); }
        }

        /// <summary>
        /// Only stores state and copies the editable numbers; the selector lists are filled later
        /// by LoadedCommandAction, because the branch it takes depends on IsNew set here.
        /// </summary>
        public FutuTmplFareSetVM(Action ActionClose, TmplDetail_Info info, bool IsAdd = true)
        {
            this.action_close = ActionClose;
            IsNew = IsAdd;
            _info = info;
            info_bak = new TmplDetail_Info();
            if (!IsNew)
            {
                if (info != null)
                {
                    // In edit mode the baseline becomes the passed info, so BtnOkAction compares
                    // the text values against the numbers the dialog opened with.
                    info_bak = info;
                    TxtOpenRatio = info.OpenRatio;
                    TxtDropRatio = info.DropRatio;
                    TxtDropTodayRatio = info.DropTodayRatio;
                    // The F3 fields map to BalanceRatio and PerhandBalance, not to a DropToday
                    // field; the same mapping is used on save and in the unchanged check.
                    TxtF3DropTodayRatio = info.BalanceRatio;
                    TxtOpenFare = info.OpenFare;
                    TxtDropFare = info.DropFare;
                    TxtDropTodayFare = info.DropTodayFare;
                    TxtF3DropTodayFare = info.PerhandBalance;
                }
            }
        }

        public string TitleTxt
        {
            get { return GetValue(() => TitleTxt); }
            set { SetValue(() => TitleTxt, value); }
        }

        public ObservableCollection<UfcDictionaryItem> dicExchangeTypes
        {
            get { return GetValue(() => dicExchangeTypes); }
            set { SetValue(() => dicExchangeTypes, value); }
        }

        public UfcDictionaryItem dicExchangeTypeCheckItem
        {
            get { return GetValue(() => dicExchangeTypeCheckItem); }
            set
            {
                SetValue(() => dicExchangeTypeCheckItem, value);
                // Only markets F1 and F2 show the extra balance fields. Any other market, or a
                // null item, collapses them, so the F3 fields are hidden when F3 itself is
                // selected.
                if (dicExchangeTypeCheckItem != null
                    && (dicExchangeTypeCheckItem.SubEntry == "F1" || dicExchangeTypeCheckItem.SubEntry == "F2"))
                {
                    VisiF3Shouxufei = Visibility.Visible;
                }
                else
                {
                    VisiF3Shouxufei = Visibility.Collapsed;
                }
            }
        }

        public ObservableCollection<UfcDictionaryItem> FutuCodeTypes
        {
            get { return GetValue(() => FutuCodeTypes); }
            set { SetValue(() => FutuCodeTypes, value); }
        }

        public UfcDictionaryItem FutuCodeTypeCheckItem
        {
            get { return GetValue(() => FutuCodeTypeCheckItem); }
            set { SetValue(() => FutuCodeTypeCheckItem, value); }
        }

        public ObservableCollection<F360412_Info> FutuCodeSource
        {
            get { return GetValue(() => FutuCodeSource); }
            set { SetValue(() => FutuCodeSource, value); }
        }

        public F360412_Info FutuCodeSelected
        {
            get { return GetValue(() => FutuCodeSelected); }
            set { SetValue(() => FutuCodeSelected, value); }
        }

        public ObservableCollection<UfcDictionaryItem> dicHedgeTypes
        {
            get { return GetValue(() => dicHedgeTypes); }
            set { SetValue(() => dicHedgeTypes, value); }
        }

        public UfcDictionaryItem dicHedgeTypeCheckItem
        {
            get { return GetValue(() => dicHedgeTypeCheckItem); }
            set { SetValue(() => dicHedgeTypeCheckItem, value); }
        }

        public ObservableCollection<UfcDictionaryItem> dicEntrustBs
        {
            get { return GetValue(() => dicEntrustBs); }
            set { SetValue(() => dicEntrustBs, value); }
        }

        public UfcDictionaryItem dicEntrustBsCheckItem
        {
            get { return GetValue(() => dicEntrustBsCheckItem); }
            set { SetValue(() => dicEntrustBsCheckItem, value); }
        }

        public ObservableCollection<UfcDictionaryItem> dicFareTypes
        {
            get { return GetValue(() => dicFareTypes); }
            set { SetValue(() => dicFareTypes, value); }
        }

        public UfcDictionaryItem dicFareTypeCheckItem
        {
            get { return GetValue(() => dicFareTypeCheckItem); }
            set { SetValue(() => dicFareTypeCheckItem, value); }
        }

        public double TxtOpenRatio
        {
            get { return GetValue(() => TxtOpenRatio); }
            set { SetValue(() => TxtOpenRatio, value); }
        }

        public double TxtDropRatio
        {
            get { return GetValue(() => TxtDropRatio); }
            set { SetValue(() => TxtDropRatio, value); }
        }

        public double TxtDropTodayRatio
        {
            get { return GetValue(() => TxtDropTodayRatio); }
            set { SetValue(() => TxtDropTodayRatio, value); }
        }

        public double TxtF3DropTodayRatio
        {
            get { return GetValue(() => TxtF3DropTodayRatio); }
            set { SetValue(() => TxtF3DropTodayRatio, value); }
        }

        public double TxtOpenFare
        {
            get { return GetValue(() => TxtOpenFare); }
            set { SetValue(() => TxtOpenFare, value); }
        }

        public double TxtDropFare
        {
            get { return GetValue(() => TxtDropFare); }
            set { SetValue(() => TxtDropFare, value); }
        }

        public double TxtDropTodayFare
        {
            get { return GetValue(() => TxtDropTodayFare); }
            set { SetValue(() => TxtDropTodayFare, value); }
        }

        public double TxtF3DropTodayFare
        {
            get { return GetValue(() => TxtF3DropTodayFare); }
            set { SetValue(() => TxtF3DropTodayFare, value); }
        }

        public bool IsNew
        {
            get { return GetValue(() => IsNew); }
            set { SetValue(() => IsNew, value); }
        }

        public Visibility VisiF3Shouxufei
        {
            get { return GetValue(() => VisiF3Shouxufei); }
            set { SetValue(() => VisiF3Shouxufei, value); }
        }

        /// <summary>
        /// 启动验证
        /// </summary>
        public bool StartValidation
        {
            get { return GetValue(() => StartValidation); }
            set { SetValue(() => StartValidation, value); }
        }

        /// <summary>
        /// 是否存在错误
        /// </summary>
        public bool HasError
        {
            // Read by BtnOkAction right after StartValidation is set to true; nothing in this
            // class writes it, so its value must come from the bound view's validation.
            get { return GetValue(() => HasError); }
            set { SetValue(() => HasError, value); }
        }

        public string valiCtrl
        {
            get { return GetValue(() => valiCtrl); }
            set { SetValue(() => valiCtrl, value); }
        }

        #region 加载事件处理 以及 新增/修改 窗口数据绑定
        public ICommand LoadedCommand
        {
            get { return new RelayCommand(LoadedCommandAction); }
        }

        /// <summary>
        /// 加载窗口
        /// </summary>
        private void LoadedCommandAction()
        {
            // New entries get editable selectors through CtrlInit; edits get locked, single-item
            // selectors through SetUpdateWinDataBing.
            if (IsNew)
            {
                TitleTxt = "手续费模板设置";
                CtrlInit();
            }
            else
            {
                TitleTxt = "手续费模板修改";
                SetUpdateWinDataBing();
            }
            
        }

        //初始化 修改窗口绑定数据
        private void SetUpdateWinDataBing()
        {
            // Each selector is given a one-item list holding the entry's stored value, so the key
            // of an existing entry cannot be changed. Only the ratio and fare fields stay
            // editable.
            dicExchangeTypes = new ObservableCollection<UfcDictionaryItem>();
            // Setting dicExchangeTypeCheckItem here also runs its setter, so the F3 field
            // visibility follows the stored market.
            UfcDictionaryItem exchangeItem = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1301", _info.ExchangeType);
            dicExchangeTypes.Add(exchangeItem);
            dicExchangeTypeCheckItem = exchangeItem;
            FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            UfcDictionaryItem futucodeTypeItem = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", _info.FutucodeType);
            FutuCodeTypes.Add(futucodeTypeItem);
            FutuCodeTypeCheckItem = futucodeTypeItem;
          
            //现需求按照单选处理
            FutuCodeSource = new ObservableCollection<F360412_Info>();
            // No F360412 request is made in edit mode; a bare F360412_Info with only FutuCode
            // stands in for the stored code.
            F360412_Info model360412 = new F360412_Info()
            {
                FutuCode = _info.FutuCode,
            };
            FutuCodeSource.Add(model360412);
            FutuCodeSelected = model360412;
            
            dicHedgeTypes = new ObservableCollection<UfcDictionaryItem>();
            // HedgeType and EntrustBs are converted to strings for the dictionary lookup.
            // AddTmplFare goes the other way and takes the first character of SubEntry.
            UfcDictionaryItem hedgeItem = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", _info.HedgeType.ToString());
            dicHedgeTypes.Add(hedgeItem);
            dicHedgeTypeCheckItem = hedgeItem;

            dicEntrustBs = new ObservableCollection<UfcDictionaryItem>();
            UfcDictionaryItem entrustItem = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", _info.EntrustBs.ToString());
            dicEntrustBs.Add(entrustItem);
            dicEntrustBsCheckItem = entrustItem;

            dicFareTypes = new ObservableCollection<UfcDictionaryItem>();
            // Same single fee type item that FareTypeInit builds for new entries.
            UfcDictionaryItem fareItem = new UfcDictionaryItem() { DictPrompt = "手续费", SubEntry = "2" };
            dicFareTypes.Add(fareItem);
            dicFareTypeCheckItem = fareItem;
        }
        #endregion

        #region 确认按钮 以及 新增/修改 处理
        public ICommand BtnOkCommand
        {
            // The command parameter is discarded.
            get { return new RelayCommand<object>((o) => BtnOkAction()); }
        }

        /// <summary>
        /// 确认按钮
        /// </summary>
        private void BtnOkAction()
        {
            // Raised first so the view's validation runs before HasError is checked; when HasError
            // is true nothing is saved and Dialog is left unchanged.
            StartValidation = true;
            if (!HasError)
            {
                if (IsNew)
                {
                    Dialog = true;
                    AddTmplFare();
                }
                else
                {
                    // Exact double equality against the values the dialog opened with. If all
                    // eight match, the user is told nothing changed and no request is sent.
                    // Changing even one field, for example TxtOpenFare from 5 to 6, goes on to
                    // UpdateTmplFare.
                    if (TxtOpenRatio == info_bak.OpenRatio
                        && TxtDropRatio == info_bak.DropRatio
                        && TxtDropTodayRatio == info_bak.DropTodayRatio
                        && TxtOpenFare == info_bak.OpenFare
                        && TxtDropFare == info_bak.DropFare
                        && TxtDropTodayFare == info_bak.DropTodayFare
                        && TxtF3DropTodayRatio == info_bak.BalanceRatio
                        && TxtF3DropTodayFare == info_bak.PerhandBalance)
                    {
                        HsMessageBox.Show("未修改无法保存！");
                    }
                    else
                    {
                        Dialog = true;
                        UpdateTmplFare();
                    }
                }
            }
        }
        #endregion

        #region 成员 界面交互 处理
        /// <summary>
        /// 窗口初始化
        /// </summary>
        private void CtrlInit()
        {
            //初始化 品种
            FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            // Resets the code type and code selectors to empty placeholders before the chained
            // requests refill them. The init calls below must keep their order: ExchangeTypeInit
            // selects a market, and HedgeTypeInit then calls ExchangeTypeAction, which reads that
            // selection.
            FutuCodeTypeCheckItem = new UfcDictionaryItem();
            FutuCodeSource = new ObservableCollection<F360412_Info>();
            FutuCodeSelected = new F360412_Info(); 
            // Cleared on each add-mode load.
            valiCtrl = "";
            //初始化 市场
            ExchangeTypeInit();
            //初始化 套保
            HedgeTypeInit();
            //初始化 买卖
            EntrustBsInit();
            //初始化 手续费
            FareTypeInit();

        }

        /// <summary>
        /// 初始化市场
        /// </summary>
        private void ExchangeTypeInit()
        {
            // Four fixed children of dictionary entry 1301 are looked up. The list therefore has
            // four items, and F1 is selected first, which shows the F3 fields.
            dicExchangeTypes = new ObservableCollection<UfcDictionaryItem>();

            string ParentEntry = "1301"; //市场
            string[] ArrDictChildren = new string[] { "F1", "F2", "F3", "F4" };
            foreach (var item in ArrDictChildren)
            {
                dicExchangeTypes.Add(HsufContext.UfcDic.GetSysDictionaryByDictEntry(ParentEntry, item));
            }
            if (dicExchangeTypes.Count > 0)
            {
                dicExchangeTypeCheckItem = dicExchangeTypes[0];
            }
        }

        /// <summary>
        /// 获取 品种类型
        /// </summary>
        private void ReqFutuCodeType(string strExchangeType)
        {
            // Clears the code type selector at once, so stale types from the previous market are
            // not shown while the request is pending.
            FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            FutuCodeTypeCheckItem = new UfcDictionaryItem();

            // Results collect here first and are published as one new collection, so the view
            // receives a single property change rather than one per added item.
            ObservableCollection<UfcDictionaryItem> DicTmpSource = new ObservableCollection<UfcDictionaryItem>();
            _Context.CmdManger.F360412_Command.Execute(new F360412_Request
            {
                MenuId = _Context.MenuId,
                ExchangeType = strExchangeType
            }, wr360412 =>
            {
                if (!wr360412.IsError)
                {
                    foreach (var sub in wr360412.Result)
                    {  //增加判定数据不存在则绑定
                        // Duplicate types are skipped by SubEntry. For example, codes of types A,
                        // A and B produce two items, A and B.
                        if (!DicTmpSource.Any(p => p.SubEntry == sub.FutucodeType))
                        {
                            UfcDictionaryItem item = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", sub.FutucodeType);
                            // A type with no dictionary entry is still listed, using its raw code
                            // as both value and display text.
                            if (item == null)
                            {
                                item = new UfcDictionaryItem();
                                item.SubEntry = sub.FutucodeType;
                                item.DictPrompt = sub.FutucodeType;
                            }
                            DicTmpSource.Add(item);
                        }
                    }
                    FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>(DicTmpSource);
                    // Only a new entry selects the first type automatically. The code list is not
                    // reloaded here; that happens only through FutuCodeTypeCmd.
                    if (IsNew)
                    {
                        if (FutuCodeTypes.Count > 0)
                        {
                            FutuCodeTypeCheckItem = FutuCodeTypes[0];
                        }
                    }
                }
                else
                    Utils.ShowCommunicationExceptionMessageBox(wr360412);
            });
        }

        /// <summary>
        /// 初始化套保
        /// </summary>
        private void HedgeTypeInit()
        {
            // Uses the overload that takes a string array of entries, unlike the single-entry
            // lookups elsewhere; the first returned item becomes the default hedge type.
            List<UfcDictionaryItem> HedgeList = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", new string[] { "!" });

            dicHedgeTypes = new ObservableCollection<UfcDictionaryItem>(HedgeList);
            if (dicHedgeTypes.Count > 0)
            {
                dicHedgeTypeCheckItem = dicHedgeTypes[0];
            }
            // Starts the code type request for the market chosen in ExchangeTypeInit, which has
            // already run.
            ExchangeTypeAction();
        }

        /// <summary>
        /// 初始化买卖
        /// </summary>
        private void EntrustBsInit()
        {
            // Loads the buy/sell list through the same array-based lookup, and the first item
            // becomes the default.
            List<UfcDictionaryItem> EntrustBsList = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", new string[] { "!" });
            dicEntrustBs = new ObservableCollection<UfcDictionaryItem>(EntrustBsList);
            if (dicEntrustBs.Count > 0)
            {
                dicEntrustBsCheckItem = dicEntrustBs[0];
            }
        }

        /// <summary>
        /// 初始化手续费
        /// </summary>
        private void FareTypeInit()
        {
            dicFareTypes = new ObservableCollection<UfcDictionaryItem>();
            // The fee type is fixed to a single item with SubEntry 2, so there is nothing to
            // choose.
            UfcDictionaryItem item = new UfcDictionaryItem() { DictPrompt = "手续费", SubEntry = "2" };
            dicFareTypes.Add(item);
            dicFareTypeCheckItem = item;
        }

        private void ExchangeTypeAction()
        {
            // Sends no request when no market, or a market without SubEntry, is selected.
            if (dicExchangeTypeCheckItem != null && dicExchangeTypeCheckItem.SubEntry != null)
            {
                ReqFutuCodeType(dicExchangeTypeCheckItem.SubEntry);
            }
        }
        private void FutuCodeTypeAction(object obj)
        {
            // Sends no request when the selected code type has no SubEntry, as with the empty
            // placeholder that CtrlInit and ReqFutuCodeType install.
            if (FutuCodeTypeCheckItem != null && FutuCodeTypeCheckItem.SubEntry != null)
            {
                ReqFutuCode(FutuCodeTypeCheckItem.SubEntry);
            }
        }

        /// <summary>
        /// 获取品种
        /// </summary>
        /// <param name="strFutuCodeType"></param>
        private void ReqFutuCode(string strFutuCodeType)
        {
            // Cleared before the request, so the code list is empty until the callback rebuilds
            // it.
            FutuCodeSource = new ObservableCollection<F360412_Info>();
            // A type of "!" is sent as an empty FutucodeType, while any other type is sent as is.
            // The market comes from the current market selection.
            _Context.CmdManger.F360412_Command.Execute(new F360412_Request
            {
                MenuId = _Context.MenuId,
                FutucodeType = strFutuCodeType == "!" ? "" : strFutuCodeType,
                ExchangeType = dicExchangeTypeCheckItem.SubEntry
            }, wr360412 =>
            {
                if (!wr360412.IsError)
                {
                    var resultSource = wr360412.Result;
                    FutuCodeSource = new ObservableCollection<F360412_Info>();
                    // A "!" entry always sits at index 0, ahead of the returned codes. When
                    // adding, it is what gets selected by default.
                    F360412_Info allSelect = new F360412_Info();
                    allSelect.FutuCode = "!";
                    FutuCodeSource.Insert(0, allSelect);
                    foreach (var sub in resultSource)
                    {  //增加判定数据不存在则绑定
                        // Keeps the first occurrence of each code. For example, returned codes X,
                        // X and Y give the list "!", X, Y. A returned "!" would be dropped,
                        // because the leading entry already holds that value.
                        if (FutuCodeSource.Where(p => p.FutuCode == sub.FutuCode).FirstOrDefault() == null)
                        {
                            FutuCodeSource.Add(sub);
                        }
                    }
                    if (IsNew)
                    {
                        if (FutuCodeSource.Count > 0)
                        {
                            FutuCodeSelected = FutuCodeSource[0];
                        }
                    }
                }
                else
                    Utils.ShowCommunicationExceptionMessageBox(wr360412);
            });
        }
        #endregion

        #region 界面调用
        /// <summary>
        /// 添加手续费模板
        /// </summary>
        private void AddTmplFare()
        {
            // Returns quietly without closing the dialog when the menu id is -1 or no code type is
            // selected.
            if (_Context.MenuId == -1) return;
            if (this.FutuCodeTypeCheckItem == null) return;
            // A code of 全部 is sent as "!". EntrustBs and HedgeType send the first character of
            // their SubEntry. Each ratio is divided by 10000, so an entry of 1.5 is sent as
            // 0.00015, while the fares are sent as entered.
            _Context.CmdManger.F360454_Command.Execute(new F360454_Request
            {
                MenuId = _Context.MenuId,
                ModelCode = _info.ModelCode,
                ModelType = _info.ModelType,
                EntrustBs = dicEntrustBsCheckItem.SubEntry.ToCharArray()[0],
                ExchangeType = dicExchangeTypeCheckItem.SubEntry,
                FutucodeType = FutuCodeTypeCheckItem.SubEntry,
                FutuCode = FutuCodeSelected.FutuCode == "全部" ? "!" : FutuCodeSelected.FutuCode,
                HedgeType = dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0],
                OpenRatio = TxtOpenRatio / 10000,
                DropRatio = TxtDropRatio / 10000,
                DropTodayRatio = TxtDropTodayRatio / 10000,
                OpenFare = TxtOpenFare,
                DropFare = TxtDropFare,
                DropTodayFare = TxtDropTodayFare,
                BalanceRatio = TxtF3DropTodayRatio / 10000,
                PerhandBalance = TxtF3DropTodayFare,
            }, wr =>
            {
                // A success message is shown only when the request is neither an error nor
                // interrupted. Errors go to the communication error box instead.
                if (!wr.IsError)
                {
                    if (!wr.IsInterrupted)
                    {
                        HsMessageBox.Show("设置手续费模板成功！");
                    }
                }
                else
                {
                    Utils.ShowCommunicationExceptionMessageBox(wr);
                }
                // Runs on every callback outcome, including errors and interruptions, so the
                // dialog closes once any response arrives.
                action_close();
            });
        }

        /// <summary>
        /// 修改手续费配置
        /// </summary>
        private void UpdateTmplFare()
        {
            // Returns quietly without sending or closing when the menu id is -1.
            if (_Context.MenuId == -1) return;
            // The key fields come from _info rather than from the selectors, which only mirror it
            // in edit mode. Only the ratios and fares come from the form, and the ratios are
            // divided by 10000 as in AddTmplFare.
            _Context.CmdManger.F360456_Command.Execute(new F360456_Request
            {
                MenuId = _Context.MenuId,
                ModelCode = _info.ModelCode,
                ModelType = _info.ModelType,
                EntrustBs = _info.EntrustBs,
                ExchangeType = _info.ExchangeType,
                FutucodeType = _info.FutucodeType,
                FutuCode = _info.FutuCode == "全部" ? "!" : _info.FutuCode,
                HedgeType = _info.HedgeType,
                OpenRatio = TxtOpenRatio / 10000,
                DropRatio = TxtDropRatio / 10000,
                DropTodayRatio = TxtDropTodayRatio / 10000,
                OpenFare = TxtOpenFare,
                DropFare = TxtDropFare,
                DropTodayFare = TxtDropTodayFare,
                BalanceRatio = TxtF3DropTodayRatio / 10000,
                PerhandBalance = TxtF3DropTodayFare,
            }, wr =>
            {
                // Shows the same pattern of messages as AddTmplFare, then closes the dialog on
                // every outcome.
                if (!wr.IsError)
                {
                    if (!wr.IsInterrupted)
                    {
                        HsMessageBox.Show("修改手续费模板成功！");
                    }
                }
                else
                {
                    Utils.ShowCommunicationExceptionMessageBox(wr);
                }
                action_close();
            });
        }
        #endregion


    }
}

/*
 * View model for a dialog that adds or edits one delivery-fee template row. In add mode, loading
 * fills fixed exchange, hedge, direction and fare-type lists from the system dictionary, then
 * chains two F360412 queries. The first gives the futures types for the chosen exchange, and the
 * second, run from FutuCodeTypeCmd, gives the futures codes for the chosen type. In edit mode
 * every list holds only the row's current value, so just the ratio and per-lot amount can change.
 * Saving sends F360454 (add) or F360456 (edit) and always calls the close action when the reply
 * arrives.
 */
using HSUCF.WPF.Core;
using CYVAZA.FutuTmplSet.Sdk.Model;
using CYVAZA.FutuTmplSet.Sdk.Request;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using HSUCF.WPF.Controls;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using HSUF.Wpf.Core.Threading;
using CYVAZA.Domain;

namespace CYVAZA.FutuTmplSet.ViewModels
{
    public class FutuTmplDeliSetVM : ViewModelBase
    {
        /// <summary>
        /// Called at the end of each save callback, on success or error, so the host can close the
        /// dialog.
        /// </summary>
        private Action action_close = null;
        /// <summary>
        /// The row being edited, or in add mode the carrier of ModelCode and ModelType for the new
        /// row; both saves read it without a null check.
        /// </summary>
        TmplDetail_Info _info = null;
        /// <summary>
        /// Snapshot of the row taken in the constructor; only its BalanceRatio and PerhandBalance
        /// are compared when saving an edit.
        /// </summary>
        TmplDetail_Info info_bak = null;
        public event Refresh RefreshEvent;    //定义首次加载事件
        public delegate void Refresh();
        /// <summary>
        /// Set to true just before a save request is sent, and only if validation passed and, when
        /// editing, a value changed.
        /// </summary>
        public bool Dialog;


        #region ICommand命令       
        /// <summary>
        /// 选择交易所命令
        /// </summary>
        public ICommand ExchangeTypeCmd
        {
            // Each read of the property builds a new RelayCommand around the same handler.
            get { return new RelayCommand(ExchangeTypeAction); }
        }

        /// <summary>
        /// 选择期货品种类型命令
        /// </summary>
        public ICommand FutuCodeTypeCmd
        {
            get { return new RelayCommand<object>(FutuCodeTypeAction); }
        }

        #endregion

        /// <summary>
        /// IsAdd chooses between add and edit for the rest of the view model's life. The snapshot
        /// and the two editable values are seeded only when editing and info is not null, so in add
        /// mode RealRatio and Blance start at 0.
        /// </summary>
        public FutuTmplDeliSetVM(Action ActionClose, TmplDetail_Info info, bool IsAdd = true)
        {
            action_close = ActionClose;
            IsNew = IsAdd;
            _info = info;
            //记录修改前数据用于修改比较
            info_bak = new TmplDetail_Info();
            if (!IsNew && info != null)
            {
                info_bak.ModelCode = info.ModelCode;
                info_bak.ModelType = info.ModelType;
                info_bak.ExchangeType = info.ExchangeType;
                info_bak.FutucodeType = info.FutucodeType;
                info_bak.FutuCode = info.FutuCode;
                info_bak.HedgeType = info.HedgeType;
                info_bak.EntrustBs = info.EntrustBs;
                info_bak.OpenRatio = info.OpenRatio;
                info_bak.OpenMargin = info.OpenMargin;
                info_bak.BalanceRatio = info.BalanceRatio;
                info_bak.PerhandBalance = info.PerhandBalance;

                // RealRatio is seeded with the stored BalanceRatio as it is, without scaling; the
                // unchanged check in BtnOkAction compares these same raw values.
                RealRatio = info.BalanceRatio;
                Blance = info.PerhandBalance;
            }

        }


        #region windows  Attr

        /// <summary>
        /// 标题栏
        /// </summary>
        public string TitleTxt
        {
            get { return GetValue(() => TitleTxt); }
            set { SetValue(() => TitleTxt, value); }
        } 
        

        /// <summary>
        /// 交易所
        /// </summary>
        public ObservableCollection<UfcDictionaryItem> dicExchangeTypes
        {
            get { return GetValue(() => dicExchangeTypes); }
            set { SetValue(() => dicExchangeTypes, value); }
        }


        /// <summary>
        /// 交易所选中
        /// </summary>
        public UfcDictionaryItem dicExchangeTypeCheckItem
        {
            get { return GetValue(() => dicExchangeTypeCheckItem); }
            set { SetValue(() => dicExchangeTypeCheckItem, value); }
        }



        /// <summary>
        /// 期货品种类型
        /// </summary>
        public ObservableCollection<UfcDictionaryItem> FutuCodeTypes
        {
            get { return GetValue(() => FutuCodeTypes); }
            set { SetValue(() => FutuCodeTypes, value); }
        }


        /// <summary>
        /// 期货品种类型选中数据
        /// </summary>
        public UfcDictionaryItem FutuCodeTypeCheckItem
        {
            get { return GetValue(() => FutuCodeTypeCheckItem); }
            set { SetValue(() => FutuCodeTypeCheckItem, value); }
        }





        /// <summary>
        /// 期货代码下拉源
        /// </summary>
        public ObservableCollection<F360412_Info> FutuCodeSource
        {
            get { return GetValue(() => FutuCodeSource); }
            set { SetValue(() => FutuCodeSource, value); }
        }


        /// <summary>
        /// 期货代码选中项
        /// </summary>
        public F360412_Info FutuCodeSelected
        {
            get { return GetValue(() => FutuCodeSelected); }
            set { SetValue(() => FutuCodeSelected, value); }
        }


        /// <summary>
        /// 对冲标志
        /// </summary>
        public ObservableCollection<UfcDictionaryItem> dicHedgeTypes
        {
            get { return GetValue(() => dicHedgeTypes); }
            set { SetValue(() => dicHedgeTypes, value); }
        }


        /// <summary>
        /// 对冲标志选中
        /// </summary>
        public UfcDictionaryItem dicHedgeTypeCheckItem
        {
            get { return GetValue(() => dicHedgeTypeCheckItem); }
            set { SetValue(() => dicHedgeTypeCheckItem, value); }
        }
        




        /// <summary>
        /// 买卖方向
        /// </summary>
        public ObservableCollection<UfcDictionaryItem> dicEntrustBs
        {
            get { return GetValue(() => dicEntrustBs); }
            set { SetValue(() => dicEntrustBs, value); }
        }


        /// <summary>
        /// 买卖方向
        /// </summary>
        public UfcDictionaryItem dicEntrustBsCheckItem
        {
            get { return GetValue(() => dicEntrustBsCheckItem); }
            set { SetValue(() => dicEntrustBsCheckItem, value); }
        }



        /// <summary>
        /// 交割费类型
        /// </summary>
        public ObservableCollection<UfcDictionaryItem> dicFareTypes
        {
            get { return GetValue(() => dicFareTypes); }
            set { SetValue(() => dicFareTypes, value); }
        }


        /// <summary>
        /// 交割费类型
        /// </summary>
        public UfcDictionaryItem dicFareTypeCheckItem
        {
            get { return GetValue(() => dicFareTypeCheckItem); }
            set { SetValue(() => dicFareTypeCheckItem, value); }
        }


        /// <summary>
        /// 实收收费比例
        /// </summary>
        public double RealRatio
        {
            // Value typed by the user; both saves send it divided by 10000, so 5 is sent as
            // 0.0005.
            get { return GetValue(() => RealRatio); }
            set { SetValue(() => RealRatio, value); }
        }

        /// <summary>
        /// 实收收费金额
        /// </summary>
        public double Blance
        {
            // Sent unchanged as PerhandBalance on add and on edit.
            get { return GetValue(() => Blance); }
            set { SetValue(() => Blance, value); }
        }



        /// <summary>
        /// 是否新增
        /// </summary>
        public bool IsNew
        {
            get { return GetValue(() => IsNew); }
            set { SetValue(() => IsNew, value); }
        }


        /// <summary>
        /// 验证操作按钮
        /// </summary>
        public bool StartValidation
        {
            // Set to true by the save button; this class only writes it and never reads it.
            get { return GetValue(() => StartValidation); }
            set { SetValue(() => StartValidation, value); }
        }

        /// <summary>
        /// 验证失败布尔值
        /// </summary>
        public bool HasError
        {
            // This class never sets HasError; BtnOkAction reads whatever value the bound view has
            // given it.
            get { return GetValue(() => HasError); }
            set { SetValue(() => HasError, value); }
        }

        /// <summary>
        /// 根据输入不同,焦点定位不同
        /// </summary>
        public string valiCtrl
        {
            get { return GetValue(() => valiCtrl); }
            set { SetValue(() => valiCtrl, value); }
        }


       #endregion

        public ICommand LoadedCommand
        {
            // Entry point after the view loads; IsNew picks the add or edit setup below.
            get { return new RelayCommand(LoadedCommandAction); }
        }


        /// <summary>
        /// 加载事件初始化
        /// </summary>
        private void LoadedCommandAction()
        {
            if (IsNew)
            {
                TitleTxt = "交割费模板设置";
                CtrlInit();

            }
            else
            {
                //修改交割费模板
                TitleTxt = "交割费模板修改";
                // Edit mode never calls CtrlInit, so no F360412 query runs and the lists keep only
                // the row's own values.
                SetUpdateWinDataBing();


            }

        }



        /// <summary>
        /// 修改交割费模板
        /// </summary>
        private void SetUpdateWinDataBing()
        {
            dicExchangeTypes = new ObservableCollection<UfcDictionaryItem>();
            // Each list below gets exactly one item, the dictionary entry for the row's stored
            // value, and that item is also selected. The combo boxes therefore show the row but
            // offer no other choice.
            var data = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1301", _info.ExchangeType);
            dicExchangeTypes.Add(data);
            dicExchangeTypeCheckItem = data;
            //期货类型
            FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            var data2 = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", _info.FutucodeType);
            FutuCodeTypes.Add(data2);
            FutuCodeTypeCheckItem = data2;

            //期货品种
            FutuCodeSource = new ObservableCollection<F360412_Info>();
            // No query is made; a bare F360412_Info carrying only the stored code stands in for
            // the selected futures code.
            var info = new F360412_Info
            {
                FutuCode = _info.FutuCode
            };
            FutuCodeSource.Add(info);
            FutuCodeSelected = info;
            //对冲标志
            dicHedgeTypes = new ObservableCollection<UfcDictionaryItem>();
            // HedgeType and EntrustBs are converted to strings for the dictionary lookup, while
            // the update request sends them back in their stored form.
            var data3 = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", _info.HedgeType.ToString());
            dicHedgeTypes.Add(data3);
            dicHedgeTypeCheckItem = data3;
            //买卖方向
            dicEntrustBs = new ObservableCollection<UfcDictionaryItem>();
            var data4 = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", _info.EntrustBs.ToString());
            dicEntrustBs.Add(data4);
            dicEntrustBsCheckItem = data4;
            //交割费类型
            dicFareTypes = new ObservableCollection<UfcDictionaryItem>();
            var data5 = new UfcDictionaryItem {DictPrompt = "交割费", SubEntry = "3"};
            dicFareTypes.Add(data5);
            dicFareTypeCheckItem = data5;


        }




        #region 操作按钮

        #region 保存和取消操作
        public ICommand BtnOkCommand
        {
            get
            {
                // The command parameter is ignored.
                return new RelayCommand<object>(p => BtnOkAction());
            }
        }


        /// <summary>
        /// 保存按钮事件
        /// </summary>
        private void BtnOkAction()
        {
            // Raising StartValidation comes first, so HasError is read only after the validation
            // request is made.
            StartValidation = true;
            if (!HasError)
            {
                if (IsNew)
                {//新增
                    Dialog = true;
                    AddTmplDeli();


                }
                else
                {
                    //修改(先比较)
                    if (RealRatio.CompareTo(info_bak.BalanceRatio) == 0 && Blance.CompareTo(info_bak.PerhandBalance) == 0)
                    {
                        HsMessageBox.Show("未修改无法保存！");
                        return;
                    }
                    Dialog = true;
                    UpdateTmplDeli();
                }

            }
        }


        #endregion

        #endregion



        #region  操作方法


        /// <summary>
        /// Add-mode setup: clears the futures type and code lists with empty placeholder
        /// selections, then fills the exchange list, which in turn starts the futures type query.
        /// </summary>
        private void CtrlInit()
        {
            FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            FutuCodeTypeCheckItem = new UfcDictionaryItem();

            FutuCodeSource = new ObservableCollection<F360412_Info>();
            FutuCodeSelected = new F360412_Info();

            valiCtrl = "";


            ExchangeTypeInit();

            HedgeTypeInit();

            EntrustBsInit();

            FareTypeInit();

        }


        /// <summary>
        /// 交易所初始化
        /// </summary>
        private void ExchangeTypeInit()
        {
            dicExchangeTypes = new ObservableCollection<UfcDictionaryItem>();
            var dictEntry = "1301";
            // The exchange list is limited to these four sub-entries of dictionary 1301; each
            // lookup result is added even if it returns null.
            var dictArr = new[] { "F1", "F2", "F3", "F4" };
            foreach (string t in dictArr)
            {
                dicExchangeTypes.Add(HsufContext.UfcDic.GetSysDictionaryByDictEntry(dictEntry, t));
            }
            if (dicExchangeTypes.Count > 0)
            {
                dicExchangeTypeCheckItem = dicExchangeTypes[0];
            }


            // Starts the futures type query for the default exchange right away, without waiting
            // for the user to pick one.
            ExchangeTypeAction();


        }


        /// <summary>
        /// 交易所选择触发事件
        /// </summary>
        private void ExchangeTypeAction()
        {
            // Skips the query when nothing is selected or the selection has no SubEntry, for
            // example the empty placeholder items.
            if (dicExchangeTypeCheckItem != null&&dicExchangeTypeCheckItem.SubEntry != null)//空值异常：对象引用为空
            {
                ReqFutuCodeType(dicExchangeTypeCheckItem.SubEntry);
            }
        }

        /// <summary>
        /// 期货代码类型切换
        /// </summary>
        /// <param name="obj"></param>
        private void FutuCodeTypeAction(object obj)
        {
            // The same guard applies here. ReqFutuCode runs only through FutuCodeTypeCmd, never
            // from a change made by code, so the code list stays empty until the command runs.
            if (FutuCodeTypeCheckItem != null && FutuCodeTypeCheckItem.SubEntry != null)
            {
                ReqFutuCode(FutuCodeTypeCheckItem.SubEntry);
            }
        }

        /// <summary>
        /// 期货品种类型查询
        /// </summary>
        /// <param name="strExchangeType"></param>
        private void ReqFutuCodeType(string strExchangeType)
        {
            // The list and selection are cleared before the asynchronous query, so they stay empty
            // if the query fails.
            this.FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            FutuCodeTypeCheckItem = new UfcDictionaryItem();
            // Results are collected here and published as one new collection, so the view gets a
            // single property change.
            var DicTmpSource = new ObservableCollection<UfcDictionaryItem>();//临时用
            _Context.CmdManger.F360412_Command.Execute(
                new F360412_Request() {MenuId = _Context.MenuId, ExchangeType = strExchangeType},
                wr360412 =>
                {
                    if (!wr360412.IsError)
                    {
                        foreach (var sub in wr360412.Result)
                        {
                            // Several contracts share a futures type, so each type is added only
                            // once; for example, types A, A, B become A, B.
                            if (DicTmpSource.Any(p => p.SubEntry == sub.FutucodeType)) continue;


                            var _data = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", sub.FutucodeType);
                            if (_data == null)
                            {
                                // Types missing from dictionary 250026 still appear, using the raw
                                // code as both value and prompt.
                                _data = new UfcDictionaryItem
                                {
                                    SubEntry = sub.FutucodeType,
                                    DictPrompt = sub.FutucodeType
                                };
                            }

                            DicTmpSource.Add(_data);
                        }

                        FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>(DicTmpSource);
                        // Only add mode selects the first type by default; this query is started
                        // only from add-mode setup and the exchange command.
                        if (IsNew && FutuCodeTypes.Count > 0)
                        {
                            FutuCodeTypeCheckItem = FutuCodeTypes[0];
                        }
                    }
                    else
                    {
                        wr360412.ShowCommunicationExceptionMessageBox();
                    }
                }
            );
        }

  
        /// <summary>
        /// 对冲标志
        /// </summary>
        private void HedgeTypeInit()
        {
            // Hedge flags come from dictionary 250046 via the overload that takes an array; the
            // first entry becomes the default.
            var dicSource = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", new[] { "!" });
            dicHedgeTypes = new ObservableCollection<UfcDictionaryItem>(dicSource);
            if (dicHedgeTypes.Count > 0)
            {
                dicHedgeTypeCheckItem = dicHedgeTypes[0];
            }
         
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        private void EntrustBsInit()
        {
            var dicSource = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", new[] { "!" });
            dicEntrustBs = new ObservableCollection<UfcDictionaryItem>(dicSource);
            if (dicEntrustBs.Count > 0)
            {
                // Same element as dicEntrustBs[0], since the collection was built from dicSource
                // in the same order.
                dicEntrustBsCheckItem = dicSource[0];
            }
        }

        /// <summary>
        /// 交割费类型(暂写死)
        /// </summary>
        private void FareTypeInit()
        {
            // Only the fare type with SubEntry "3" is offered, and neither save request sends this
            // choice.
            dicFareTypes = new ObservableCollection<UfcDictionaryItem>();
            var data = new UfcDictionaryItem {DictPrompt = "交割费", SubEntry = "3"};
            dicFareTypes.Add(data);
            dicFareTypeCheckItem = data;
        }

        #endregion



        /// <summary>
        /// 期货代码临时查询
        /// </summary>
        /// <param name="strFutuCodeType"></param>
        private void ReqFutuCode(string strFutuCodeType)
        {
            // The old codes are cleared at once; if the query fails, the list stays empty.
            FutuCodeSource = new ObservableCollection<F360412_Info>();
            // "!" as the type is sent as an empty string, and the exchange is read from the
            // current selection when the call is made.
            _Context.CmdManger.F360412_Command.Execute(new F360412_Request() { MenuId = _Context.MenuId, FutucodeType = (strFutuCodeType == "!" ? "" : strFutuCodeType), ExchangeType = dicExchangeTypeCheckItem.SubEntry }, wr360412 =>
            {
                if (!wr360412.IsError)
                {
                    var tmpResult = wr360412.Result;
                    FutuCodeSource = new ObservableCollection<F360412_Info>();
                    //加入全部
                    var tmpInfo = new F360412_Info();
                    tmpInfo.FutuCode = "!";
                    FutuCodeSource.Insert(0, tmpInfo);
                    //去重
                    foreach (var sub in tmpResult)
                    {
                        // Drops repeated codes and also any server code equal to "!", because that
                        // entry is already first; results X, X, Y give "!", X, Y.
                        var item = FutuCodeSource.Where(p => p.FutuCode == sub.FutuCode).FirstOrDefault();
                        if (item == null)
                        {
                            FutuCodeSource.Add(sub);
                        }
                    }

                    // Because "!" is always first, add mode selects the "all" entry by default.
                    if (IsNew && FutuCodeSource.Count>0)
                    {//默认期货登录选中期货合约代码
                       FutuCodeSelected = FutuCodeSource[0];

                    }

                }
                else
                {
                    wr360412.ShowCommunicationExceptionMessageBox();
                }
            }
                );
        }


        /// <summary>
        /// 新增交割收费模板
        /// F360454新增交割费
        /// </summary>
        private void AddTmplDeli()
        {
            // A MenuId of -1 returns without sending and without closing the dialog.
            if (_Context.MenuId == -1)
                return;

            // EntrustBs and HedgeType use the first character of the selected SubEntry, so those
            // selections need a non-empty SubEntry. A futures code of "全部" is sent as "!".
            _Context.CmdManger.F360454_Command.ExecuteSync(
new F360454_Request()
{
    MenuId = _Context.MenuId,
    ModelCode = _info.ModelCode,
    ModelType = _info.ModelType,
    EntrustBs = dicEntrustBsCheckItem.SubEntry.ToCharArray()[0],
    ExchangeType = dicExchangeTypeCheckItem.SubEntry,
    FutucodeType = FutuCodeTypeCheckItem.SubEntry,
    FutuCode = FutuCodeSelected.FutuCode == "全部" ? "!" : FutuCodeSelected.FutuCode,
    HedgeType = dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0],
    BalanceRatio = RealRatio / 10000,
    PerhandBalance = Blance//实收收费金额
},
wr =>
{
    if (!wr.IsError)
    {

        // An interrupted but error-free reply shows no message, yet still reaches action_close
        // below.
        if (!wr.IsInterrupted)
        {
            HsMessageBox.Show("设置交割费模板成功！");
        }

    }
    else
    {
        wr.ShowCommunicationExceptionMessageBox();
    }
    action_close();
}
);

        }


        /// <summary>
        /// 修改交割费模板
        /// F360456修改交割费
        /// </summary>
        private void UpdateTmplDeli()
        {
            // Same early return as AddTmplDeli: nothing is sent and the dialog stays open.
            if (_Context.MenuId == -1)
                return;

            // The key fields come from the original row, not from the selections, so only
            // BalanceRatio and PerhandBalance change on the server; BalanceRatio is scaled by
            // 10000 as in AddTmplDeli.
            _Context.CmdManger.F360456_Command.ExecuteSync(
new F360456_Request()
{
    MenuId = _Context.MenuId,
    ModelCode = _info.ModelCode,
    ModelType = _info.ModelType,
    EntrustBs = _info.EntrustBs,
    ExchangeType = _info.ExchangeType,
    FutucodeType = _info.FutucodeType,

    FutuCode = _info.FutuCode == "全部" ? "!" : _info.FutuCode,
    HedgeType = _info.HedgeType,//获取对应修改行编码
    BalanceRatio = RealRatio / 10000,
    PerhandBalance = Blance//实收收费金额
},
wr =>
{
    if (!wr.IsError)
    {
        if (!wr.IsInterrupted)
        {
            HsMessageBox.Show("修改交割费模板成功！");
        }

    }
    else
    {
        wr.ShowCommunicationExceptionMessageBox();
    }
    // Reached on success, interruption and error alike, so the dialog closes even when the update
    // failed.
    action_close();
}
);

        }





    }
}

/*
 * Drives a dialog that either adds a margin template entry or edits the ratio and margin of an
 * existing one, chosen by the IsAdd flag given to the constructor. When the view loads, add mode
 * fills the exchange, hedge and buy/sell lists from system dictionaries and asks the server,
 * through F360412_Command, for the futures code types of the selected exchange. Checking code
 * types can then trigger a second F360412 request for futures codes. Edit mode instead shows only
 * the single values already stored in the template. The OK command sends F360458 for an add or
 * F360460 for an update, then calls the close callback and shows a message once the server reports
 * success.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using CYVAZA.Domain;
using CYVAZA.FutuTmplSet.Sdk.Model;
using CYVAZA.FutuTmplSet.Sdk.Request;
using HSUF.Wpf.Core.Threading;

namespace CYVAZA.FutuTmplSet.ViewModels
{
    public class FutuTmplBailSetVM : ViewModelBase
    {
        /// <summary>
        /// Called only from the success branch of the add and update callbacks, before the success
        /// message box is shown.
        /// </summary>
        private Action action_close;
        private TmplDetail_Info _info;//合约模板信息
        /// <summary>
        /// In edit mode this holds a copy of the template as it was opened. BtnOkAction compares
        /// RealRatio and Blance against its OpenRatio and OpenMargin to refuse a save that changes
        /// nothing. In add mode it stays a blank instance.
        /// </summary>
        private TmplDetail_Info info_bak;//值备份区
        public event Refresh RefreshEvent;

        /// <summary>
        /// Set to true by BtnOkAction just before the add or update request is sent, whatever the
        /// response turns out to be; nothing here sets it back to false.
        /// </summary>
        public bool Dialog;
        public ICommand ExchangeTypeCmd
        {
            get
            {
                return new RelayCommand(ExchangeTypeAction);
            }
        }

        public ICommand FutuCodeTypeCmd
        {
            get
            {
                return new RelayCommand<object>(FutuCodeTypeAction);
            }
        }


        /// <summary>
        /// In edit mode with non-null info, nine fields are copied one by one into the backup, and
        /// the editable ratio and margin are seeded from the template. If info is null in edit
        /// mode, the backup keeps its defaults and RealRatio and Blance stay at zero.
        /// </summary>
        public FutuTmplBailSetVM(Action ActionClose, TmplDetail_Info info, bool IsAdd = true)
        {
            TempFutucodeType = "";
            TempFutuCode = "";
            this.action_close = ActionClose;
            this.IsNew = IsAdd;
            _info = info;
            info_bak = new TmplDetail_Info();
            // This is the only list the constructor creates, because CodeTypeCheckedCommand and
            // AddTmplBail read its Count; the other collections are built later by CtrlInit or
            // SetUpdateWinDataBing.
            this.FutuCodeTypeCheckList = new ObservableCollection<UfcDictionaryItem>();
            if (!IsNew)
            {
                if (info != null)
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
                    RealRatio = info.OpenRatio;
                    Blance = info.OpenMargin;
                }
            }
        }

        public string TitleTxt
        {
            get { return GetValue<string>(() => TitleTxt); }
            set { SetValue<string>(() => TitleTxt, value); }
        }

        #region 交易所

        public ObservableCollection<UfcDictionaryItem> dicExchangeTypes
        {
            get { return GetValue<ObservableCollection<UfcDictionaryItem>>(() => dicExchangeTypes); }
            set { SetValue<ObservableCollection<UfcDictionaryItem>>(() => dicExchangeTypes, value); }
        }
        public UfcDictionaryItem dicExchangeTypeCheckItem
        {
            get { return GetValue<UfcDictionaryItem>(() => dicExchangeTypeCheckItem); }
            set { SetValue<UfcDictionaryItem>(() => dicExchangeTypeCheckItem, value); }
        }

        #endregion

        #region 期货代码类型

        public ObservableCollection<UfcDictionaryItem> FutuCodeTypes
        {
            get { return GetValue<ObservableCollection<UfcDictionaryItem>>(() => FutuCodeTypes); }
            set { SetValue<ObservableCollection<UfcDictionaryItem>>(() => FutuCodeTypes, value); }
        }

        public UfcDictionaryItem FutuCodeTypeCheckItem
        {
            get { return GetValue<UfcDictionaryItem>(() => FutuCodeTypeCheckItem); }
            set
            {
                SetValue<UfcDictionaryItem>(() => FutuCodeTypeCheckItem, value);
            }
        }

        /// <summary>
        /// CHECK LIST 选择的FUTUCODETYPE
        /// </summary>
        public ObservableCollection<UfcDictionaryItem> FutuCodeTypeCheckList
        {
            get { return GetValue<ObservableCollection<UfcDictionaryItem>>(() => FutuCodeTypeCheckList); }
            set { SetValue<ObservableCollection<UfcDictionaryItem>>(() => FutuCodeTypeCheckList, value); }
        }
        /// <summary>
        /// 期货代码List
        /// </summary>
        public ObservableCollection<F360412_Info> FutuCodeSource
        {
            get { return GetValue<ObservableCollection<F360412_Info>>(() => FutuCodeSource); }
            set { SetValue<ObservableCollection<F360412_Info>>(() => FutuCodeSource, value); }
        }
        public F360412_Info FutuCodeSelected
        {
            get { return GetValue<F360412_Info>(() => FutuCodeSelected); }
            set { SetValue<F360412_Info>(() => FutuCodeSelected, value); }
        }
        #endregion

        #region 投保标志

        public ObservableCollection<UfcDictionaryItem> dicHedgeTypes
        {
            get { return GetValue<ObservableCollection<UfcDictionaryItem>>(() => dicHedgeTypes); }
            set { SetValue<ObservableCollection<UfcDictionaryItem>>(() => dicHedgeTypes, value); }
        }
        public UfcDictionaryItem dicHedgeTypeCheckItem
        {
            get { return GetValue<UfcDictionaryItem>(() => dicHedgeTypeCheckItem); }
            set { SetValue<UfcDictionaryItem>(() => dicHedgeTypeCheckItem, value); }
        }
        #endregion

        #region 买卖标识

        public ObservableCollection<UfcDictionaryItem> dicEntrustBs
        {
            get { return GetValue<ObservableCollection<UfcDictionaryItem>>(() => dicEntrustBs); }
            set { SetValue<ObservableCollection<UfcDictionaryItem>>(() => dicEntrustBs, value); }
        }
        public UfcDictionaryItem dicEntrustBsCheckItem
        {
            get { return GetValue<UfcDictionaryItem>(() => dicEntrustBsCheckItem); }
            set { SetValue<UfcDictionaryItem>(() => dicEntrustBsCheckItem, value); }
        }
        #endregion

        /// <summary>
        /// Sent divided by 100 as OpenRatio, so an entry of 12 goes out as 0.12.
        /// </summary>
        public double RealRatio
        {
            get { return GetValue<double>(() => RealRatio); }
            set { SetValue<double>(() => RealRatio, value); }
        }

        /// <summary>
        /// Sent unchanged as OpenMargin in both the add and the update request.
        /// </summary>
        public double Blance
        {
            get { return GetValue<double>(() => Blance); }
            set { SetValue<double>(() => Blance, value); }
        }

        public bool IsNew
        {
            get { return GetValue<bool>(() => IsNew); }
            set { SetValue<bool>(() => IsNew, value); }
        }


        /// <summary>
        /// CHECKLIST包含ALL除外所有值,临时存储
        /// </summary>
        public string TempFutucodeType;
        public string TempFutuCode;
        public bool IsSelectCodeTypeAll
        {
            get { return GetValue<bool>(() => IsSelectCodeTypeAll); }
            set { SetValue<bool>(() => IsSelectCodeTypeAll, value); }
        }

        #region 控件绑定的属性值

        /// <summary>
        /// BtnOkAction sets this to true and then reads HasError straight away, so the save
        /// decision uses whatever HasError holds at that moment.
        /// </summary>
        public bool StartValidation
        {
            get { return GetValue<bool>(() => StartValidation); }
            set { SetValue<bool>(() => StartValidation, value); }
        }


        public bool HasError
        {
            get { return GetValue<bool>(() => HasError); }
            set { SetValue<bool>(() => HasError, value); }
        }
        public string valiCtrl
        {
            get { return GetValue<string>(() => valiCtrl); }
            set { SetValue<string>(() => valiCtrl, value); }
        }
        #endregion
        public ICommand LoadedCommand
        {
            get { return new RelayCommand(LoadedCommandAction); }
        }

        /// <summary>
        /// Resets or reloads the code list only when every code type is checked or none is. For
        /// example, with 3 types and 3 checked, FutuCodeTypeAction sees 3 entries and shows the
        /// single "全部" choice. With 1 type available and 1 checked, the counts match and
        /// FutuCodeTypeAction requests that type's codes. With 1 of 3 checked, nothing happens
        /// here.
        /// </summary>
        public ICommand CodeTypeCheckedCommand
        {
            get { return new RelayCommand(() =>
                {
                    if (FutuCodeTypes.Count() == FutuCodeTypeCheckList.Count() || FutuCodeTypeCheckList.Count() == 0)
                    {
                        FutuCodeTypeAction(null);
                    }
                }); }
        }

        public ICommand BtnOkCommand
        {
            // The command parameter is ignored.
            get { return new RelayCommand<object>(o => BtnOkAction()); }
        }



        /// <summary>
        /// Runs when the view loads. Add mode builds editable lists and starts the server requests,
        /// while edit mode fills fixed single-item lists from the template.
        /// </summary>
        private void LoadedCommandAction()
        {
            if (IsNew)
            {
                TitleTxt = "保证金模板设置";
                CtrlInit();

            }
            else
            {
                TitleTxt = "保证金模板修改";
                SetUpdateWinDataBing();

            }
        }


        /// <summary>
        /// In edit mode the save is refused only when both values compare equal to the backup. For
        /// example, if the ratio is unchanged but the margin goes from 500 to 600, the update is
        /// still sent. Validation errors stop both paths silently.
        /// </summary>
        private void BtnOkAction()
        {
            StartValidation = true;
            if (!HasError)
            {
                if (IsNew)
                {
                    Dialog = true;
                    AddTmplBail();
                }
                else
                {
                    if (RealRatio.CompareTo(info_bak.OpenRatio) == 0)
                    {
                        if (Blance.CompareTo(info_bak.OpenMargin) == 0)
                        {
                            HsMessageBox.Show("未修改无法保存！");
                            return;
                        }
                    }
                    Dialog = true;
                    UpdateTmplBail();
                }
            }

        }

        #region 方法


        /// <summary>
        /// 初始化界面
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
            ExchangeTypeAction();
        }


        /// <summary>
        /// 交易所初始化
        /// </summary>
        private void ExchangeTypeInit()
        {
            // Four sub-entries are always added, so the Count check always passes and the first
            // entry becomes the selection. ExchangeTypeAction guards against that item being null.
            dicExchangeTypes = new ObservableCollection<UfcDictionaryItem>();
            const string entry = "1301";
            string[] subEntry = new string[] { "F1", "F2", "F3", "F4" };
            foreach (string strSubEntry in subEntry)
            {
                //交易所表1301，1.中金所 2.上期所 3.郑商所 4.大商所
                dicExchangeTypes.Add(HsufContext.UfcDic.GetSysDictionaryByDictEntry(entry, strSubEntry));
            }
            if (dicExchangeTypes.Count > 0)
            {
                dicExchangeTypeCheckItem = dicExchangeTypes[0];
            }

        }


        /// <summary>
        /// Runs at the end of CtrlInit and again through ExchangeTypeCmd. Nothing is requested when
        /// there is no selection or it has no SubEntry.
        /// </summary>
        private void ExchangeTypeAction()
        {
            if (dicExchangeTypeCheckItem != null && dicExchangeTypeCheckItem.SubEntry != null)
            {
                ReqFutuCodeType(dicExchangeTypeCheckItem.SubEntry);
            }
        }

        /// <summary>
        /// 当FutuCodeType变化时发起事件
        /// </summary>
        /// <param name="obj"></param>
        private void FutuCodeTypeAction(object obj)
        {
            if (FutuCodeTypeCheckList.Count() == 1)
            {
                if (FutuCodeTypeCheckList[0].SubEntry != null)
                    ReqFutuCode(FutuCodeTypeCheckList[0].SubEntry);
            }
            else
            {
                FutuCodeSource.Clear();
                FutuCodeSource.Add(new F360412_Info() { FutuCode = "全部" });
                FutuCodeSelected = FutuCodeSource[0];
            }
        }


        /// <summary>
        /// 根据交易代码请求期货类型
        /// </summary>
        /// <param name="strExchangeType"></param>
        private void ReqFutuCodeType(string strExchangeType)
        {
            FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            FutuCodeTypeCheckItem = new UfcDictionaryItem();
            ObservableCollection<UfcDictionaryItem> DicTmpSource = new ObservableCollection<UfcDictionaryItem>();
            _Context.CmdManger.F360412_Command.Execute(
                new F360412_Request() { MenuId = _Context.MenuId, ExchangeType = strExchangeType },
                wr360412 =>
                {
                    if (!wr360412.IsError)
                    {
                        foreach (F360412_Info sub in wr360412.Result)
                        {
                            if (!DicTmpSource.Any(p => p.SubEntry == sub.FutucodeType))
                            {
                                UfcDictionaryItem di;
                                di = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", sub.FutucodeType);
                                if (di == null)
                                {
                                    di = new UfcDictionaryItem();
                                    di.SubEntry = sub.FutucodeType;
                                    di.DictPrompt = sub.FutucodeType;
                                }
                                DicTmpSource.Add(di);
                            }
                        }
                        FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>(DicTmpSource);
                        if (FutuCodeTypes.Count > 0)
                        {

                            FutuCodeTypeCheckItem = FutuCodeTypes[0];
                        }
                    }
                    else Utils.ShowCommunicationExceptionMessageBox(wr360412);


                }
                );

        }


        /// <summary>
        /// 投保标志初始化
        /// </summary>
        private void HedgeTypeInit()
        {
            // The first hedge type is preselected when the dictionary returns any items;
            // EntrustBsInit below does the same for the buy/sell list.
            List<UfcDictionaryItem> sources = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", new string[] { "!" });
            dicHedgeTypes = new ObservableCollection<UfcDictionaryItem>(sources);
            if (dicHedgeTypes.Count > 0)
            {
                dicHedgeTypeCheckItem = dicHedgeTypes[0];
            }
        }
        /// <summary>
        /// 买卖标识初始化
        /// </summary>
        private void EntrustBsInit()
        {
            List<UfcDictionaryItem> sources2 = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", new string[] { "!" });
            dicEntrustBs = new ObservableCollection<UfcDictionaryItem>(sources2);
            if (dicEntrustBs.Count > 0)
            {
                dicEntrustBsCheckItem = dicEntrustBs[0];
            }
        }
        /// <summary>
        /// 根据期货类型查询期货挂你
        /// </summary>
        /// <param name="strFutuCodeType"></param>
        private void ReqFutuCode(string strFutuCodeType)
        {
            FutuCodeSource = new ObservableCollection<F360412_Info>();
            _Context.CmdManger.F360412_Command.Execute(
                new F360412_Request
                {
                    MenuId = _Context.MenuId,
                    FutucodeType = (strFutuCodeType == "!"? "":strFutuCodeType),
                    ExchangeType = dicExchangeTypeCheckItem.SubEntry
                },
                wr360412 =>
                {
                    if (!wr360412.IsError)
                    {
                        ObservableCollection<F360412_Info> temp = wr360412.Result;
                        FutuCodeSource = new ObservableCollection<F360412_Info>();
                        FutuCodeSource.Insert(0, new F360412_Info() { FutuCode = "!"});

                        foreach (F360412_Info sub in temp)
                        {
                            //期货的明细里面一样的期货代码只能有一个
                            if (FutuCodeSource.Where(p => p.FutuCode == sub.FutuCode).FirstOrDefault() == null)
                            {
                                FutuCodeSource.Add(sub);
                            }


                        }
                        if (IsNew)
                        {
                            if (FutuCodeSource.Count > 0)
                                FutuCodeSelected = FutuCodeSource[0];
                        }
                    }
                    else
                    {
                        Utils.ShowCommunicationExceptionMessageBox(wr360412);
                    }

                }
                );
        }
        /// <summary>
        /// 设置保证金模板
        /// </summary>
        private void AddTmplBail()
        {
            if (_Context.MenuId == -1)
            {
                return;
            }
            var listType = new List<string>();
            foreach (UfcDictionaryItem item in FutuCodeTypeCheckList)
            {
                listType.Add(item.SubEntry);
            }


            // These two fields are assigned only here, from the current selections, before the
            // request is sent.
            TempFutucodeType = FutuCodeTypeCheckItem.SubEntry;
            TempFutuCode = FutuCodeSelected.FutuCode;
            _Context.CmdManger.F360458_Command.Execute(
                new F360458_Request
                {
                    MenuId = _Context.MenuId,
                    ModelCode = _info.ModelCode,
                    ModelType = _info.ModelType,
                    EntrustBs = dicEntrustBsCheckItem.SubEntry.ToCharArray()[0],
                    ExchangeType = dicExchangeTypeCheckItem.SubEntry,
                    FutucodeType = listType.Count == 1 ? FutuCodeTypeCheckItem.SubEntry : "",
                    FutucodeTypeList = listType,
                    FutuCode = FutuCodeSelected.FutuCode == "全部"?"!":FutuCodeSelected.FutuCode,

                    HedgeType = dicHedgeTypeCheckItem.SubEntry.ToCharArray()[0],
                    OpenRatio = RealRatio / 100.0,
                    OpenMargin = Blance
                },
                wr =>
                    {
                        if (!wr.IsError)
                        {
                            action_close();
                            HsMessageBox.Show("设置保证金模板成功！");
                        }
                        else
                        {
                            Utils.ShowCommunicationExceptionMessageBox(wr);
                        }
                    }

                );

        }

        /// <summary>
        /// 修改保证金模板
        /// </summary>
        private void UpdateTmplBail()
        {
            if (_Context.MenuId == -1)
            {
                return;
            }
            _Context.CmdManger.F360460_Command.Execute(
                new F360460_Request()
                {
                    MenuId = _Context.MenuId,
                    ModelCode = _info.ModelCode,
                    ModelType = _info.ModelType,
                    EntrustBs = _info.EntrustBs,
                    ExchangeType = _info.ExchangeType,
                    FutucodeType = _info.FutucodeType,
                    FutuCode = _info.FutuCode =="全部" ?"!":_info.FutuCode,
                    HedgeType = _info.HedgeType,
                    OpenRatio = RealRatio / 100.0,
                    OpenMargin = Blance
                },
                wr =>
                    {
                        if (!wr.IsError)
                        {
                            action_close();
                            HsMessageBox.Show("修改保证金模板成功！");
                        }
                        else
                        {

                            Utils.ShowCommunicationExceptionMessageBox(wr);
                        }
                    }
                );

        }


        /// <summary>
        /// Each list gets exactly one item, looked up from the template's own value and selected at
        /// once, so edit mode makes no server request. The char fields HedgeType and EntrustBs go
        /// through ToString for the dictionary lookup. The futures code item is built directly from
        /// _info.FutuCode instead of being fetched.
        /// </summary>
        private void SetUpdateWinDataBing()
        {
            dicExchangeTypes = new ObservableCollection<UfcDictionaryItem>();
            UfcDictionaryItem di = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1301", _info.ExchangeType);
            dicExchangeTypes.Add(di);
            dicExchangeTypeCheckItem = di;


            FutuCodeTypes = new ObservableCollection<UfcDictionaryItem>();
            var di2 = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250026", _info.FutucodeType);
            FutuCodeTypes.Add(di2);
            FutuCodeTypeCheckItem = di2;

            FutuCodeSource = new ObservableCollection<F360412_Info>();
            var fs = new F360412_Info() { FutuCode = _info.FutuCode };
            FutuCodeSource.Add(fs);
            FutuCodeSelected = fs;



            dicHedgeTypes = new ObservableCollection<UfcDictionaryItem>();
            UfcDictionaryItem di3 = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250046", _info.HedgeType.ToString());
            dicHedgeTypes.Add(di3);
            dicHedgeTypeCheckItem = di3;



            dicEntrustBs = new ObservableCollection<UfcDictionaryItem>();
            UfcDictionaryItem di4 = HsufContext.UfcDic.GetSysDictionaryByDictEntry("1204", _info.EntrustBs.ToString());
            dicEntrustBs.Add(di4);
            dicEntrustBsCheckItem = di4;


        }
        #endregion

        /// <summary>
        /// Signature of RefreshEvent: no parameters and no return value.
        /// </summary>
        public delegate void Refresh();
    }
}

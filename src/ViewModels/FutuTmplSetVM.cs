/*
 * Drives a dialog for adding or renaming a futures template. The constructor copies the edited
 * record, fills the template-type list and, when adding, asks the server for a new template code.
 * The OK command checks the error flag and sends an add or an update request. Each request's
 * callback raises the refresh events, shows the result and closes the dialog through the action
 * passed in.
 */
using HSUCF.WPF.Controls;
using HSUCF.WPF.Core;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using HSUF.Wpf.Core.Threading;
using CYVAZA.Domain;
using CYVAZA.FutuTmplSet.Sdk.Model;
using CYVAZA.FutuTmplSet.Sdk.Request;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace CYVAZA.FutuTmplSet.ViewModels
{
    public class FutuTmplSetVM : ViewModelBase
    {
        /// <summary>
        /// Called at the end of both the add and the update callbacks, on success, interruption or
        /// error alike, so the owner's close logic runs once a request returns.
        /// </summary>
        private System.Action action_close;
        /// <summary>
        /// When editing, holds copies of the code, type and name of the record passed in. When
        /// adding, it stays a fresh instance. Later steps use it to pick the type item and to
        /// detect whether the name changed.
        /// </summary>
        private F360453_Info info_bak;
        /// <summary>
        /// 修改成功后刷新回调
        /// </summary>
        public delegate void Refresh();
        /// <summary>
        /// Receives the SubEntry of the selected template type after a successful add.
        /// </summary>
        public delegate void ChangeTabCtl(string ModeType);

        public event Refresh RefreshEvent;
        public event ChangeTabCtl ChangeTabCtlEvent;

        /// <summary>
        /// Set to true once OK passes the HasError check, before any request is sent.
        /// </summary>
        public bool Dialog = false;
        #region 公开属性

        public bool IsNew // 新增与否
        {
            get { return GetValue(() => IsNew); }
            set { SetValue(() => IsNew, value); }
        }
        /// <summary>
        /// 标题
        /// </summary>
        public string TitleTxt
        {
            get { return GetValue(() => TitleTxt); }
            set { SetValue(() => TitleTxt, value); }
        }
        public ObservableCollection<UfcDictionaryItem> dicTmplTypes
        {
            get { return GetValue(() => dicTmplTypes); }
            set { SetValue(() => dicTmplTypes, value); }
        }
        public UfcDictionaryItem dicTmplTypeCheckItem
        {
            get { return GetValue(() => dicTmplTypeCheckItem); }
            set { SetValue(() => dicTmplTypeCheckItem, value); }
        }
        public string TmplType //模板类型
        {
            get { return GetValue(() => TmplType); }
            set { SetValue(() => TmplType, value); }
        }
        public string TmplCode //模板编号
        {
            get { return GetValue(() => TmplCode); }
            set { SetValue(() => TmplCode, value); }
        }
        public string TmplName //模板名称
        {
            get { return GetValue(() => TmplName); }
            set { SetValue(() => TmplName, value); }
        }
        /// <summary>
        /// 验证开始
        /// </summary>
        public bool StartValidation
        {
            get { return GetValue(() => StartValidation); }
            set { SetValue(() => StartValidation, value); }
        }
        /// <summary>
        /// 当前输入项是否有错误
        /// </summary>
        public bool HasError
        {
            get { return GetValue(() => HasError); }
            set { SetValue(() => HasError, value); }
        }
        public string valiCtrl
        {
            get { return GetValue(() => valiCtrl); }
            set { SetValue(() => valiCtrl, value); }
        }

        #endregion

        #region 构造函数与初始化

        /// <summary>
        /// IsNew and info_bak are assigned before CtrlInit because the type selection and the code
        /// request both read them. When editing, only code, type and name are copied from info.
        /// </summary>
        public FutuTmplSetVM(int TabIndex,System.Action ActionClose, F360453_Info info, bool IsAdd = true)
        {
            this.action_close = ActionClose;
            this.IsNew = IsAdd;
            info_bak = new F360453_Info();
            if (!IsNew && info != null)
            {
                info_bak.ModelCode = info.ModelCode;
                info_bak.ModelType = info.ModelType;
                info_bak.ModelName = info.ModelName;
                TmplCode = info_bak.ModelCode;
                TmplName = info_bak.ModelName;
            }
           
     
            CtrlInit(TabIndex);
        }

        /// <summary>
        /// 页面控件初始化
        /// </summary>
        private void CtrlInit(int TabIndex)
        {
            TitleTxt = IsNew ? "模板信息新增" : "模板信息修改";
            valiCtrl = "";
            // The type list is built before the code request. ReqNewTmplId returns at once when
            // editing, so TmplCode keeps the value copied from info.
            TmplTypeInit(TabIndex);
            ReqNewTmplId();
        }

        /// <summary>
        /// 模板类型初始化
        /// </summary>
        private void TmplTypeInit(int TabIndex)
        {
            // Loads the template types from the system dictionary by entry key, passing an
            // exclusion array. The list order decides what TabIndex selects.
            List<UfcDictionaryItem> ItemList = HsufContext.UfcDic.GetSysDictionaryByDictEntry("250009", new string[] { "！" });
            dicTmplTypes = new ObservableCollection<UfcDictionaryItem>(ItemList);
            if (IsNew )
            {
                // TabIndex is used directly as a position in the list; for example, TabIndex 1
                // selects the second item.
                if(ItemList.Count>0)
                    dicTmplTypeCheckItem = dicTmplTypes[TabIndex];
            }else {
                if (dicTmplTypes.Count > 0) {
                    // Matches the stored type, converted to text, against each item's SubEntry. If
                    // no item matches, FirstOrDefault leaves the selection null.
                    dicTmplTypeCheckItem = dicTmplTypes.Where(p => p.SubEntry == info_bak.ModelType.ToString()).FirstOrDefault();
                }
            }
          
        }
        #endregion

        #region 界面命令
        /// <summary>
        /// 加载后初始化
        /// </summary>
        public ICommand LoadedCommand
        {
            get
            {
                return new RelayCommand(LoadedCommandAction);
            }
        }
        private void LoadedCommandAction()
        {

        }

        /// <summary>
        /// 确定按钮命令
        /// </summary>
        public ICommand BtnOkCommand
        {
            get { return new RelayCommand<object>(o => BtnOkAction()); }
        }
        /// <summary>
        /// 确定
        /// </summary>
        private void BtnOkAction()
        {
            // StartValidation is raised before HasError is read. When HasError is true, nothing is
            // sent and the dialog stays open.
            StartValidation = true;
            if (HasError == false)
            {
                Dialog = true;
                if (IsNew)  //新增
                    AddFutuTmplCode();
                else
                {
                    // An edit is sent only when the name differs from the copied one. Otherwise a
                    // message asks for a new name, no request is made and the dialog stays open.
                    if (info_bak.ModelName != TmplName)
                        UpdateFutuTmplCode();
                    else HsMessageBox.Show("请修改模板名称！");
                   
                }

            }

        }
        #endregion

        #region 方法
        #region 服务器交互


        /// <summary>
        /// 新增期货模板信息
        /// </summary>
        private void AddFutuTmplCode()
        {
            // With MenuId -1 the method returns silently, so no request is sent and the dialog is
            // not closed.
            if (_Context.MenuId == -1)
            {
                return;
            }
            // ModelType is the first character of the selected item's SubEntry; a SubEntry of "2"
            // sends '2'.
            F360450_Request requ = new F360450_Request()
            {
                MenuId = _Context.MenuId,
                ModelCode = TmplCode,
                ModelName = this.TmplName,
                ModelType = dicTmplTypeCheckItem.SubEntry.ToCharArray()[0]

            };
            // The callback raises the events and shows the success message only when the result is
            // neither an error nor interrupted. An interrupted result skips straight to closing,
            // and an error shows the communication message first.
            _Context.CmdManger.F360450_Command.Execute(requ,
                wr =>
                {
                    if (!wr.IsError)
                    {
                        if (!wr.IsInterrupted)
                        {
                            if (RefreshEvent != null)
                                RefreshEvent();

                            // Passes the type just added, so a listener can switch to the matching
                            // tab.
                            if (ChangeTabCtlEvent != null)
                                ChangeTabCtlEvent(dicTmplTypeCheckItem.SubEntry);


                            HsMessageBox.Show("新增期货模板成功！");
                        }
                    }
                    else
                        Utils.ShowCommunicationExceptionMessageBox(wr);

                    action_close();

                }
            );
        }
        /// <summary>
        /// 修改期货模板信息
        /// </summary>
        private void UpdateFutuTmplCode() {
            if (_Context.MenuId == -1)
            {
                return;
            }
            F360452_Request requ = new F360452_Request()
            {
                MenuId = _Context.MenuId,
                ModelCode = this.TmplCode,
                ModelType = dicTmplTypeCheckItem.SubEntry.ToCharArray()[0],
                ModelName = this.TmplName,

            };
            // Same flow as the add request, except that no tab-change event is raised.
            _Context.CmdManger.F360452_Command.Execute(requ,
                wr =>
                {
                    if (!wr.IsError)
                    {
                        if (!wr.IsInterrupted)
                        {
                            if (RefreshEvent != null)
                                RefreshEvent();

                            HsMessageBox.Show("修改期货模板成功！");
                        }
                    }
                    else
                        Utils.ShowCommunicationExceptionMessageBox(wr);

                    action_close();

                }
            );
        
        }
        /// <summary>
        /// 获取期货模板编号
        /// </summary>
        private void ReqNewTmplId()
        {
            // A code is fetched only for a new template and a valid MenuId. In every other case
            // TmplCode keeps its current value.
            if (_Context.MenuId == -1||!IsNew)
            {
                return;
            }
            F360462_Request requ = new F360462_Request()
            {
                MenuId = _Context.MenuId

            };
            _Context.CmdManger.F360462_Command.Execute(requ,
                wr =>
                {
                    if (!wr.IsError)
                    {
                            // The server's ModelCode replaces TmplCode. Unlike add and update,
                            // this callback never closes the dialog, even on error.
                            TmplCode = wr.Result.ModelCode;
                    }
                    else
                        Utils.ShowCommunicationExceptionMessageBox(wr);
                
                }
            );
        }
        #endregion
        #endregion
    }
}

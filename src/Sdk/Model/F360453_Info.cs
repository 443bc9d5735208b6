/*
 * Holds one template row plus its detail rows for a list view. The scalar properties notify
 * through RaisePropertyChanged when set. SubData carries the child TmplDetail_Info items, and
 * HsExpanderVisibility uses SubData to decide whether the row's expander is shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows;
using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.47	模板设置列表查询请求
    /// </summary>
    public class F360453_Info:ObservableObject
    {
        private int number;
        /// <summary>
        /// 序号,size=12
        /// </summary>	
        public int Number
        {
            get { return number; }
            set { number = value; RaisePropertyChanged(() => Number); }
        }
        private string model_code;
        /// <summary>
        /// 模板编码,size=6
        /// </summary>	
        public string ModelCode
        {
            get { return model_code; }
            set { model_code = value; RaisePropertyChanged(() => ModelCode); }
        }
        private string model_name;
        /// <summary>
        /// 模板名称,size=30
        /// </summary>	
        public string ModelName
        {
            get { return model_name; }
            set { model_name = value; RaisePropertyChanged(() => ModelName); }
        }
        private char model_type;
        /// <summary>
        /// 模板类别,size=1
        /// </summary>	
        public char ModelType
        {
            get { return model_type; }
            set { model_type = value; RaisePropertyChanged(() => ModelType); }
        }
        private ObservableCollection<TmplDetail_Info> subData;
        public ObservableCollection<TmplDetail_Info> SubData
        {
            get { return subData; }
            // Unlike the other properties, this setter raises no change notification, and
            // HsExpanderVisibility raises none of its own, so a view sees a new value only on its
            // next read.
            set
            {
                subData = value;
            }
        }
        public Visibility HsExpanderVisibility
        {
            get
            {
               // Null and empty both give Collapsed; for example, Count 0 returns Collapsed and
               // Count 3 returns Visible. The value is recomputed on each read.
               if (SubData==null || SubData.Count<=0)
                {
                    return Visibility.Collapsed;
                }
               return Visibility.Visible;
            }
        }
    }
}

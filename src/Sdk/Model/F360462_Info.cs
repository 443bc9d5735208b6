/*
 * Carries the template code for an audit: a single ModelCode property that raises a change
 * notification through the base class on every set.
 */
using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.52	靠档审核请求
    /// </summary>
    public class F360462_Info:ObservableObject
    {
        private string model_code;
        /// <summary>
        /// 模板编码,size=6
        /// </summary>	
        public string ModelCode 
        {
            get { return model_code; }
            set { model_code = value; RaisePropertyChanged(() => ModelCode); }
        }
    }
}

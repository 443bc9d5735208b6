using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.48	模板设置列表维护请求
    /// </summary>
    public class F360454_Info:ObservableObject
    {
    }
}

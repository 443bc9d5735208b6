using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.44	模板设置维护请求
    /// </summary>
    public class F360450_Info:ObservableObject
    {
    }
}

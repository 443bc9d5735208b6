using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.45	模板期货代码设置列表查询请求
    /// </summary>
    public class F360451_Info:ObservableObject
    {
    }
}

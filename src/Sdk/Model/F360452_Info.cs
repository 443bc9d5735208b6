using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.46	模板期货代码设置维护请求
    /// </summary>
    public class F360452_Info:ObservableObject
    {
    }
}

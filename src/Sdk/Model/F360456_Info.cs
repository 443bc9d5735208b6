using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.50	靠档列表维护请求
    /// </summary>
    public class F360456_Info:ObservableObject
    {
    }
}

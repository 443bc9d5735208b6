using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.49	靠档列表查询请求
    /// </summary>
    public class F360455_Info:ObservableObject
    {
    }
}

// 替身：HSUF.Framework 的全局上下文（恒生 HSUF 客户端框架，此处无法获得）。
// 客户端（宿主）启动时设置 ApiHandler 与 UfcDic。
using HSUF.Framework.Models.LocalStorage;
using HSUF.Wpf.Core.Sdk;

namespace HSUF.Framework
{
    public static class HsufContext
    {
        public static ApiHandler ApiHandler { get; set; }

        public static UfcDictionary UfcDic { get; set; }
    }
}

/*
 * Puts a data dictionary and an ApiHandler into HsufContext the way the client would, and gives
 * the tests a helper to run a work command and get its result. The dictionary is read from
 * UfcDictionary.txt beside the test binary. The handler sends every call to whichever
 * FutuBackOffice is current. The static constructor runs once, so Start must run before each test
 * to get an empty backend built from contracts.txt. Parallel runs are turned off because every
 * test shares this static state.
 */
using System;
using System.IO;
using CYVAZA.FutuTmplSet;
using FutuServer;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using HSUF.Wpf.Core.Sdk;
using HSUF.Wpf.Core.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FutuTmplSet.Tests
{
    /// <summary>
    /// 像 HSUF 客户端那样交给插件字典与 ApiHandler；每个测试一个新的空后台
    /// </summary>
    internal static class Host
    {
        /// <summary>
        /// The handler's lambda reads this field on every call rather than capturing its value, so
        /// replacing it in Start sends later calls to the new backend without building a new
        /// handler.
        /// </summary>
        private static FutuBackOffice backOffice;

        static Host()
        {
            HsufContext.UfcDic = new UfcDictionary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UfcDictionary.txt"));
            HsufContext.ApiHandler = new ApiHandler((functionNo, request) => backOffice.Call(functionNo, request));
        }

        /// <summary>
        /// 如 PluginLoadedAction：菜单编号大于 0 时记入 _Context
        /// </summary>
        public static void Start()
        {
            backOffice = new FutuBackOffice(File.ReadLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "contracts.txt")));
            // 7 is just a menu number above 0; the tests copy _Context.MenuId into the requests
            // they build.
            _Context.MenuId = 7;
        }

        public static WorkResult<TOut> Run<TIn, TOut>(IWorkCommand<TIn, TOut> command, TIn request)
        {
            WorkResult<TOut> result = null;
            // The result stays null if the command never calls back. The stub WorkCommand calls
            // back inside Execute, so the result is set by the time Execute returns.
            command.Execute(request, wr => result = wr);
            return result;
        }
    }
}

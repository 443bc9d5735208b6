/*
 * Holds process-wide static state: a MenuId starting at -1 and a CommandManager created from
 * HsufContext.ApiHandler on the first read of CmdManger, then reused for every later read.
 */
using CYVAZA.FutuTmplSet.Sdk.Command;
using CYVAZA.FutuTmplSet.Views;

using HSUF.Framework;
using System.Runtime.CompilerServices;
using System.Windows;

namespace CYVAZA.FutuTmplSet
{
    public class _Context
    {
        //菜单项
        public static int MenuId = -1;
        //命令管理器
        private static CommandManager cmdManger = null;
        /// <summary>
        /// 命令管理器
        /// </summary>
        public static CommandManager CmdManger
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (cmdManger == null)
                    cmdManger = new CommandManager(HsufContext.ApiHandler);
                return cmdManger;
            }
        }
    }
}

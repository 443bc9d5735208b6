using System;
using System.IO;
using System.Linq;
using CYVAZA.FutuTmplSet;
using CYVAZA.FutuTmplSet.ViewModels;
using HSUF.Framework;
using HSUF.Framework.Models.LocalStorage;
using Xunit;

namespace FutuTmplSet.Tests
{
    public class TemplateTests
    {
        public TemplateTests()
        {
            HsufContext.UfcDic = new UfcDictionary(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UfcDictionary.txt"));
        }

        // 作业 3：新增模板窗口按当前 Tab 选中模板类型
        [Fact]
        public void NewTemplateDialogSelectsTheTabsTemplateType()
        {
            _Context.MenuId = -1;
            for (int tab = 0; tab < 3; tab++)
            {
                var vm = new FutuTmplSetVM(tab, () => { }, null, true);
                Assert.Equal(new[] { "保证金模板", "手续费模板", "交割费模板" }, vm.dicTmplTypes.Select(p => p.DictPrompt));
                Assert.Equal((tab + 1).ToString(), vm.dicTmplTypeCheckItem.SubEntry);
            }
        }
    }
}

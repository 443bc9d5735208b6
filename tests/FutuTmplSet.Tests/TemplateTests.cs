/*
 * Drives the template-settings view model and the F36045x commands through Host.Run. The tests
 * cover the type selection of the new-template dialog, the add, list, rename and delete cycle, and
 * the errors for a duplicate code or an absent template. xUnit builds a new class instance per
 * test, so the constructor's Host.Start runs before each test.
 */
using System.Linq;
using CYVAZA.FutuTmplSet;
using CYVAZA.FutuTmplSet.Sdk.Request;
using CYVAZA.FutuTmplSet.ViewModels;
using Xunit;

namespace FutuTmplSet.Tests
{
    public class TemplateTests
    {
        public TemplateTests()
        {
            Host.Start();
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
                // The selected entry is the tab index plus one: tab 0 expects "1" and tab 2
                // expects "3".
                Assert.Equal((tab + 1).ToString(), vm.dicTmplTypeCheckItem.SubEntry);
            }
        }

        // 作业 3-5：新增（代码取自 360462）、列出、改名、连同明细删除
        [Fact]
        public void TemplateIsAddedListedRenamedAndDeletedWithItsRows()
        {
            var cmd = _Context.CmdManger;
            var vm = new FutuTmplSetVM(1, () => { }, null, true);
            Assert.Equal("000001", vm.TmplCode);
            Assert.False(Host.Run(cmd.F360450_Command, new F360450_Request { MenuId = _Context.MenuId, ModelCode = vm.TmplCode, ModelName = "手续费甲", ModelType = '2' }).IsError);
            // After 000001 is added, a fresh view model proposes 000002 even though it is built
            // for tab 0 rather than tab 1, so the code sequence does not depend on the tab.
            Assert.Equal("000002", new FutuTmplSetVM(0, () => { }, null, true).TmplCode);

            Assert.False(Host.Run(cmd.F360452_Command, new F360452_Request { MenuId = _Context.MenuId, ModelCode = "000001", ModelName = "手续费乙", ModelType = '2' }).IsError);
            // Single also fails if the rename left a second row behind.
            var listed = Host.Run(cmd.F360453_Command, new F360453_Request { MenuId = _Context.MenuId }).Result.Single();
            Assert.Equal(new object[] { "000001", "手续费乙", '2' }, new object[] { listed.ModelCode, listed.ModelName, listed.ModelType });

            Host.Run(cmd.F360454_Command, new F360454_Request { ModelCode = "000001", ModelType = '2', ExchangeType = "F2", EntrustBs = '1', HedgeType = '0', FutucodeType = "1", FutuCode = "!" });
            Assert.False(Host.Run(cmd.F360451_Command, new F360451_Request { MenuId = _Context.MenuId, ModelCode = "000001", ModelType = '2', ModelName = "手续费乙" }).IsError);
            Assert.Empty(Host.Run(cmd.F360453_Command, new F360453_Request()).Result);
            Assert.Empty(Host.Run(cmd.F360457_Command, new F360457_Request { ModelCode = "000001", ModelType = '2' }).Result);
        }

        [Fact]
        public void ExistingCodeAndMissingTemplateAreRefused()
        {
            var cmd = _Context.CmdManger;
            var add = new F360450_Request { ModelCode = "000001", ModelName = "甲", ModelType = '1' };
            Host.Run(cmd.F360450_Command, add);
            var again = Host.Run(cmd.F360450_Command, add);
            Assert.True(again.IsError);
            Assert.Contains("000001", again.ErrorMessage);
            Assert.Contains("已存在", again.ErrorMessage);

            // The code exists but was stored with type '1', so a request with type '2' does not
            // match it.
            var rename = Host.Run(cmd.F360452_Command, new F360452_Request { ModelCode = "000001", ModelName = "乙", ModelType = '2' });
            Assert.True(rename.IsError);
            Assert.Contains("不存在", rename.ErrorMessage);
            // 000009 was never added.
            Assert.True(Host.Run(cmd.F360451_Command, new F360451_Request { ModelCode = "000009", ModelType = '1' }).IsError);
        }
    }
}

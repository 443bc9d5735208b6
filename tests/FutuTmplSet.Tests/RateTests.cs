/*
 * Runs the margin, fee and delivery-fee detail flows end to end. The view models load contract
 * types from the dictionary and contracts from the backend. The command manager's commands go
 * through ApiHandler to the in-memory backend. xUnit creates a new instance for each test, and the
 * constructor calls Host.Start, so each test begins with no templates or rate rows. Most tests add
 * rows, change one, delete one, and then list what is left, comparing keys and values.
 */
using System.Collections.Generic;
using System.Linq;
using CYVAZA.FutuTmplSet;
using CYVAZA.FutuTmplSet.Sdk.Model;
using CYVAZA.FutuTmplSet.Sdk.Request;
using CYVAZA.FutuTmplSet.ViewModels;
using Xunit;

namespace FutuTmplSet.Tests
{
    public class RateTests
    {
        public RateTests()
        {
            Host.Start();
        }

        /// <summary>
        /// Builds a margin add request for template 000001 on exchange F1 for all contracts ('!').
        /// The backend stub adds one row for futucode_type when it is given. When it is empty, it
        /// adds one row for each type in settle_clob, so a test that passes an empty type with a
        /// list expects one row for each listed type.
        /// </summary>
        private static F360458_Request Bail(char entrustBs, string futucodeType, params string[] futucodeTypeList)
        {
            return new F360458_Request
            {
                MenuId = _Context.MenuId, ModelCode = "000001", ModelType = '1', ExchangeType = "F1", EntrustBs = entrustBs, HedgeType = '0',
                FutucodeType = futucodeType, FutucodeTypeList = futucodeTypeList.ToList(), FutuCode = "!", OpenRatio = 0.12, OpenMargin = 0
            };
        }

        /// <summary>
        /// Builds a fee add request for template 000002. Each value field gets a different number,
        /// so a swapped field would fail the comparison. modelType picks fee ('2') or delivery-fee
        /// ('3') rows; both go through the same functions and are kept apart only by model_type.
        /// </summary>
        private static F360454_Request Fare(char modelType, string futuCode)
        {
            return new F360454_Request
            {
                MenuId = _Context.MenuId, ModelCode = "000002", ModelType = modelType, ExchangeType = "F2", EntrustBs = '1', HedgeType = '0',
                FutucodeType = "1", FutuCode = futuCode, OpenRatio = 0.0001, DropRatio = 0.0002, DropTodayRatio = 0.0003,
                OpenFare = 1, DropFare = 2, DropTodayFare = 3, BalanceRatio = 0.0004, PerhandBalance = 5
            };
        }

        /// <summary>
        /// Only the five key fields under the template are compared; the listing request already
        /// fixes model code and model type.
        /// </summary>
        private static IEnumerable<object> Key(TmplDetail_Info p)
        {
            return new object[] { p.ExchangeType, p.EntrustBs, p.HedgeType, p.FutucodeType, p.FutuCode };
        }

        // 作业 6：保证金窗口取交易所的合约类型与合约；按一个或多个类型新增、修改、删除、列出
        [Fact]
        public void MarginRowsForOneOrSeveralContractTypes()
        {
            var vm = new FutuTmplBailSetVM(() => { }, new TmplDetail_Info { ModelCode = "000001", ModelType = '1' }, true);
            vm.LoadedCommand.Execute(null);
            // The expected prompts follow the order of UfcDictionary.txt, which the stub
            // dictionary keeps.
            Assert.Equal(new[] { "股指期货交易", "国内期货交易" }, vm.FutuCodeTypes.Select(p => p.DictPrompt));
            // Checking the first type and running FutuCodeTypeCmd loads that type's contracts; the
            // list should start with 全部, which is also preselected.
            vm.FutuCodeTypeCheckList.Add(vm.FutuCodeTypes[0]);
            vm.FutuCodeTypeCmd.Execute(null);
            Assert.Equal(new[] { "全部", "IF2612", "IC2612" }, vm.FutuCodeSource.Select(p => p.FutuCode));
            Assert.Equal("全部", vm.FutuCodeSelected.FutuCode);

            var cmd = _Context.CmdManger;
            // This adds ('1',21), then ('2',21) and ('2',1) from the list. It then sets ('1',21)
            // to 0.15 and 100 and deletes ('2',1), which leaves two rows in the order they were
            // added.
            Assert.False(Host.Run(cmd.F360458_Command, Bail('1', "21", "21")).IsError);
            Assert.False(Host.Run(cmd.F360458_Command, Bail('2', "", "21", "1")).IsError);
            Assert.False(Host.Run(cmd.F360460_Command, new F360460_Request { ModelCode = "000001", ModelType = '1', ExchangeType = "F1", EntrustBs = '1', HedgeType = '0', FutucodeType = "21", FutuCode = "!", OpenRatio = 0.15, OpenMargin = 100 }).IsError);
            Assert.False(Host.Run(cmd.F360459_Command, new F360459_Request { ModelCode = "000001", ModelType = '1', ExchangeType = "F1", EntrustBs = '2', HedgeType = '0', FutucodeType = "1", FutuCode = "!" }).IsError);

            // The backend returns rows in insertion order, and the listing expects '!' back as 全部.
            // So rows[0] is the changed buy row (0.15, 100) and rows[1] is the untouched sell row
            // (0.12, 0).
            var rows = Host.Run(cmd.F360461_Command, new F360461_Request { MenuId = _Context.MenuId, ModelCode = "000001", ModelType = '1' }).Result;
            Assert.Equal(new[] { Key(rows[0]), Key(rows[1]) }, new[] { new object[] { "F1", '1', '0', "21", "全部" }, new object[] { "F1", '2', '0', "21", "全部" } });
            Assert.Equal(new[] { 0.15, 100, 0.12, 0 }, new[] { rows[0].OpenRatio, rows[0].OpenMargin, rows[1].OpenRatio, rows[1].OpenMargin });
        }

        // 作业 7：手续费明细新增、修改、删除、列出
        [Fact]
        public void FeeRowsAreAddedModifiedDeletedAndListed()
        {
            var cmd = _Context.CmdManger;
            // The two rows differ only in contract code. The CU2701 row is then changed and the
            // '!' row deleted, so exactly one row remains; Single throws if there are more or
            // none.
            Assert.False(Host.Run(cmd.F360454_Command, Fare('2', "!")).IsError);
            Assert.False(Host.Run(cmd.F360454_Command, Fare('2', "CU2701")).IsError);
            var modify = new F360456_Request { ModelCode = "000002", ModelType = '2', ExchangeType = "F2", EntrustBs = '1', HedgeType = '0', FutucodeType = "1", FutuCode = "CU2701", OpenRatio = 0.0005, DropRatio = 0.0006, DropTodayRatio = 0.0007, OpenFare = 8, DropFare = 9, DropTodayFare = 10, BalanceRatio = 0.0011, PerhandBalance = 12 };
            Assert.False(Host.Run(cmd.F360456_Command, modify).IsError);
            Assert.False(Host.Run(cmd.F360455_Command, new F360455_Request { ModelCode = "000002", ModelType = '2', ExchangeType = "F2", EntrustBs = '1', HedgeType = '0', FutucodeType = "1", FutuCode = "!" }).IsError);

            var row = Host.Run(cmd.F360457_Command, new F360457_Request { ModelCode = "000002", ModelType = '2' }).Result.Single();
            Assert.Equal(new object[] { "F2", '1', '0', "1", "CU2701" }, Key(row));
            Assert.Equal(new[] { 0.0005, 0.0006, 0.0007, 8, 9, 10, 0.0011, 12 },
                new[] { row.OpenRatio, row.DropRatio, row.DropTodayRatio, row.OpenFare, row.DropFare, row.DropTodayFare, row.BalanceRatio, row.PerhandBalance });
        }

        // 作业 8：交割费窗口取合约类型与合约；交割费明细新增、修改、删除、列出
        [Fact]
        public void DeliveryFeeRowsThroughTheDialogsChoices()
        {
            // Delivery-fee rows use model type '3' but go through the same add, change, delete and
            // list functions as fee rows.
            var vm = new FutuTmplDeliSetVM(() => { }, new TmplDetail_Info { ModelCode = "000002", ModelType = '3' }, true);
            vm.LoadedCommand.Execute(null);
            Assert.Equal(new[] { "21", "1" }, vm.FutuCodeTypes.Select(p => p.SubEntry));
            // With no choice made, the first dictionary type, 21, is selected. Switching to 1 and
            // running FutuCodeTypeCmd reloads the contracts for that type.
            Assert.Equal("21", vm.FutuCodeTypeCheckItem.SubEntry);
            vm.FutuCodeTypeCheckItem = vm.FutuCodeTypes[1];
            vm.FutuCodeTypeCmd.Execute(null);
            Assert.Equal(new[] { "全部", "T2703" }, vm.FutuCodeSource.Select(p => p.FutuCode));

            var cmd = _Context.CmdManger;
            Assert.False(Host.Run(cmd.F360454_Command, Fare('3', "!")).IsError);
            // AU2702 need not be among the loaded contracts, because the backend stub stores any
            // code it is given.
            Assert.False(Host.Run(cmd.F360454_Command, Fare('3', "AU2702")).IsError);
            // This change sets only the balance fields, and the assertion below checks just those
            // two values on the remaining '!' row.
            Assert.False(Host.Run(cmd.F360456_Command, new F360456_Request { ModelCode = "000002", ModelType = '3', ExchangeType = "F2", EntrustBs = '1', HedgeType = '0', FutucodeType = "1", FutuCode = "!", BalanceRatio = 0.0009, PerhandBalance = 7 }).IsError);
            Assert.False(Host.Run(cmd.F360455_Command, new F360455_Request { ModelCode = "000002", ModelType = '3', ExchangeType = "F2", EntrustBs = '1', HedgeType = '0', FutucodeType = "1", FutuCode = "AU2702" }).IsError);

            var row = Host.Run(cmd.F360457_Command, new F360457_Request { ModelCode = "000002", ModelType = '3' }).Result.Single();
            Assert.Equal(new object[] { "全部", 0.0009, 7.0 }, new object[] { row.FutuCode, row.BalanceRatio, row.PerhandBalance });
            // Listing filters by model type, so the '3' rows don't appear under '2', and this test
            // added no '2' rows.
            Assert.Empty(Host.Run(cmd.F360457_Command, new F360457_Request { ModelCode = "000002", ModelType = '2' }).Result);
        }

        [Fact]
        public void ExistingKeyAndMissingRowAreRefused()
        {
            var cmd = _Context.CmdManger;
            // The result isn't checked; this call only puts ('1',21) in place for the next add.
            Host.Run(cmd.F360458_Command, Bail('1', "21", "21"));
            // The list holds 1 and 21. Because the 21 key already exists, the backend rejects the
            // whole request before adding anything, so the 1 row is not added either.
            var again = Host.Run(cmd.F360458_Command, Bail('1', "", "1", "21"));
            Assert.True(again.IsError);
            Assert.Contains("已存在", again.ErrorMessage);

            // No sell row was ever added, so the change finds no matching key.
            var modify = Host.Run(cmd.F360460_Command, new F360460_Request { ModelCode = "000001", ModelType = '1', ExchangeType = "F1", EntrustBs = '2', HedgeType = '0', FutucodeType = "21", FutuCode = "!" });
            Assert.True(modify.IsError);
            Assert.Contains("不存在", modify.ErrorMessage);
            // No fee row for template 000002 exists in this fresh backend, so the delete fails as
            // well.
            var delete = Host.Run(cmd.F360455_Command, new F360455_Request { ModelCode = "000002", ModelType = '2', ExchangeType = "F2", EntrustBs = '1', HedgeType = '0', FutucodeType = "1", FutuCode = "!" });
            Assert.True(delete.IsError);
            Assert.Contains("不存在", delete.ErrorMessage);
        }
    }
}

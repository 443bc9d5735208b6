// 替身：期货后台（恒生柜台）对本插件所用 T2 功能号的应答，此处无法获得。
// 模板与费率明细保存在内存中，合约由构造时给定的行（contracts.txt 或测试自备）提供；
// 请求按字段名读出，应答按 Sdk/Response 解析的字段名逐行打包，拒绝时应答 error_no/error_info。
using System;
using System.Collections.Generic;
using System.Linq;
using HSUCF.Communication;

namespace FutuServer
{
    public class FutuBackOffice
    {
        private static readonly string[] ContractFields = { "futu_code", "exchange_type", "futucode_type", "money_type", "futu_report_unit", "price_unit", "prefer_flag", "stop_flag", "amount_per_hand" };
        private static readonly string[] TmplFields = { "model_code", "model_name", "model_type" };
        // 费率明细的键：模板、交易所、买卖方向、投保标志、合约类型、合约代码（"!" 为全部合约）
        private static readonly string[] KeyFields = { "model_code", "model_type", "exchange_type", "entrust_bs", "hedge_type", "futucode_type", "futu_code" };
        private static readonly string[] BailFields = { "open_ratio", "open_margin" };
        private static readonly string[] FareFields = { "open_ratio", "drop_ratio", "drop_today_ratio", "open_fare", "drop_fare", "drop_today_fare", "balance_ratio", "perhand_balance" };

        private readonly List<Dictionary<string, string>> contracts;
        private readonly List<Dictionary<string, string>> templates = new List<Dictionary<string, string>>();
        private readonly List<Dictionary<string, string>> rateRows = new List<Dictionary<string, string>>();

        /// <param name="contractLines">合约行，字段以制表符分隔，顺序同 ContractFields；# 开头为注释</param>
        public FutuBackOffice(IEnumerable<string> contractLines)
        {
            contracts = contractLines.Where(l => l.Trim().Length > 0 && !l.StartsWith("#"))
                .Select(l => ContractFields.Zip(l.Split('\t'), (f, v) => new { f, v }).ToDictionary(p => p.f, p => p.v)).ToList();
        }

        /// <summary>
        /// 处理一个功能号：请求包进，应答包出
        /// </summary>
        public byte[] Call(int functionNo, byte[] request)
        {
            var req = new T2UnPacker(request);
            try
            {
                switch (functionNo)
                {
                    case 360412:
                        return Answer(ContractFields, contracts.Where(c => Matches(req, c, "exchange_type", "futucode_type", "futu_code")));
                    case 360462:
                        int next = 1;
                        while (templates.Any(t => t["model_code"] == next.ToString("D6")))
                            next++;
                        return Answer(new[] { "model_code" }, new[] { new Dictionary<string, string> { { "model_code", next.ToString("D6") } } });
                    case 360450:
                        if (templates.Any(t => t["model_code"] == req.GetStr("model_code")))
                            throw new InvalidOperationException("模板代码[" + req.GetStr("model_code") + "]已存在");
                        templates.Add(Record(req, TmplFields));
                        break;
                    case 360452:
                        FindTemplate(req)["model_name"] = req.GetStr("model_name");
                        break;
                    case 360451:
                        templates.Remove(FindTemplate(req));
                        rateRows.RemoveAll(r => Matches(req, r, "model_code", "model_type"));
                        break;
                    case 360453:
                        return Answer(TmplFields, templates.Where(t => Matches(req, t, "model_code", "model_type")));
                    case 360458:
                        AddRows(req, BailFields);
                        break;
                    case 360454:
                        AddRows(req, FareFields);
                        break;
                    case 360460:
                        UpdateRow(req, BailFields);
                        break;
                    case 360456:
                        UpdateRow(req, FareFields);
                        break;
                    case 360459:
                    case 360455:
                        rateRows.Remove(FindRow(req));
                        break;
                    case 360461:
                        return Answer(KeyFields.Concat(BailFields).ToArray(), rateRows.Where(r => Matches(req, r, KeyFields)));
                    case 360457:
                        return Answer(KeyFields.Concat(FareFields).ToArray(), rateRows.Where(r => Matches(req, r, KeyFields)));
                    default:
                        throw new InvalidOperationException("不支持的功能号[" + functionNo + "]");
                }
                return Answer(new string[0], Enumerable.Empty<Dictionary<string, string>>());
            }
            catch (InvalidOperationException ex)
            {
                return Answer(new[] { "error_no", "error_info" },
                    new[] { new Dictionary<string, string> { { "error_no", "-1" }, { "error_info", ex.Message } } });
            }
        }

        /// <summary>
        /// 新增费率明细：给了 futucode_type 的加一行，否则按 settle_clob 中的每个合约类型各加一行；有一行的键已存在则全部拒绝
        /// </summary>
        private void AddRows(T2UnPacker req, string[] valueFields)
        {
            var types = new List<string>();
            if (!string.IsNullOrEmpty(req.GetStr("futucode_type")))
                types.Add(req.GetStr("futucode_type"));
            else if (req.GetRaw("settle_clob") != null)
                for (var clob = new T2UnPacker(req.GetRaw("settle_clob")); !clob.EOF; clob.Next())
                    types.Add(clob.GetStr("futucode_type"));
            var rows = types.Select(t =>
            {
                var row = Record(req, KeyFields.Concat(valueFields).ToArray());
                row["futucode_type"] = t;
                return row;
            }).ToList();
            if (rows.Count == 0)
                throw new InvalidOperationException("未指定合约类型");
            foreach (var row in rows)
                if (rateRows.Any(r => KeyFields.All(f => r[f] == row[f])))
                    throw new InvalidOperationException("费率记录已存在：" + Describe(row));
            rateRows.AddRange(rows);
        }

        private void UpdateRow(T2UnPacker req, string[] valueFields)
        {
            var row = FindRow(req);
            foreach (var field in valueFields)
                row[field] = req.GetStr(field);
        }

        private Dictionary<string, string> FindRow(T2UnPacker req)
        {
            var row = rateRows.FirstOrDefault(r => KeyFields.All(f => r[f] == (req.GetStr(f) ?? "")));
            if (row == null)
                throw new InvalidOperationException("费率记录不存在：" + Describe(Record(req, KeyFields)));
            return row;
        }

        private Dictionary<string, string> FindTemplate(T2UnPacker req)
        {
            var template = templates.FirstOrDefault(t => t["model_code"] == req.GetStr("model_code") && t["model_type"] == req.GetStr("model_type"));
            if (template == null)
                throw new InvalidOperationException("模板[" + req.GetStr("model_code") + "]不存在");
            return template;
        }

        private static string Describe(Dictionary<string, string> row)
        {
            return string.Join(",", KeyFields.Select(f => f + "=" + row[f]));
        }

        private static Dictionary<string, string> Record(T2UnPacker req, string[] fields)
        {
            return fields.ToDictionary(f => f, f => req.GetStr(f) ?? "");
        }

        // 请求中给出（非空）的字段都须与记录相同
        private static bool Matches(T2UnPacker req, Dictionary<string, string> record, params string[] fields)
        {
            return fields.All(f => string.IsNullOrEmpty(req.GetStr(f)) || record[f] == req.GetStr(f));
        }

        private static byte[] Answer(string[] fields, IEnumerable<Dictionary<string, string>> records)
        {
            using (var packer = new T2Packer())
            {
                packer.BeginPack();
                foreach (var field in fields)
                    packer.AddFieldStr(field, 0);
                foreach (var record in records)
                    foreach (var field in fields)
                        packer.AddValue(record[field]);
                packer.EndPack();
                return packer.PackerBuffer;
            }
        }
    }
}

/*
 * Describes the request sent under function number 360461 and, through IRequest<F360461_Response>,
 * pairs it with that response type. FunctionNo gives the fixed number, and InitParams writes each
 * of the ten properties into a packer as a named field. ToString renders the same values as
 * JSON-like text.
 */
using System;
using System.Text;
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;

namespace CYVAZA.FutuTmplSet.Sdk.Request
{
    /// <summary>
    /// 1.51	模板分类审核请求(F360461)
    /// </summary>
    public class F360461_Request:IRequest<Response.F360461_Response>
    {
         /// <summary>
        /// 菜单编号,size=10
        /// </summary>	
        public int MenuId { get; set; }
        /// <summary>
        /// 网点编号,size=10
        /// </summary>	
        public int BranchNo { get; set; }
        /// <summary>
        /// 审核状态,size=1
        /// </summary>	
        public char AuditAction { get; set; }
        /// <summary>
        /// 模板编号,size=6
        /// </summary>	
        public string ModelCode { get; set; }
        /// <summary>
        /// 模板类别,size=1
        /// </summary>	
        public char ModelType { get; set; }
        /// <summary>
        /// 交易所,size=4
        /// </summary>	
        public string ExchangeType { get; set; }
        /// <summary>
        /// 买卖方向,size=1
        /// </summary>	
        public char EntrustBs { get; set; }
        /// <summary>
        /// 投保标志{0|开仓投机;1|开仓套利;2|开仓套保;3|平仓投机;4|平仓套利;5|平仓套保},size=1
        /// </summary>	
        public char HedgeType { get; set; }
        /// <summary>
        /// 期货业务类型{1|国内期货交易;2|商品（或贵金属）延期交易;21|股指期货交易;22|股票期权交易;3|仿境外期货;4|期货夜盘交易},size=4
        /// </summary>	
        public string FutucodeType { get; set; }
        /// <summary>
        /// 期货代码,size=30
        /// </summary>	
        public string FutuCode { get; set; }
        /// <summary>
        /// 功能码
        /// </summary>
        public int FunctionNo
        {
            // This is a fixed value, the same number as in the class name, and it is not derived
            // from any property.
            get { return 360461; }
        }
       /// <summary>
       /// 初始化包
       /// </summary>
       /// <param name="packer">封包包</param>
        public void InitParams(IT2Packer packer)
        {
            // Fields are added in a fixed order, each with a field name, a type letter and a width
            // that match the size noted on its property. The two int fields take an extra 0
            // argument that the other calls lack. Values are passed as they are, with no length or
            // null checks in this method.
            packer.AddField("menu_id", 'I', 10, 0, MenuId);
            packer.AddField("branch_no", 'I', 10, 0, BranchNo);
            // Char properties that were never set go in as '\0'.
            packer.AddField("audit_action", 'C', 1, AuditAction);
            packer.AddField("model_code", 'S', 6, ModelCode);
            packer.AddField("model_type", 'C', 1, ModelType);
            packer.AddField("exchange_type", 'S', 4, ExchangeType);
            packer.AddField("entrust_bs", 'C', 1, EntrustBs);
            packer.AddField("hedge_type", 'C', 1, HedgeType);
            packer.AddField("futucode_type", 'S', 4, FutucodeType);
            packer.AddField("futu_code", 'S', 30, FutuCode);
        }
        public override String ToString()
        {
            StringBuilder builder = new StringBuilder();
            // Every value, ints included, is wrapped in double quotes, and nothing is escaped. A
            // null string shows as "" because concatenation with null adds nothing. For MenuId 5
            // and BranchNo 8, the text starts {"MenuId":"5","BranchNo":"8".
            builder.Append("{");
            builder.Append("\"MenuId\":\"" + MenuId + "\"");
            builder.Append(",\"BranchNo\":\"" + BranchNo + "\"");
            builder.Append(",\"AuditAction\":\"" + AuditAction + "\"");
            builder.Append(",\"ModelCode\":\"" + ModelCode + "\"");
            builder.Append(",\"ModelType\":\"" + ModelType + "\"");
            builder.Append(",\"ExchangeType\":\"" + ExchangeType + "\"");
            builder.Append(",\"EntrustBs\":\"" + EntrustBs + "\"");
            builder.Append(",\"HedgeType\":\"" + HedgeType + "\"");
            builder.Append(",\"FutucodeType\":\"" + FutucodeType + "\"");
            builder.Append(",\"FutuCode\":\"" + FutuCode + "\"");
            builder.Append("}");
            return builder.ToString();
        }
    }
}

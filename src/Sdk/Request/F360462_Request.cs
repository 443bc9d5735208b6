/*
 * Describes the audit request sent under function number 360462 and pairs it with F360462_Response
 * through IRequest. It carries only the menu, branch and audit-action values.
 */
using System;
using System.Text;
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;

namespace CYVAZA.FutuTmplSet.Sdk.Request
{
    /// <summary>
    /// 1.52	靠档审核请求(F360462)
    /// </summary>
    public class F360462_Request:IRequest<Response.F360462_Response>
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
        /// 功能码
        /// </summary>
        public int FunctionNo
        {
            get { return 360462; }
        }
       /// <summary>
       /// 初始化包
       /// </summary>
       /// <param name="packer">封包包</param>
        public void InitParams(IT2Packer packer)
        {
            // Three fields are written in this order, with the same names, type letters and widths
            // as the first three fields of the 360461 request.
            packer.AddField("menu_id", 'I', 10, 0, MenuId);
            packer.AddField("branch_no", 'I', 10, 0, BranchNo);
            packer.AddField("audit_action", 'C', 1, AuditAction);
        }
        public override String ToString()
        {
            // Builds the same quoted, unescaped JSON-like form as the 360461 request, limited to
            // these three fields. If AuditAction is unset, the value between its quotes is '\0'.
            StringBuilder builder = new StringBuilder();
            builder.Append("{");
            builder.Append("\"MenuId\":\"" + MenuId + "\"");
            builder.Append(",\"BranchNo\":\"" + BranchNo + "\"");
            builder.Append(",\"AuditAction\":\"" + AuditAction + "\"");
            builder.Append("}");
            return builder.ToString();
        }
    }
}

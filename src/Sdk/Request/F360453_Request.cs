/*
 * Carries one request for function 360453, typed to F360453_Response. It has five properties, the
 * F360450_Request set without ModelName. InitParams copies them into an IT2Packer, and ToString
 * renders them as JSON-style text, with no checks on any value.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Response;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

namespace CYVAZA.FutuTmplSet.Sdk.Request
{
    /// <summary>
    /// 结算组合状态修改 类[id = 360453]
    /// </summary>	
    public class F360453_Request : IRequest<F360453_Response>
    {
        #region Request属性

        /// <summary>
        /// Fields left unset are packed as 0, '\0' or null, by their type.
        /// </summary>
        private int _MenuId;
        ///<summary>menu_id:</summary>
        public int MenuId
        {
            get { return _MenuId; }
            set { _MenuId = value; }
        }

        private int _BranchNo;
        ///<summary>branch_no:分支机构</summary>
        public int BranchNo
        {
            get { return _BranchNo; }
            set { _BranchNo = value; }
        }

        private char _AuditAction;
        ///<summary>audit_action:审核事件</summary>
        public char AuditAction
        {
            get { return _AuditAction; }
            set { _AuditAction = value; }
        }

        private string _ModelCode;
        ///<summary>model_code:组合代码</summary>
        public string ModelCode
        {
            get { return _ModelCode; }
            set { _ModelCode = value; }
        }

        private char _ModelType;
        ///<summary>model_type:组合类型</summary>
        public char ModelType
        {
            get { return _ModelType; }
            set { _ModelType = value; }
        }

        ///<summary>function_no:请求的功能号</summary>
        public int FunctionNo
        {
            // Fixed and read-only; it is not among the packed fields.
            get { return 360453; }
        }
        #endregion

        /// <summary>
        /// Packs five fields; model_code passes size argument 6, and model_type goes as a one-char
        /// 'C' field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void InitParams(IT2Packer packer)
		{
			//打包功能号由底层代码统一添加，应用代码无需填写！！！
			/*
			 * 消息体的域定义开始
			 */
packer.AddField("menu_id", 'I',10, 0, MenuId);
packer.AddField("branch_no", 'I',10, 0, BranchNo);
packer.AddField("audit_action", 'C',1, AuditAction);
packer.AddField("model_code", 'S',6, ModelCode);
// With no model_name field, the request carries only the code and the type for the model.
packer.AddField("model_type", 'C',1, ModelType);
		}
        /// <summary>
        /// 获取字符串类型的Request信息
        /// </summary>
        /// <returns>字符串类型

        /// 的Reqeust信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            StringBuilder strRequest = new StringBuilder();
            strRequest.Append("{");
            // Values are quoted under their property names; a null ModelCode gives "ModelCode":"".
            strRequest.Append("\"MenuId\":\"" + MenuId + "\"");
            strRequest.Append(",\"BranchNo\":\"" + BranchNo + "\"");
            strRequest.Append(",\"AuditAction\":\"" + AuditAction.ToString() + "\"");
            strRequest.Append(",\"ModelCode\":\"" + ModelCode + "\"");
            strRequest.Append(",\"ModelType\":\"" + ModelType.ToString() + "\"");
            strRequest.Append("}");
            return strRequest.ToString();
        }
    }
}

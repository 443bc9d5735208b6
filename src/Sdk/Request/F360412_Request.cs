/*
 * Holds the values of one request for function 360412, typed to F360412_Response through IRequest.
 * A caller sets the properties, then InitParams copies each one into the given IT2Packer under its
 * snake_case name, and ToString renders the same values as JSON-style text. The setters do no
 * checks, so any value, null strings included, is passed on as set.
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
    /// 合约类型维护 类[id = 360412]
    /// </summary>	
    public class F360412_Request : IRequest<F360412_Response>
    {
        #region Request属性

        /// <summary>
        /// Unset fields keep their defaults and are sent that way: 0 for the ints, the '\0' char
        /// for AuditAction and null for the strings.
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

        private int _ActionIn;
        ///<summary>action_in:请求号</summary>
        public int ActionIn
        {
            get { return _ActionIn; }
            set { _ActionIn = value; }
        }

        private string _FutucodeType;
        ///<summary>futucode_type:合约类型代码</summary>
        public string FutucodeType
        {
            get { return _FutucodeType; }
            set { _FutucodeType = value; }
        }

        private string _EnExchangeType;
        ///<summary>en_exchange_type:交易所品种</summary>
        public string EnExchangeType
        {
            get { return _EnExchangeType; }
            set { _EnExchangeType = value; }
        }

        private string _EnFutucodeType;
        ///<summary>en_futucode_type:合约类型列表</summary>
        public string EnFutucodeType
        {
            get { return _EnFutucodeType; }
            set { _EnFutucodeType = value; }
        }

        private string _FutuCode;
        ///<summary>futu_code:期货代码</summary>
        public string FutuCode
        {
            get { return _FutuCode; }
            set { _FutuCode = value; }
        }

        private string _ExchangeType;
        ///<summary>exchange_type:交易所类型</summary>
        public string ExchangeType
        {
            get { return _ExchangeType; }
            set { _ExchangeType = value; }
        }

        ///<summary>function_no:请求的功能号</summary>
        public int FunctionNo
        {
            // Read-only and fixed for the class; InitParams never packs this number.
            get { return 360412; }
        }
        #endregion

        /// <summary>
        /// Adds nine fields; the type letter follows the property's C# type, 'I' for int, 'C' for
        /// char and 'S' for string, and only the 'I' calls pass the extra 0 argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public void InitParams(IT2Packer packer)
		{
			//打包功能号由底层代码统一添加，应用代码无需填写！！！
			/*
			 * 消息体的域定义开始
			 */
packer.AddField("menu_id", 'I',10, 0, MenuId);
// The packed name comes from this string, not from the property name, so renaming a property
// leaves the field name unchanged.
packer.AddField("branch_no", 'I',10, 0, BranchNo);
packer.AddField("audit_action", 'C',1, AuditAction);
packer.AddField("action_in", 'I',10, 0, ActionIn);
packer.AddField("futucode_type", 'S',4, FutucodeType);
// Both list fields pass 2000 as their size argument, against 4 or 30 for the single codes; nothing
// here trims or checks the value against it.
packer.AddField("en_exchange_type", 'S',2000, EnExchangeType);
packer.AddField("en_futucode_type", 'S',2000, EnFutucodeType);
packer.AddField("futu_code", 'S',30, FutuCode);
packer.AddField("exchange_type", 'S',4, ExchangeType);
		}
        /// <summary>
        /// 获取字符串类型的Request信息
        /// </summary>
        /// <returns>字符串类型

        /// 的Reqeust信息</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Every value is quoted, ints too, so MenuId = 5 gives "MenuId":"5", and a null string
            // gives "FutuCode":"". Keys are the property names, not the snake_case names
            // InitParams uses.
            StringBuilder strRequest = new StringBuilder();
            strRequest.Append("{");
            strRequest.Append("\"MenuId\":\"" + MenuId + "\"");
            strRequest.Append(",\"BranchNo\":\"" + BranchNo + "\"");
            strRequest.Append(",\"AuditAction\":\"" + AuditAction.ToString() + "\"");
            strRequest.Append(",\"ActionIn\":\"" + ActionIn + "\"");
            strRequest.Append(",\"FutucodeType\":\"" + FutucodeType + "\"");
            strRequest.Append(",\"EnExchangeType\":\"" + EnExchangeType + "\"");
            strRequest.Append(",\"EnFutucodeType\":\"" + EnFutucodeType + "\"");
            strRequest.Append(",\"FutuCode\":\"" + FutuCode + "\"");
            strRequest.Append(",\"ExchangeType\":\"" + ExchangeType + "\"");
            strRequest.Append("}");
            return strRequest.ToString();
        }
    }
}

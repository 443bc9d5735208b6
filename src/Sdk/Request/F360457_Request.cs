/*
 * Holds the ten key values for function 360457 and writes them into an IT2Packer when InitParams
 * is called. These are the same ten leading fields, with the same wire names and size arguments,
 * as the F360456_Request in this document, but without its fee and margin amounts. The properties
 * are plain get/set wrappers with no checks, so unset values go out as 0, '\0' or null. FunctionNo
 * fixes the number, the IRequest binding names F360457_Response, and ToString gives a JSON-shaped
 * text of the fields.
 */
using System.Text;
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using CYVAZA.FutuTmplSet.Sdk.Response;
namespace CYVAZA.FutuTmplSet.Sdk.Request
{
    /// <summary>
    ///360457Request 
    /// </summary>
    public  class F360457_Request : IRequest<F360457_Response>
    {
        /// <summary>
        /// The int fields default to 0 when unset, and InitParams sends that 0.
        /// </summary>
        int _menuId;
        /// <summary>
        /// 菜单号
        /// </summary>
        public int MenuId
        {
            get {return _menuId;}
            set{_menuId = value;}
        }
        int _branchNo;
        /// <summary>
        /// 法人代码
        /// </summary>
        public int BranchNo
        {
            get {return _branchNo;}
            set{_branchNo = value;}
        }
        char _auditAction;
        /// <summary>
        /// 审核标志
        /// </summary>
        public char AuditAction
        {
            get {return _auditAction;}
            set{_auditAction = value;}
        }
        /// <summary>
        /// ModelCode and the other string fields stay null until assigned, and null is what reaches
        /// the packer.
        /// </summary>
        string _modelCode;
        /// <summary>
        /// 对应关系模板代码
        /// </summary>
        public string ModelCode
        {
            get {return _modelCode;}
            set{_modelCode = value;}
        }
        char _modelType;
        /// <summary>
        /// 对应关系模板类型
        /// </summary>
        public char ModelType
        {
            get {return _modelType;}
            set{_modelType = value;}
        }
        string _exchangeType;
        /// <summary>
        /// 交易类型
        /// </summary>
        public string ExchangeType
        {
            get {return _exchangeType;}
            set{_exchangeType = value;}
        }
        char _entrustBs;
        /// <summary>
        /// 买卖方向
        /// </summary>
        public char EntrustBs
        {
            get {return _entrustBs;}
            set{_entrustBs = value;}
        }
        char _hedgeType;
        /// <summary>
        /// 套保类型
        /// </summary>
        public char HedgeType
        {
            get {return _hedgeType;}
            set{_hedgeType = value;}
        }
        string _futucodeType;
        /// <summary>
        /// 品种类型
        /// </summary>
        public string FutucodeType
        {
            get {return _futucodeType;}
            set{_futucodeType = value;}
        }
        string _futuCode;
        /// <summary>
        /// 期货代码
        /// </summary>
        public string FutuCode
        {
            get {return _futuCode;}
            set{_futuCode = value;}
        }
        /// <summary>
        /// 功能号
        /// </summary>
        public int FunctionNo { get { return 360457; } }
        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(IT2Packer packer)
        {
            // Fields are packed in declaration order, with a wire name, type code, size arguments
            // and value. The names and sizes match 360456's first ten calls.
            packer.AddField("menu_id", 'I', 10, 0, MenuId);
            packer.AddField("branch_no", 'I', 10, 0, BranchNo);
            packer.AddField("audit_action", 'C', 1, AuditAction);
            // Strings are not trimmed or length-checked before packing, so sizes 6, 4, 4 and 30
            // are enforced, if at all, by the packer.
            packer.AddField("model_code", 'S', 6, ModelCode);
            packer.AddField("model_type", 'C', 1, ModelType);
            packer.AddField("exchange_type", 'S', 4, ExchangeType);
            packer.AddField("entrust_bs", 'C', 1, EntrustBs);
            packer.AddField("hedge_type", 'C', 1, HedgeType);
            packer.AddField("futucode_type", 'S', 4, FutucodeType);
            // FutuCode is the last field, and no amount fields follow for this function.
            packer.AddField("futu_code", 'S', 30, FutuCode);
        }
        /// <summary>
        /// Renders the ten values as quoted strings under their property names. For example,
        /// BranchNo 0 with ModelCode unset yields "BranchNo":"0" and "ModelCode":"".
        /// </summary>
        public override string ToString()
        {
            var sb=new StringBuilder();
            sb.Append("{");
            sb.Append("\"MenuId\":\"" + MenuId + "\"");
            sb.Append(",\"BranchNo\":\"" + BranchNo + "\"");
            // Char values are converted with ToString, so an unset flag shows up as a NUL
            // character between the quotes.
            sb.Append(",\"AuditAction\":\"" + AuditAction.ToString() + "\"");
            sb.Append(",\"ModelCode\":\"" + ModelCode + "\"");
            sb.Append(",\"ModelType\":\"" + ModelType.ToString() + "\"");
            sb.Append(",\"ExchangeType\":\"" + ExchangeType + "\"");
            sb.Append(",\"EntrustBs\":\"" + EntrustBs.ToString() + "\"");
            sb.Append(",\"HedgeType\":\"" + HedgeType.ToString() + "\"");
            sb.Append(",\"FutucodeType\":\"" + FutucodeType + "\"");
            sb.Append(",\"FutuCode\":\"" + FutuCode + "\"");
            // String values are not escaped, so the output is only well-formed when none of them
            // contains a quote or backslash.
            sb.Append("}");
            return sb.ToString();
        }
    }
}

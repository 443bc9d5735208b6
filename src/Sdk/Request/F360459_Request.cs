/*
 * Holds the parameters of request function 360459 and writes them into a T2 packer. A caller sets
 * the properties, then InitParams copies all twelve of them into the packer in a fixed order, with
 * a type letter and size arguments for each. ToString renders the same twelve as JSON-like text.
 * The field set matches F360458_Request, but no contract type list or nested settle_clob packet is
 * sent.
 */
using System.Linq;
using System.Text;
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using CYVAZA.FutuTmplSet.Sdk.Response;

namespace CYVAZA.FutuTmplSet.Sdk.Request
{
    /// <summary>
    /// The generic argument ties this request to F360459_Response as its reply type.
    /// </summary>
    public class F360459_Request : IRequest<F360459_Response>
    {
        //成员变量
        private int _menuId;
        private int _branchNo;
        private char _auditAction;
        private string _modelCode;
        private char _modelType;
        private string _exchangeType;
        private char _entrustBs;
        private char _hedgeType;
        private string _futucodeType;
        private string _futuCode;
        private double _openRatio;
        private double _openMargin;

        //属性
        public int MenuId
        {
            get { return _menuId; }
            set { _menuId = value; }
        }
        public int BranchNo
        {
            get { return _branchNo; }
            set { _branchNo = value; }
        }
        public char AuditAction
        {
            get { return _auditAction; }
            set { _auditAction = value; }
        }
        public string ModelCode
        {
            get { return _modelCode; }
            set { _modelCode = value; }
        }
        public char ModelType
        {
            get { return _modelType; }
            set { _modelType = value; }
        }
        public string ExchangeType
        {
            get { return _exchangeType; }
            set { _exchangeType = value; }
        }
        public char EntrustBs
        {
            get { return _entrustBs; }
            set { _entrustBs = value; }
        }
        public char HedgeType
        {
            get { return _hedgeType; }
            set { _hedgeType = value; }
        }
        public string FutucodeType
        {
            get { return _futucodeType; }
            set { _futucodeType = value; }
        }
        public string FutuCode
        {
            get { return _futuCode; }
            set { _futuCode = value; }
        }

        public double OpenRatio
        {
            get { return _openRatio; }
            set { _openRatio = value; }
        }

        public double OpenMargin
        {
            get { return _openMargin; }
            set { _openMargin = value; }
        }


        /// <summary>
        /// Constant function number with no setter, so every instance reports 360459.
        /// </summary>
        public int FunctionNo
        {
            get { return 360459; }
        }

        //方法

        public void InitParams(IT2Packer packer)
        {
            // Fields are added in this fixed order. 'I' and 'D' fields take two size numbers and
            // 'C' and 'S' fields take one, before the value. Properties are passed as they stand,
            // so an unset char goes in as '\0' and an unset string as null. No field depends on
            // another, and nothing is checked before packing.
            packer.AddField("menu_id", 'I', 10, 0, MenuId);
            packer.AddField("branch_no", 'I', 10, 0, BranchNo);
            packer.AddField("audit_action", 'C', 1, AuditAction);
            packer.AddField("model_code", 'S', 6, ModelCode);
            packer.AddField("model_type", 'C', 1, ModelType);
            packer.AddField("exchange_type", 'S', 4, ExchangeType);
            packer.AddField("entrust_bs", 'C', 1, EntrustBs);
            packer.AddField("hedge_type", 'C', 1, HedgeType);
            packer.AddField("futucode_type", 'S', 4, FutucodeType);
            packer.AddField("futu_code", 'S', 30, FutuCode);
            packer.AddField("open_ratio", 'D', 9, 8, OpenRatio);
            packer.AddField("open_margin", 'D', 19, 2, OpenMargin);
        }

        /// <summary>
        /// 打印结果
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Writes each property as a quoted string inside braces. A null string concatenates as
            // empty text, and char properties print their character, so an unset one prints '\0'.
            // Doubles use the current culture, so 0.25 may print as 0,25.
            StringBuilder sb = new StringBuilder();
            sb.Append("{");

            sb.Append("\"MenuId\":\"" + MenuId + "\"");
            sb.Append(",\"BranchNo\":\"" + BranchNo + "\"");
            sb.Append(",\"AuditAction\":\"" + AuditAction.ToString() + "\"");
            sb.Append(",\"ModelCode\":\"" + ModelCode + "\"");
            sb.Append(",\"ModelType\":\"" + ModelType.ToString() + "\"");
            sb.Append(",\"ExchangeType\":\"" + ExchangeType + "\"");
            sb.Append(",\"EntrustBs\":\"" + EntrustBs.ToString() + "\"");
            sb.Append(",\"HedgeType\":\"" + HedgeType.ToString() + "\"");
            sb.Append(",\"FutucodeType\":\"" + FutucodeType + "\"");
            sb.Append(",\"FutuCode\":\"" + FutuCode + "\"");
            sb.Append(",\"OpenRatio\":\"" + OpenRatio + "\"");
            sb.Append(",\"OpenMargin\":\"" + OpenMargin + "\"");

            sb.Append("}");

            return sb.ToString();
        }
    }
}

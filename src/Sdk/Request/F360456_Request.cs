/*
 * Holds the eighteen input values for function 360456 and writes them into an IT2Packer when
 * InitParams is called. Each value sits in a private field behind a plain get/set property with no
 * checks. A property that is never assigned is sent with its type default: 0 or 0.0 for numbers,
 * '\0' for chars, and null for strings. FunctionNo fixes the function number, and the IRequest
 * binding ties the result to F360456_Response. ToString renders the same values as a flat
 * JSON-shaped text.
 */
using System.Text;
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using CYVAZA.FutuTmplSet.Sdk.Response;
namespace CYVAZA.FutuTmplSet.Sdk.Request
{
    /// <summary>
    ///360456Request 
    /// </summary>
    public  class F360456_Request : IRequest<F360456_Response>
    {
        /// <summary>
        /// Backing field with no initializer. If MenuId is never set, it stays 0 and InitParams
        /// sends 0.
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
        /// <summary>
        /// A char field that is never set holds '\0'. InitParams passes that value to the packer,
        /// and ToString writes it between the quotes.
        /// </summary>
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
        /// A string field that is never set is null. InitParams hands null straight to the packer,
        /// so any handling of a missing value happens there.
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
        /// 交易类型(SELL-卖出BUY-买入)
        /// </summary>
        public string ExchangeType
        {
            get {return _exchangeType;}
            set{_exchangeType = value;}
        }
        char _entrustBs;
        /// <summary>
        /// 买卖方向(O-空T-多)
        /// </summary>
        public char EntrustBs
        {
            get {return _entrustBs;}
            set{_entrustBs = value;}
        }
        char _hedgeType;
        /// <summary>
        /// 套保类型(T-头寸保值  C-成本保值)
        /// </summary>
        public char HedgeType
        {
            get {return _hedgeType;}
            set{_hedgeType = value;}
        }
        string _futucodeType;
        /// <summary>
        /// 品种类型(CURR-货币   BASE-商品)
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
        /// The three ratio fields (open, drop, drop-today) are doubles. They pass through
        /// unchanged, with no range check or rounding before packing.
        /// </summary>
        double _openRatio;
        /// <summary>
        /// 开仓手续费按比例/开仓手续费百分比
        /// </summary>
        public double OpenRatio
        {
            get {return _openRatio;}
            set{_openRatio = value;}
        }
        double _dropRatio;
        /// <summary>
        /// 平仓手续费按比例/平仓手续费百分比
        /// </summary>
        public double DropRatio
        {
            get {return _dropRatio;}
            set{_dropRatio = value;}
        }
        double _dropTodayRatio;
        /// <summary>
        /// 平今手续费按比例/平今手续费百分比
        /// </summary>
        public double DropTodayRatio
        {
            get {return _dropTodayRatio;}
            set{_dropTodayRatio = value;}
        }
        /// <summary>
        /// The three fare fields pair with the ratio fields above. Both sets are sent on every
        /// call, and this class does not choose between them.
        /// </summary>
        double _openFare;
        /// <summary>
        /// 开仓手续费按手收取
        /// </summary>
        public double OpenFare
        {
            get {return _openFare;}
            set{_openFare = value;}
        }
        double _dropFare;
        /// <summary>
        /// 平仓手续费按手收取
        /// </summary>
        public double DropFare
        {
            get {return _dropFare;}
            set{_dropFare = value;}
        }
        double _dropTodayFare;
        /// <summary>
        /// 平今手续费按手收取
        /// </summary>
        public double DropTodayFare
        {
            get {return _dropTodayFare;}
            set{_dropTodayFare = value;}
        }
        /// <summary>
        /// BalanceRatio and PerhandBalance are packed last, each with its own size arguments.
        /// </summary>
        double _balanceRatio;
        /// <summary>
        /// 日间保证金比例
        /// </summary>
        public double BalanceRatio
        {
            get {return _balanceRatio;}
            set{_balanceRatio = value;}
        }
        double _perhandBalance;
        /// <summary>
        /// 每手保证金
        /// </summary>
        public double PerhandBalance
        {
            get {return _perhandBalance;}
            set{_perhandBalance = value;}
        }
        /// <summary>
        /// 功能号
        /// </summary>
        public int FunctionNo { get { return 360456; } }
        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="packer"></param>
        public void InitParams(IT2Packer packer)
        {
            // Fields go into the packer in the same order as the properties are declared. Each
            // call gives the wire name, a type code ('I', 'C', 'S' or 'D'), the size arguments and
            // the value. Int and double fields take two size arguments, while char and string
            // fields take one.
            packer.AddField("menu_id", 'I', 10, 0, MenuId);
            packer.AddField("branch_no", 'I', 10, 0, BranchNo);
            packer.AddField("audit_action", 'C', 1, AuditAction);
            // Strings are passed as they are, with no trimming or length check. A value longer
            // than the stated size (6 here, then 4, 4 and 30) is left for the packer to handle.
            packer.AddField("model_code", 'S', 6, ModelCode);
            packer.AddField("model_type", 'C', 1, ModelType);
            packer.AddField("exchange_type", 'S', 4, ExchangeType);
            packer.AddField("entrust_bs", 'C', 1, EntrustBs);
            packer.AddField("hedge_type", 'C', 1, HedgeType);
            packer.AddField("futucode_type", 'S', 4, FutucodeType);
            packer.AddField("futu_code", 'S', 30, FutuCode);
            // The ratio fields pass 9 and 8, the fare and per-hand fields pass 19 and 2, and
            // BalanceRatio passes 14 and 13. These pairs are passed exactly as written.
            packer.AddField("open_ratio", 'D', 9, 8, OpenRatio);
            packer.AddField("drop_ratio", 'D', 9, 8, DropRatio);
            packer.AddField("drop_today_ratio", 'D', 9, 8, DropTodayRatio);
            packer.AddField("open_fare", 'D', 19, 2, OpenFare);
            packer.AddField("drop_fare", 'D', 19, 2, DropFare);
            packer.AddField("drop_today_fare", 'D', 19, 2, DropTodayFare);
            packer.AddField("balance_ratio", 'D', 14, 13, BalanceRatio);
            packer.AddField("perhand_balance", 'D', 19, 2, PerhandBalance);
        }
        /// <summary>
        /// Builds one object whose keys are the property names and whose values are all quoted,
        /// numbers included. For example, MenuId 5 with FutuCode unset gives "MenuId":"5" and
        /// "FutuCode":"", because concatenating null yields an empty string.
        /// </summary>
        public override string ToString()
        {
            var sb=new StringBuilder();
            sb.Append("{");
            sb.Append("\"MenuId\":\"" + MenuId + "\"");
            sb.Append(",\"BranchNo\":\"" + BranchNo + "\"");
            // The char's ToString gives a one-character string, so an unset flag appears as a NUL
            // character inside the quotes.
            sb.Append(",\"AuditAction\":\"" + AuditAction.ToString() + "\"");
            // String values are inserted without escaping, so any quote or backslash they contain
            // appears as is.
            sb.Append(",\"ModelCode\":\"" + ModelCode + "\"");
            sb.Append(",\"ModelType\":\"" + ModelType.ToString() + "\"");
            sb.Append(",\"ExchangeType\":\"" + ExchangeType + "\"");
            sb.Append(",\"EntrustBs\":\"" + EntrustBs.ToString() + "\"");
            sb.Append(",\"HedgeType\":\"" + HedgeType.ToString() + "\"");
            sb.Append(",\"FutucodeType\":\"" + FutucodeType + "\"");
            sb.Append(",\"FutuCode\":\"" + FutuCode + "\"");
            // Doubles are converted with the default number-to-text conversion, which follows the
            // current culture. Under some cultures a value such as 0.5 is written as 0,5.
            sb.Append(",\"OpenRatio\":\"" + OpenRatio + "\"");
            sb.Append(",\"DropRatio\":\"" + DropRatio + "\"");
            sb.Append(",\"DropTodayRatio\":\"" + DropTodayRatio + "\"");
            sb.Append(",\"OpenFare\":\"" + OpenFare + "\"");
            sb.Append(",\"DropFare\":\"" + DropFare + "\"");
            sb.Append(",\"DropTodayFare\":\"" + DropTodayFare + "\"");
            sb.Append(",\"BalanceRatio\":\"" + BalanceRatio + "\"");
            sb.Append(",\"PerhandBalance\":\"" + PerhandBalance + "\"");
            sb.Append("}");
            // The result is rebuilt on each call and nothing is cached.
            return sb.ToString();
        }
    }
}

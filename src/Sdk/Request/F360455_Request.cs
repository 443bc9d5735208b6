/*
 * Carries the input for function 360455 in the same eighteen values that F360454_Request uses. A
 * caller sets the properties, then passes a packer to InitParams, which adds one field per value
 * with a wire name, a type code and a size. FunctionNo gives the number, and the generic argument
 * links the request to F360455_Response. ToString prints the values as JSON-shaped text. Nothing
 * validates or transforms a value between the setter and the packer.
 */
using System.Linq;
using System.Text;
using HSUF.Wpf.Core;
using HSUF.Wpf.Core.Sdk;
using HSUCF.Communication;
using CYVAZA.FutuTmplSet.Sdk.Response;

namespace CYVAZA.FutuTmplSet.Sdk.Request
{
    /// <summary>
    /// Implements IRequest with F360455_Response as the result type. Apart from that type argument
    /// and the FunctionNo value, every member repeats F360454_Request, so a change to one usually
    /// needs the same change in the other.
    /// </summary>
    public class F360455_Request : IRequest<F360455_Response>
    {
        /// <summary>
        /// 菜单功能号
        /// </summary>
		private   int  _MenuId;
        /// <summary>
        /// 分支机构代码
        /// </summary>
		private   int _BranchNo;
        /// <summary>
        /// 审核操作
        /// </summary>
		private   char _AuditAction;
        /// <summary>
        /// 期货公司代码
        /// </summary>
		private   string _ModelCode;
        /// <summary>
        /// 期货合同品种类别
        /// </summary>
		private   char _ModelType;
        /// <summary>
        /// 交易所类别
        /// </summary>
		private   string _ExchangeType;
        /// <summary>
        /// 委托买卖方向
        /// </summary>
		private   char _EntrustBs;
        /// <summary>
        /// 套保标志
        /// </summary>
		private   char _HedgeType;
        /// <summary>
        /// 期商交易品类
        /// </summary>
		private   string _FutucodeType;
        /// <summary>
        /// 期商交易品种
        /// </summary>
		private   string _FutuCode;
        /// <summary>
        /// 开仓调保证金系数
        /// </summary>
		private   double _OpenRatio;
        /// <summary>
        /// 持仓调整保证金系数
        /// </summary>
		private   double _DropRatio;
        /// <summary>
        /// 当日持仓调整保证金系数
        /// </summary>
		private   double _DropTodayRatio;
        /// <summary>
        /// 开仓调保证金金额
        /// </summary>
		private   double _OpenFare;
        /// <summary>
        /// 持仓调整保证金金额
        /// </summary>
		private   double _DropFare;
        /// <summary>
        /// 当日持仓调整保证金金额
        /// </summary>
		private   double _DropTodayFare;
        /// <summary>
        /// 平均价格调整百分比
        /// </summary>
		private   double _BalanceRatio;
        /// <summary>
        /// 平均价格调整金额
        /// </summary>
		private   double _PerhandBalance;


        /// <summary>
        /// The properties are bare pass-throughs to their fields with no validation. An unset int
        /// or double is 0, an unset char is '\0' and an unset string is null, and InitParams packs
        /// those values as they are.
        /// </summary>
        public int MenuId
        {
            get { return _MenuId; }
            set { this._MenuId = value; }
        }
        
        public int BranchNo
        {
            get { return _BranchNo; }
            set { this._BranchNo = value; }
        }
        
        public char AuditAction
        {
            get { return _AuditAction; }
            set { this._AuditAction = value; }
        }
        
        public string ModelCode
        {
            get { return _ModelCode; }
            set { this._ModelCode = value; }
        }
        
        public char ModelType
        {
            get { return _ModelType; }
            set { this._ModelType = value; }
        }
        
        public string ExchangeType
        {
            get { return _ExchangeType; }
            set { this._ExchangeType = value; }
        }
        
        public char EntrustBs
        {
            get { return _EntrustBs; }
            set { this._EntrustBs = value; }
        }
        
        public char HedgeType
        {
            get { return _HedgeType; }
            set { this._HedgeType = value; }
        }
        
        public string FutucodeType
        {
            get { return _FutucodeType; }
            set { this._FutucodeType = value; }
        }
        
        public string FutuCode
        {
            get { return _FutuCode; }
            set { this._FutuCode = value; }
        }
        
        public double OpenRatio
        {
            get { return _OpenRatio; }
            set { this._OpenRatio = value; }
        }
        
        public double DropRatio
        {
            get { return _DropRatio; }
            set { this._DropRatio = value; }
        }
        
        public double DropTodayRatio
        {
            get { return _DropTodayRatio; }
            set { this._DropTodayRatio = value; }
        }
        
        public double OpenFare
        {
            get { return _OpenFare; }
            set { this._OpenFare = value; }
        }
        
        public double DropFare
        {
            get { return _DropFare; }
            set { this._DropFare = value; }
        }
        
        public double DropTodayFare
        {
            get { return _DropTodayFare; }
            set { this._DropTodayFare = value; }
        }
        
        public double BalanceRatio
        {
            get { return _BalanceRatio; }
            set { this._BalanceRatio = value; }
        }
        
        public double PerhandBalance
        {
            get { return _PerhandBalance; }
            set { this._PerhandBalance = value; }
        }
        /// <summary>
        /// Read-only constant 360455, so this request class is bound to that single function
        /// number.
        /// </summary>
        public int FunctionNo
        {
            get { return 360455; }
        }

		/// <summary>
		/// Adds the fields in the order written here. The two integers pass size 10 with scale 0,
		/// and the doubles pass size and scale pairs: 9 and 8 for the three ratios, 19 and 2 for
		/// the four amounts, and 14 and 13 for balance_ratio. Char fields pass size 1, and the four
		/// string fields pass sizes 6, 4, 4 and 30.
		/// </summary>
		public  void InitParams(IT2Packer packer)
		{
			packer.AddField("menu_id", 'I', 10, 0, MenuId);
			packer.AddField("branch_no", 'I', 10, 0, BranchNo);

			// char audit_action
			packer.AddField("audit_action", 'C', 1, AuditAction);

			// string model_code
			packer.AddField("model_code", 'S', 6, ModelCode);

			// char model_type
			packer.AddField("model_type", 'C', 1, ModelType);

			// string exchange_type
			packer.AddField("exchange_type", 'S', 4, ExchangeType);

			// char entrust_bs
			packer.AddField("entrust_bs", 'C', 1, EntrustBs);

			// char hedge_type
			packer.AddField("hedge_type", 'C', 1, HedgeType);

			// string futucode_type
			packer.AddField("futucode_type", 'S', 4, FutucodeType);

			// string futu_code
			packer.AddField("futu_code", 'S', 30, FutuCode);

			// float open_ratio
			packer.AddField("open_ratio", 'D', 9, 8, OpenRatio);

			// float drop_ratio
			packer.AddField("drop_ratio", 'D', 9, 8, DropRatio);

			// float drop_today_ratio
			packer.AddField("drop_today_ratio", 'D', 9, 8, DropTodayRatio);

			// float open_fare
			packer.AddField("open_fare", 'D', 19, 2, OpenFare);

			// float drop_fare
			packer.AddField("drop_fare", 'D', 19, 2, DropFare);

			// float drop_today_fare
			packer.AddField("drop_today_fare", 'D', 19, 2, DropTodayFare);

			// float balance_ratio
			packer.AddField("balance_ratio", 'D', 14, 13, BalanceRatio);

			// float perhand_balance
			packer.AddField("perhand_balance", 'D', 19, 2, PerhandBalance);
		}

		/// <summary>
		/// Concatenates each property into a quoted key and value pair, so numbers are quoted like
		/// strings and a null string becomes an empty value. For example, MenuId 7 gives
		/// "MenuId":"7" as the first pair after the opening brace.
		/// </summary>
		public override string ToString()
		{
			var builder = new StringBuilder();
			builder.Append("{");
			// Only this first pair omits the leading comma; the rest prepend one, which keeps the
			// output free of a trailing comma before the final brace.
			builder.Append("\"MenuId\":\"" + MenuId + "\"");
			builder.Append(",\"BranchNo\":\"" + BranchNo + "\"");
			// A char left at its default appends a '\0' character into the text rather than
			// nothing.
			builder.Append(",\"AuditAction\":\"" + AuditAction + "\"");
			builder.Append(",\"ModelCode\":\"" + ModelCode + "\"");
			builder.Append(",\"ModelType\":\"" + ModelType + "\"");
			builder.Append(",\"ExchangeType\":\"" + ExchangeType + "\"");
			builder.Append(",\"EntrustBs\":\"" + EntrustBs + "\"");
			builder.Append(",\"HedgeType\":\"" + HedgeType + "\"");
			builder.Append(",\"FutucodeType\":\"" + FutucodeType + "\"");
			builder.Append(",\"FutuCode\":\"" + FutuCode + "\"");
			// Double values format with the current culture through their default ToString, so the
			// decimal separator can be a comma, as in 0,25 for 0.25.
			builder.Append(",\"OpenRatio\":\"" + OpenRatio + "\"");
			builder.Append(",\"DropRatio\":\"" + DropRatio + "\"");
			builder.Append(",\"DropTodayRatio\":\"" + DropTodayRatio + "\"");
			builder.Append(",\"OpenFare\":\"" + OpenFare + "\"");
			builder.Append(",\"DropFare\":\"" + DropFare + "\"");
			builder.Append(",\"DropTodayFare\":\"" + DropTodayFare + "\"");
			builder.Append(",\"BalanceRatio\":\"" + BalanceRatio + "\"");
			builder.Append(",\"PerhandBalance\":\"" + PerhandBalance + "\"");
			builder.Append("}");
			return builder.ToString();
		}
    }
}

/*
 * Holds one row of template-setting data for a WPF view: each property keeps a backing field, and
 * every setter calls the base class's RaisePropertyChanged so bound controls refresh. Two string
 * properties, FutuCode and FutucodeType, turn a stored "!" into the text "全部" when read. All other
 * properties return exactly what was stored.
 */
using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    /// <summary>
    /// 1.43	模板设置查询请求
    /// </summary>
    public class F360412_Info:ObservableObject
    {
        
        private string futu_code;
        /// <summary>
        /// 期货代码,size=30
        /// </summary>	
        public string FutuCode 
        {
            // Only an exact "!" is replaced; null, empty or any other value is returned unchanged.
            // The setter stores input as given, so a binding that writes the displayed "全部" back
            // stores that text rather than "!".
            get 
            {
                if (futu_code=="!")
	            {
                    return "全部";
	            }
                else
	            {
		             return futu_code;
	            }
            }
            // The notification is raised on every assignment, even when the new value equals the
            // old one.
            set { futu_code = value; RaisePropertyChanged(() => FutuCode); }
        }
        private string exchange_type;
        /// <summary>
        /// 交易所代码,size=4
        /// </summary>	
        public string ExchangeType 
        {
            get { return exchange_type; }
            set { exchange_type = value; RaisePropertyChanged(() => ExchangeType); }
        }
        private string money_type;
        /// <summary>
        /// 币种代码,size=3
        /// </summary>	
        public string MoneyType 
        {
            get { return money_type; }
            set { money_type = value; RaisePropertyChanged(() => MoneyType); }
        }
        /// <summary>
        /// Like the other char fields, this one holds '\0' until assigned; the summary lists its
        /// codes, such as '0' for 手.
        /// </summary>
        private char futu_report_unit;
        /// <summary>
        /// 报价单位{0|手;1|月;2|个},size=1
        /// </summary>	
        public char FutuReportUnit 
        {
            get { return futu_report_unit; }
            set { futu_report_unit = value; RaisePropertyChanged(() => FutuReportUnit); }
        }
        private char price_unit;
        /// <summary>
        /// 价格单位{0|元;1|百元;2|千元;3|万元;4|十万元;5|百万元;6|千万元;7|亿元},size=1
        /// </summary>	
        public char PriceUnit 
        {
            get { return price_unit; }
            set { price_unit = value; RaisePropertyChanged(() => PriceUnit); }
        }
        private char prefer_flag;
        /// <summary>
        /// 优先标志{0|主力合约;1|指数合约},size=1
        /// </summary>	
        public char PreferFlag 
        {
            get { return prefer_flag; }
            set { prefer_flag = value; RaisePropertyChanged(() => PreferFlag); }
        }
        private char stop_flag;
        /// <summary>
        /// 停止交易标志{0|正常;1|停止交易},size=1
        /// </summary>	
        public char StopFlag 
        {
            get { return stop_flag; }
            set { stop_flag = value; RaisePropertyChanged(() => StopFlag); }
        }
        /// <summary>
        /// Defaults to 0 until assigned, and the summary's size of 12 is not enforced here.
        /// </summary>
        private int amount_per_hand;
        /// <summary>
        /// 每手交易数量,size=12
        /// </summary>	
        public int AmountPerHand 
        {
            get { return amount_per_hand; }
            set { amount_per_hand = value; RaisePropertyChanged(() => AmountPerHand); }
        }
        private string futucode_type;
        /// <summary>
        /// 期货业务类型,size=4
        /// </summary>	
        public string FutucodeType 
        {
            // Same "!" mapping as FutuCode: "!" reads as "全部", and anything else, including null,
            // passes through.
            get 
            {
                if(futucode_type=="!")
	            {
		            return "全部";
	            }
                else
	            {
                    return futucode_type;
	            }
            }
            set { futucode_type = value; RaisePropertyChanged(() => FutucodeType); }
        }
    }
}

/*
 * Holds one template detail row, with every property of F360457_Info and F360461_Info plus a
 * Number. Setters store the raw value and raise a notification named by a lambda, with no
 * comparison or validation. Only FutuCode changes on read: a stored "!" is shown as 全部 (all), so
 * the getter and the field can differ.
 */
using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    public class TmplDetail_Info : ObservableObject
    {
        /// <summary>
        /// Number is an int with no range check; it reads 0 until set.
        /// </summary>
        private int number;
        private string model_code;
        private char model_type;
        private string exchange_type;
        private char entrust_bs;
        private char hedge_type;
        private string futucode_type;
        private string futu_code;
        private double open_ratio;
        private double drop_ratio;
        private double drop_today_ratio;
        private double open_fare;
        private double open_margin;
        private double drop_fare;
        private double drop_today_fare;
        private double balance_ratio;
        private double perhand_balance;

        public int Number
        {
            get { return number; }
            set { number = value; RaisePropertyChanged(() => Number); }
        }

        public string ModelCode
        {
            get { return model_code; }
            set { model_code = value; RaisePropertyChanged(() => ModelCode); }
        }

        public char ModelType
        {
            get { return model_type; }
            set { model_type = value; RaisePropertyChanged(() => ModelType); }
        }

        public string ExchangeType
        {
            get { return exchange_type; }
            set { exchange_type = value; RaisePropertyChanged(() => ExchangeType); }
        }

        public char EntrustBs
        {
            get { return entrust_bs; }
            set { entrust_bs = value; RaisePropertyChanged(() => EntrustBs); }
        }

        public char HedgeType
        {
            get { return hedge_type; }
            set { hedge_type = value; RaisePropertyChanged(() => HedgeType); }
        }

        public string FutucodeType
        {
            get { return futucode_type; }
            set { futucode_type = value; RaisePropertyChanged(() => FutucodeType); }
        }

        public string FutuCode
        {
            // Only an exact "!" is mapped; null, empty or any other code comes back as stored, so
            // a null field reads null. Example: after FutuCode = "!", the getter yields 全部 while
            // futu_code still holds "!", so reading FutuCode and writing it back stores 全部 rather
            // than "!".
            get { return (futu_code == "!" ? "全部" : futu_code); }
            // The setter does no mapping, so assigning 全部 stores that text itself and later reads
            // return it unchanged.
            set { futu_code = value; RaisePropertyChanged(() => FutuCode); }
        }

        public double OpenRatio
        {
            get { return open_ratio; }
            set { open_ratio = value; RaisePropertyChanged(() => OpenRatio); }
        }

        public double DropRatio
        {
            get { return drop_ratio; }
            set { drop_ratio = value; RaisePropertyChanged(() => DropRatio); }
        }

        public double DropTodayRatio
        {
            get { return drop_today_ratio; }
            set { drop_today_ratio = value; RaisePropertyChanged(() => DropTodayRatio); }
        }

        public double OpenFare
        {
            get { return open_fare; }
            set { open_fare = value; RaisePropertyChanged(() => OpenFare); }
        }

        /// <summary>
        /// OpenMargin corresponds to F360461_Info's extra value, while the drop, fare and balance
        /// properties match those of F360457_Info.
        /// </summary>
        public double OpenMargin
        {
            get { return open_margin; }
            set { open_margin = value; RaisePropertyChanged(() => OpenMargin); }
        }

        public double DropFare
        {
            get { return drop_fare; }
            set { drop_fare = value; RaisePropertyChanged(() => DropFare); }
        }

        public double DropTodayFare
        {
            get { return drop_today_fare; }
            set { drop_today_fare = value; RaisePropertyChanged(() => DropTodayFare); }
        }

        public double BalanceRatio
        {
            get { return balance_ratio; }
            set { balance_ratio = value; RaisePropertyChanged(() => BalanceRatio); }
        }

        public double PerhandBalance
        {
            get { return perhand_balance; }
            set { perhand_balance = value; RaisePropertyChanged(() => PerhandBalance); }
        }
        
    }
}

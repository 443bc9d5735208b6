/*
 * Holds nine bindable template values: the same code, flag and open-ratio properties as
 * F360457_Info plus OpenMargin, but none of its drop, fare or balance values. Each setter writes
 * its field and then raises a change notification named by a lambda, with no value comparison or
 * validation, so repeated or null assignments still notify.
 */
using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    public class F360461_Info : ObservableObject
    {
        private string model_code;
        private char model_type;
        private string exchange_type;
        private char entrust_bs;
        private char hedge_type;
        private string futucode_type;
        private string futu_code;
        private double open_ratio;
        /// <summary>
        /// OpenMargin is the one field here not present in F360457_Info; it reads 0 until assigned.
        /// </summary>
        private double open_margin;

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
            get { return futu_code; }
            // FutuCode here returns the stored string unchanged, unlike TmplDetail_Info, which
            // shows a stored "!" as 全部.
            set { futu_code = value; RaisePropertyChanged(() => FutuCode); }
        }

        public double OpenRatio
        {
            get { return open_ratio; }
            set { open_ratio = value; RaisePropertyChanged(() => OpenRatio); }
        }

        public double OpenMargin
        {
            get { return open_margin; }
            set { open_margin = value; RaisePropertyChanged(() => OpenMargin); }
        }
        
    }
}

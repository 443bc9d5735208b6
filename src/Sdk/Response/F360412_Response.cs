/*
 * Builds F360412_Info records from unpacked reply fields and collects them in an observable list
 * that starts empty in the constructor. Each call to Parser(IT2UnPacker) reads one set of named
 * fields into a new item and appends it, so calling it once per record yields one list entry per
 * record. Parser(object) appends an item the caller has already built.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;
using System.Collections.ObjectModel;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360412_Response : IResponse
    {
        public F360412_Response()
        {
            F360412_InfoList = new ObservableCollection<F360412_Info>();
        }

        private ObservableCollection<F360412_Info> f360412_InfoList;
        public ObservableCollection<F360412_Info> F360412_InfoList
        {
            get { return f360412_InfoList; }
            set { f360412_InfoList = value; }
        }

        #region IResponse 成员

        /// <summary>
        /// Nothing is cleared here, so items from earlier calls stay in the list until the property
        /// is reassigned.
        /// </summary>
        public void Parser(IT2UnPacker unpacker)
        {
            F360412_Info m_F360412_Info = new F360412_Info();
            m_F360412_Info.FutuCode = unpacker.GetStr("futu_code");
            m_F360412_Info.ExchangeType = unpacker.GetStr("exchange_type");
            m_F360412_Info.MoneyType = unpacker.GetStr("money_type");
            m_F360412_Info.FutuReportUnit = unpacker.GetChar("futu_report_unit");
            m_F360412_Info.PriceUnit = unpacker.GetChar("price_unit");
            m_F360412_Info.PreferFlag = unpacker.GetChar("prefer_flag");
            m_F360412_Info.StopFlag = unpacker.GetChar("stop_flag");
            m_F360412_Info.AmountPerHand = unpacker.GetInt("amount_per_hand");
            m_F360412_Info.FutucodeType = unpacker.GetStr("futucode_type");
            F360412_InfoList.Add(m_F360412_Info);
        }

        public void Parser(object info)
        {
            // The cast throws InvalidCastException for any other type, while a null info is added
            // as a null entry.
            F360412_InfoList.Add((F360412_Info)info);
        }

        #endregion
    }
}

/*
 * Collects template detail rows as TmplDetail_Info items, not as an F360461-named type, in an
 * observable list that starts empty. Each Parser(IT2UnPacker) call reads one row's string, char
 * and double fields into a new item and appends it. Parser(object) appends a prebuilt item
 * instead.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;
using System.Collections.ObjectModel;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360461_Response : IResponse
    {
        public F360461_Response()
        {
            TmplDetail_InfoList = new ObservableCollection<TmplDetail_Info>();
        }

        private ObservableCollection<TmplDetail_Info> tmplDetail_InfoList;
        public ObservableCollection<TmplDetail_Info> TmplDetail_InfoList
        {
            get { return tmplDetail_InfoList; }
            set { tmplDetail_InfoList = value; }
        }

        #region IResponse 成员

        /// <summary>
        /// One call handles one row, so a reply with N rows needs N calls to give N list entries;
        /// the list is never cleared here.
        /// </summary>
        public void Parser(IT2UnPacker unpacker)
        {
            TmplDetail_Info m_TmplDetail_Info = new TmplDetail_Info();
            m_TmplDetail_Info.ModelCode = unpacker.GetStr("model_code");
            m_TmplDetail_Info.ModelType = unpacker.GetChar("model_type");
            m_TmplDetail_Info.ExchangeType = unpacker.GetStr("exchange_type");
            m_TmplDetail_Info.EntrustBs = unpacker.GetChar("entrust_bs");
            m_TmplDetail_Info.HedgeType = unpacker.GetChar("hedge_type");
            m_TmplDetail_Info.FutucodeType = unpacker.GetStr("futucode_type");
            m_TmplDetail_Info.FutuCode = unpacker.GetStr("futu_code");
            // The two ratio and margin values are the only doubles, read through the two-argument
            // GetDouble overload with 0 passed as its second argument.
            m_TmplDetail_Info.OpenRatio = unpacker.GetDouble("open_ratio", 0);
            m_TmplDetail_Info.OpenMargin = unpacker.GetDouble("open_margin", 0);
            TmplDetail_InfoList.Add(m_TmplDetail_Info);
        }

        public void Parser(object info)
        {
            // The cast throws for any other type; a null info is added as a null entry.
            TmplDetail_InfoList.Add((TmplDetail_Info)info);
        }

        #endregion
    }
}

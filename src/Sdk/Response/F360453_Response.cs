/*
 * Builds F360453_Info items from three unpacked fields (model_code, model_name, model_type) and
 * gathers them in an observable list that starts empty in the constructor. Each
 * Parser(IT2UnPacker) call appends one new item, and Parser(object) appends a prebuilt one.
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;
using System.Collections.ObjectModel;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360453_Response : IResponse
    {
        public F360453_Response()
        {
            F360453_InfoList = new ObservableCollection<F360453_Info>();
        }

        private ObservableCollection<F360453_Info> f360453_InfoList;
        public ObservableCollection<F360453_Info> F360453_InfoList
        {
            get { return f360453_InfoList; }
            set { f360453_InfoList = value; }
        }

        #region IResponse 成员

        /// <summary>
        /// Appends without clearing, so calling this twice for the same record adds two entries.
        /// </summary>
        public void Parser(IT2UnPacker unpacker)
        {
            F360453_Info m_F360453_Info = new F360453_Info();
            m_F360453_Info.ModelCode = unpacker.GetStr("model_code");
            m_F360453_Info.ModelName = unpacker.GetStr("model_name");
            m_F360453_Info.ModelType = unpacker.GetChar("model_type");
            F360453_InfoList.Add(m_F360453_Info);
        }

        public void Parser(object info)
        {
            // The cast throws for any other type; a null info is added as a null entry.
            F360453_InfoList.Add((F360453_Info)info);
        }

        #endregion
    }
}

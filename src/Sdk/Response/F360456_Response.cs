/*
 * Holds a single F360456_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360456_Response : IResponse
    {
        public F360456_Response()
        {
            F360456_Info = new F360456_Info();
        }

        private F360456_Info f360456_Info;
        public F360456_Info F360456_Info
        {
            get { return f360456_Info; }
            set { f360456_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360456_Info = (F360456_Info)info;
        }

        #endregion
    }
}

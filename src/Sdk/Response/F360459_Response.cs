/*
 * Holds a single F360459_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360459_Response : IResponse
    {
        public F360459_Response()
        {
            F360459_Info = new F360459_Info();
        }

        private F360459_Info f360459_Info;
        public F360459_Info F360459_Info
        {
            get { return f360459_Info; }
            set { f360459_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360459_Info = (F360459_Info)info;
        }

        #endregion
    }
}

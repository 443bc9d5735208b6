/*
 * Holds a single F360458_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360458_Response : IResponse
    {
        public F360458_Response()
        {
            F360458_Info = new F360458_Info();
        }

        private F360458_Info f360458_Info;
        public F360458_Info F360458_Info
        {
            get { return f360458_Info; }
            set { f360458_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360458_Info = (F360458_Info)info;
        }

        #endregion
    }
}

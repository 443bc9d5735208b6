/*
 * Holds a single F360460_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360460_Response : IResponse
    {
        public F360460_Response()
        {
            F360460_Info = new F360460_Info();
        }

        private F360460_Info f360460_Info;
        public F360460_Info F360460_Info
        {
            get { return f360460_Info; }
            set { f360460_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360460_Info = (F360460_Info)info;
        }

        #endregion
    }
}

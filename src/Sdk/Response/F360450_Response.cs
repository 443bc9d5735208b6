/*
 * Holds a single F360450_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360450_Response : IResponse
    {
        public F360450_Response()
        {
            F360450_Info = new F360450_Info();
        }

        private F360450_Info f360450_Info;
        public F360450_Info F360450_Info
        {
            get { return f360450_Info; }
            set { f360450_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360450_Info = (F360450_Info)info;
        }

        #endregion
    }
}

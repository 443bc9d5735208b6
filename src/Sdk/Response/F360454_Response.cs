/*
 * Holds a single F360454_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360454_Response : IResponse
    {
        public F360454_Response()
        {
            F360454_Info = new F360454_Info();
        }

        private F360454_Info f360454_Info;
        public F360454_Info F360454_Info
        {
            get { return f360454_Info; }
            set { f360454_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360454_Info = (F360454_Info)info;
        }

        #endregion
    }
}

/*
 * Holds a single F360451_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360451_Response : IResponse
    {
        public F360451_Response()
        {
            F360451_Info = new F360451_Info();
        }

        private F360451_Info f360451_Info;
        public F360451_Info F360451_Info
        {
            get { return f360451_Info; }
            set { f360451_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360451_Info = (F360451_Info)info;
        }

        #endregion
    }
}

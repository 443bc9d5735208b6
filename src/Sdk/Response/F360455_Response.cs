/*
 * Holds a single F360455_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360455_Response : IResponse
    {
        public F360455_Response()
        {
            F360455_Info = new F360455_Info();
        }

        private F360455_Info f360455_Info;
        public F360455_Info F360455_Info
        {
            get { return f360455_Info; }
            set { f360455_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360455_Info = (F360455_Info)info;
        }

        #endregion
    }
}

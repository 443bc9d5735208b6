/*
 * Holds a single F360452_Info, created empty so the property starts non-null. Parser(IT2UnPacker)
 * reads nothing, so the value only changes through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360452_Response : IResponse
    {
        public F360452_Response()
        {
            F360452_Info = new F360452_Info();
        }

        private F360452_Info f360452_Info;
        public F360452_Info F360452_Info
        {
            get { return f360452_Info; }
            set { f360452_Info = value; }
        }

        #region IResponse 成员

        public void Parser(IT2UnPacker unpacker)
        {
            
        }

        public void Parser(object info)
        {
            // Replaces the held instance; the cast throws for any other type.
            F360452_Info = (F360452_Info)info;
        }

        #endregion
    }
}

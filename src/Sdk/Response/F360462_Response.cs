/*
 * Holds a single F360462_Info, created empty in the constructor, that either gets its model code
 * filled from the unpacker or is swapped wholesale through Parser(object).
 */
using HSUCF.Communication;
using HSUF.Wpf.Core.Sdk;
using CYVAZA.FutuTmplSet.Sdk.Model;

namespace CYVAZA.FutuTmplSet.Sdk.Response
{
    public class F360462_Response : IResponse
    {
        public F360462_Response()
        {
            F360462_Info = new F360462_Info();
        }

        private F360462_Info f360462_Info;
        public F360462_Info F360462_Info
        {
            get { return f360462_Info; }
            set { f360462_Info = value; }
        }

        #region IResponse 成员

        /// <summary>
        /// Writes into the existing instance instead of creating one, so it throws
        /// NullReferenceException if the property was set to null beforehand.
        /// </summary>
        public void Parser(IT2UnPacker unpacker)
        {
            F360462_Info.ModelCode = unpacker.GetStr("model_code");
        }

        public void Parser(object info)
        {
            // Replaces the held instance; a later Parser(IT2UnPacker) call then writes into this
            // new object.
            F360462_Info = (F360462_Info)info;
        }

        #endregion
    }
}

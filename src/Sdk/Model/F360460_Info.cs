/*
 * Declares an observable model type that adds nothing to ObservableObject.
 */
using HSUCF.WPF.Core;

namespace CYVAZA.FutuTmplSet.Sdk.Model
{
    public class F360460_Info : ObservableObject
    {
    }
}

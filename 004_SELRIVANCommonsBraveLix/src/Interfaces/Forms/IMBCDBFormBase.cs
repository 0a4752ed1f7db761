/*
 * Extends IBraveLix with opening a form from SELRIVANFormControlParams, returning a bool.
 */
using SELRIVAN.Commons.BraveLix.Commons;

namespace SELRIVAN.Commons.BraveLix.Interfaces.Forms
{
    public interface IMBCDBFormBase:IBraveLix
    {
        bool OpenForm(SELRIVANFormControlParams formParams);
    }
}

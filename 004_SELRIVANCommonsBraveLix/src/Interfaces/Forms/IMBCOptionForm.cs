/*
 * Contract for an option form set up from a sender, with a settable parent Form.
 */
using System.Windows.Forms;


namespace SELRIVAN.Commons.BraveLix.Interfaces.Forms
{
    public interface IMBCOptionForm
    {
        void InitOption(object sender);
        Form MyParentForm { get; set; }
    }
}

/*
 * Subclass of the DevExpress WizardControl whose only constructor calls the base one, so it
 * behaves like the base control.
 */
using DevExpress.XtraWizard;

namespace SELRIVAN.Commons.BrilaNor.Windows.Wizard
{
    /// <summary>
    /// Summary description for SELRIVANWizardControl.
    /// </summary>
    public class SELRIVANWizardControl : DevExpress.XtraWizard.WizardControl
    {
        public SELRIVANWizardControl()
            : base()
        { 
        }        
    }
}

/*
 * Declares a settings dialog that takes codes in a hashtable, is shown modally, and returns codes.
 */
using System.Windows.Forms;
using System.Collections;

namespace SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.RemoteDesktop {
	public interface IRemoteDesktopSettingForm {
		bool OpenForm(Hashtable codes);
		DialogResult ShowDialog();
		Hashtable ReturnCodes{get;}
	}
}

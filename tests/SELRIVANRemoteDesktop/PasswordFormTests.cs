/*
 * Drives PasswordForm directly in the test domain in its two modes. Given a stored encrypted
 * password, it accepts only that password and returns it encrypted under PASSWORD_KEY. Given none,
 * it requires the new password typed identically twice.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.PelveNor.Common;
using SELRIVAN.Commons.ElreVel.Commons;
using Xunit;

namespace SELRIVANRemoteDesktop.Tests.SELRIVANRemoteDesktop
{
    public class PasswordFormTests
    {
        [Fact]
        public void OkPassesOnlyWithTheStoredPasswordAndANewOneMustBeTypedTwice()
        {
            using (PasswordForm form = new PasswordForm())
            {
                Assert.True(form.OpenForm(new Hashtable { { "Password", SELRIVANCommon.GetAESEncryptedString(RemoteDesktopCommon.PASSWORD_KEY, "s3cret") } }));
                form.Show();
                form.Controls["dataPassword"].Text = "wrong";
                Assert.Throws<Exception>(() => form.IsValid(false));

                form.Controls["dataPassword"].Text = "s3cret";
                ((Button)form.Controls["buttonOK"]).PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // ReturnCodes holds the entered password as the byte[] from GetAESEncryptedString,
                // so decrypting it gives s3cret back.
                Assert.Equal("s3cret", SELRIVANCommon.GetAESDecryptedString(RemoteDesktopCommon.PASSWORD_KEY, (byte[])form.ReturnCodes["Password"]));
            }

            using (PasswordForm form = new PasswordForm())
            {
                Assert.True(form.OpenForm(new Hashtable()));
                form.Controls["dataPassword"].Text = "new-pw";
                // new-pv differs from new-pw by one letter, which is enough for IsValid to refuse.
                form.Controls["dataPassword2"].Text = "new-pv";
                Assert.Throws<Exception>(() => form.IsValid(false));

                form.Controls["dataPassword2"].Text = "new-pw";
                Assert.True(form.IsValid(false));
            }
        }
    }
}

/*
 * Starts the Windows Forms application. It builds the main form by name through
 * SELRIVANCommon.CreateInstance, then opens it in edit mode with a hashtable that carries the
 * sub-menu form name. The message loop runs only when OpenForm returns true. Exceptions are logged
 * rather than rethrown.
 */
using System;
using System.Windows.Forms;

using SELRIVAN.Commons.ElreVel.Commons;
using SELRIVAN.Commons.BraveLix.Commons;
using SELRIVAN.Applications.SELRIVANRemoteDesktop.IxneNo.Commons;

namespace IxneNo
{
    static class Program
    {
        /// <summary>
        /// 当前应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Covers creation, the MainForm cast and Application.Run, so any exception there,
            // including an invalid cast, goes to the error log and Main returns normally.
            try
            {
                // 启用XP风格
                Application.EnableVisualStyles();
                // 设置控件are with default XP look.
                Application.SetCompatibleTextRenderingDefault(false);

                // 获取启动窗体
                MainForm frmMain = (MainForm)SELRIVANCommon.CreateInstance("MainForm");
                // 窗体控制参数，加载子菜单
                SELRIVANFormControlParams frmMainParams = new SELRIVANFormControlParams(SELRIVANCommon.FormModeEnum.Edit, new System.Collections.Hashtable { { "MainMenuForm", "MainMenuForm" } });
                // 打开主菜单
                if (frmMain.OpenForm(frmMainParams))
                {
                    // 应用窗体
                    Application.Run(frmMain);
                }
                else
                {
                    // Reached when OpenForm returns false; no message loop has started, so Main
                    // returns without showing the form.
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // 异常日志
                SELRIVANCommon.LogWriteErrorMessage(null, ex);
            }
        }
    }
}

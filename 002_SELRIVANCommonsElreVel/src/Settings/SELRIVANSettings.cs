using System;
using System.Collections;
using System.Reflection;

namespace SELRIVAN.Commons.ElreVel.Settings
{
    /// <summary>
    /// アプリケーション設定の基本クラス。アプリケーションはこれを継承したクラスを
    /// "SELRIVANSettings" の名前で登録し、必要な値をオーバーライドする。
    /// </summary>
    public class SELRIVANSettings
    {
        /// <summary>
        /// アプリケーション名（既定は起動アセンブリのタイトル、無ければ製品名）
        /// </summary>
        public virtual string ApplicationName
        {
            get
            {
                Assembly assembly = GetApplicationAssembly();
                AssemblyTitleAttribute title = (AssemblyTitleAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyTitleAttribute));
                if (title != null && !String.IsNullOrEmpty(title.Title))
                {
                    return title.Title;
                }
                AssemblyProductAttribute product = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
                return (product != null) ? product.Product : ApplicationShortName;
            }
        }

        /// <summary>
        /// アプリケーション略称（既定は起動アセンブリ名）。ログ名に使う。
        /// </summary>
        public virtual string ApplicationShortName
        {
            get { return GetApplicationAssembly().GetName().Name; }
        }

        /// <summary>
        /// メール送信時のエンコーディング名（既定は Properties.Settings の MailEncoding）
        /// </summary>
        public virtual string MailEncoding
        {
            get { return Commons.SELRIVANCommon.Settings.MailEncoding; }
        }

        /// <summary>
        /// 権限チェック（既定はすべて許可）
        /// </summary>
        /// <param name="className">クラス名</param>
        /// <param name="permissionName">権限名</param>
        /// <param name="codes">引数</param>
        /// <returns>許可(true) | 不許可(false)</returns>
        public virtual bool HasPermission(string className, string permissionName, Hashtable codes)
        {
            return true;
        }

        /// <summary>
        /// 起動アセンブリ（取得できない時は ElreVel）
        /// </summary>
        protected static Assembly GetApplicationAssembly()
        {
            Assembly assembly = Assembly.GetEntryAssembly();
            return (assembly != null) ? assembly : typeof(SELRIVANSettings).Assembly;
        }
    }
}

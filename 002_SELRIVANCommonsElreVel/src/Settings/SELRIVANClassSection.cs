using System;
using System.Configuration;

namespace SELRIVAN.Commons.ElreVel.Settings
{
    // CreateInstance のクラス登録セクション。アプリケーション構成ファイルに次の形で書く:
    //
    //   <configSections>
    //     <section name="SELRIVANClasses" type="SELRIVAN.Commons.ElreVel.Settings.SELRIVANClassSection, SELRIVAN.Commons.ElreVel" />
    //   </configSections>
    //   <SELRIVANClasses>
    //     <add name="SELRIVANSettings" type="名前空間.クラス名" assembly="アセンブリ名" />
    //   </SELRIVANClasses>
    //
    // name は CreateInstance に渡す名前、type は名前空間付きの型名、assembly はアセンブリの
    // 簡易名（省略すると ElreVel と mscorlib から探す）。CreateInstance(Assembly, name, ...) では
    // assembly を使わず、渡されたアセンブリから type を生成する。
    public class SELRIVANClassSection : ConfigurationSection
    {
        public const string SECTION_NAME = "SELRIVANClasses";

        /// <summary>
        /// 登録クラスの一覧
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public SELRIVANClassCollection Classes
        {
            get { return (SELRIVANClassCollection)base[""]; }
        }
    }
}

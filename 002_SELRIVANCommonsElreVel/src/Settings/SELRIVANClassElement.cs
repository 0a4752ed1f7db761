using System;
using System.Configuration;

namespace SELRIVAN.Commons.ElreVel.Settings
{
    /// <summary>
    /// CreateInstance で生成するクラスの登録（名前 → 型名とアセンブリ名）
    /// </summary>
    public class SELRIVANClassElement : ConfigurationElement
    {
        public SELRIVANClassElement()
        {
        }

        public SELRIVANClassElement(string elementName)
        {
            Name = elementName;
        }

        /// <summary>
        /// 登録名（CreateInstance に渡す名前）
        /// </summary>
        [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)this["name"]; }
            set { this["name"] = value; }
        }

        /// <summary>
        /// 名前空間付きの型名
        /// </summary>
        [ConfigurationProperty("type", IsRequired = true)]
        public string TypeName
        {
            get { return (string)this["type"]; }
            set { this["type"] = value; }
        }

        /// <summary>
        /// アセンブリ名（省略時は ElreVel と mscorlib から型を探す）
        /// </summary>
        [ConfigurationProperty("assembly", DefaultValue = "")]
        public string AssemblyName
        {
            get { return (string)this["assembly"]; }
            set { this["assembly"] = value; }
        }
    }
}

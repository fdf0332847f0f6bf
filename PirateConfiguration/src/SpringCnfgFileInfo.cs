/*
 * Configuration entry naming a Spring configuration file, with a required name that acts as the
 * collection key and a required file path. Both can be set through the constructor or the
 * properties.
 */
using System.Configuration;

namespace Pirate.Configuration
{
    public class SpringCnfgFileInfo : CustomizableConfigurationElement
    {
        public SpringCnfgFileInfo() { }

        public SpringCnfgFileInfo(string springCnfgName, string springCnfgFilePath)
        {
            this.SpringCnfgName = springCnfgName;
            this.SpringCnfgFilePath = springCnfgFilePath;
        }
        /// <summary>
        /// Key maps onto springCnfgName, so GenericConfigurationCollection indexes, looks up and
        /// removes these entries by that name.
        /// </summary>
        public override string Key
        {
            get { return this.SpringCnfgName; }
            set { this.SpringCnfgName = value; }
        }
        [ConfigurationProperty("springCnfgName", IsRequired = true, IsKey = true)]
        public string SpringCnfgName
        {
            get { return (string)this["springCnfgName"]; }
            set { this["springCnfgName"] = value; }
        }
        [ConfigurationProperty("springCnfgFilePath", IsRequired = true)]
        public string SpringCnfgFilePath
        {
            get { return (string)this["springCnfgFilePath"]; }
            set { this["springCnfgFilePath"] = value; }
        }
    }
}

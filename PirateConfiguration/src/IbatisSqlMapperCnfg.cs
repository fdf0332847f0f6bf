/*
 * Configuration entry that pairs a required database name, which serves as the collection key,
 * with a required path to an iBATIS configuration file.
 */
using System.Configuration;

namespace Pirate.Configuration
{
    public class IbatisSqlMapperCnfg: CustomizableConfigurationElement
    {
        public IbatisSqlMapperCnfg(){}

        public IbatisSqlMapperCnfg(string dbName, string mapperFilePath)
        {
            DatabaseName = dbName;
            IbatisCnfgFilePath = mapperFilePath;
        }
        /// <summary>
        /// Key reads and writes databaseName, so lookup by key and Remove(item) in the collection
        /// both go through the database name.
        /// </summary>
        public override string Key
        {
            get { return DatabaseName; }
            set { DatabaseName = value; }
        }
        [ConfigurationProperty("databaseName", IsRequired = true, IsKey = true)]
        public string DatabaseName
        {
            get { return (string)this["databaseName"]; }
            set { this["databaseName"] = value; }
        }
        [ConfigurationProperty("ibatisCnfgFilePath", IsRequired = true)]
        public string IbatisCnfgFilePath
        {
            get { return (string)this["ibatisCnfgFilePath"]; }
            set { this["ibatisCnfgFilePath"] = value; }
        }
    }
}

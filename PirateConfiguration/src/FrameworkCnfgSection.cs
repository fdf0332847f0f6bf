/*
 * Configuration section with two keyed lists, each read from its own child element whose entries
 * use add, clear and remove tags. One maps database names to iBATIS configuration file paths, and
 * the other maps names to Spring configuration file paths.
 */
using System.Configuration;

namespace Pirate.Configuration
{
    public class FrameworkCnfgSection : ConfigurationSection
    {
        [ConfigurationProperty("ibatisSqlMappers")]
        [ConfigurationCollection(typeof(GenericConfigurationCollection<IbatisSqlMapperCnfg>), AddItemName = "add", ClearItemsName = "clear", RemoveItemName = "remove")]
        public GenericConfigurationCollection<IbatisSqlMapperCnfg> IbatisSqlMappers
        {
            // The base indexer returns the collection the configuration system built for this
            // property, and the cast relies on the collection type declared on the property.
            get { return (GenericConfigurationCollection<IbatisSqlMapperCnfg>)this["ibatisSqlMappers"]; }
        }

        [ConfigurationProperty("springCnfgFileInfo")]
        [ConfigurationCollection(typeof(GenericConfigurationCollection<SpringCnfgFileInfo>), AddItemName = "add", ClearItemsName = "clear", RemoveItemName = "remove")]
        public GenericConfigurationCollection<SpringCnfgFileInfo> SpringCnfgFileInfo
        {
            get { return (GenericConfigurationCollection<SpringCnfgFileInfo>)this["springCnfgFileInfo"]; }
        }
    }
}

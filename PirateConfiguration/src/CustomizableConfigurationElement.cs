/*
 * Base element whose overridable Key lets the generic collection identify entries.
 */
using System.Configuration;

namespace Pirate.Configuration
{
    public class CustomizableConfigurationElement : ConfigurationElement
    {
        public virtual string Key { get; set; }
    }
}

/*
 * Plain element with optional absolute and relative namespace attributes. It does not derive from
 * CustomizableConfigurationElement, so GenericConfigurationCollection cannot hold it.
 */
using System;
using System.Configuration;

namespace Pirate.Configuration
{
    public class NameSpaceElement : ConfigurationElement
    {
        [ConfigurationProperty("absoluteNamespace")]
        public String AbsoluteNamespace
        {
            get { return (String)this["absoluteNamespace"]; }
            set { this["absoluteNamespace"] = value; }
        }

        [ConfigurationProperty("relativeNamespace")]
        public String RelativeNamespace
        {
            get { return (String)this["relativeNamespace"]; }
            set { this["relativeNamespace"] = value; }
        }
    }
}

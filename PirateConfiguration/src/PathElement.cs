/*
 * Element with optional absolutePath and relativePath attributes, stored through the base indexer.
 * Having no Key, it cannot go into GenericConfigurationCollection.
 */
using System.Configuration;

namespace Pirate.Configuration
{
    public class PathElement : ConfigurationElement
    {
        [ConfigurationProperty("absolutePath")]
        public string AbsolutePath
        {
            get { return (string)this["absolutePath"]; }
            set { this["absolutePath"] = value; }
        }

        [ConfigurationProperty("relativePath")]
        public string RelativePath
        {
            get { return (string)this["relativePath"]; }
            set { this["relativePath"] = value; }
        }
    }
}

/*
 * Section group type whose Clone returns a fresh instance and copies none of this group's state.
 */
using System.Configuration;

namespace Pirate.Configuration
{
    public class FrameworkCnfgSectionGroup : ConfigurationSectionGroup
    {
        public FrameworkCnfgSectionGroup Clone()
        {
            return new FrameworkCnfgSectionGroup();
        }
    }
}

/*
 * Tests that the framework configuration section reads its two keyed collections from XML and
 * rejects a repeated key. Load wraps the given inner XML in a complete configuration document,
 * writes it to a uniquely named temp file, opens that file through ConfigurationManager's
 * mapped-file API and casts the section it finds. The second half of the first test uses the
 * generic collection directly, with no file.
 */
using System;
using System.Configuration;
using System.IO;
using Pirate.Configuration;
using Xunit;

namespace ComPirate.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// The section and group types are named with the assembly PirateConfiguration, so the
        /// configuration system must be able to load that assembly when GetSection runs.
        /// </summary>
        private static FrameworkCnfgSection Load(string entries)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><configuration><configSections>"
                + "<sectionGroup name=\"FrameworkCnfgSectionGroup\" type=\"Pirate.Configuration.FrameworkCnfgSectionGroup, PirateConfiguration\">"
                + "<section name=\"FrameworkCnfgSection\" type=\"Pirate.Configuration.FrameworkCnfgSection, PirateConfiguration\"/>"
                + "</sectionGroup></configSections><FrameworkCnfgSectionGroup><FrameworkCnfgSection>"
                + entries + "</FrameworkCnfgSection></FrameworkCnfgSectionGroup></configuration>");
            var map = new ExeConfigurationFileMap { ExeConfigFilename = file };
            // ConfigurationUserLevel.None reads only the mapped file, with no roaming or local
            // user file merged over it.
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            // The path is the group name, a slash, then the section name, matching the elements
            // written above.
            return (FrameworkCnfgSection)config.GetSection("FrameworkCnfgSectionGroup/FrameworkCnfgSection");
        }

        [Fact]
        public void SectionGivesEntriesByKey()
        {
            FrameworkCnfgSection section = Load(
                "<ibatisSqlMappers><add databaseName=\"db1\" ibatisCnfgFilePath=\"m1.config\"/></ibatisSqlMappers>"
                + "<springCnfgFileInfo><add springCnfgName=\"AppServiceContext\" springCnfgFilePath=\"a.xml\"/>"
                + "<add springCnfgName=\"DomainServicesContext\" springCnfgFilePath=\"d.xml\"/>"
                + "<remove springCnfgName=\"DomainServicesContext\"/></springCnfgFileInfo>");
            Assert.Equal("m1.config", section.IbatisSqlMappers["db1"].IbatisCnfgFilePath);
            Assert.Equal("a.xml", section.SpringCnfgFileInfo["AppServiceContext"].SpringCnfgFilePath);
            // The remove element that follows the add drops DomainServicesContext, so its lookup
            // yields null. A key that was never added also gives null rather than throwing.
            Assert.Null(section.SpringCnfgFileInfo["DomainServicesContext"]);
            Assert.Null(section.IbatisSqlMappers["unknown"]);

            var collection = new GenericConfigurationCollection<SpringCnfgFileInfo>();
            collection.Add(new SpringCnfgFileInfo("x", "x.xml"));
            collection.Add(new SpringCnfgFileInfo("y", "y.xml"));
            // Removal matches on the key alone: "x" is removed even though the path given differs
            // from the stored "x.xml".
            collection.Remove(new SpringCnfgFileInfo("x", "other.xml"));
            Assert.Null(collection["x"]);
            // Once "x" is gone, "y" moves to index 0.
            Assert.Equal("y.xml", collection[0].SpringCnfgFilePath);
            collection.Clear();
            Assert.Empty(collection);
        }

        [Fact]
        public void RepeatedKeyIsRefused()
        {
            // Mono's System.Configuration does not check IsRequired, so the refusal tried here is
            // that of a repeated key.
            Assert.ThrowsAny<ConfigurationErrorsException>(() => Load("<springCnfgFileInfo>"
                + "<add springCnfgName=\"a\" springCnfgFilePath=\"a.xml\"/><add springCnfgName=\"a\" springCnfgFilePath=\"b.xml\"/>"
                + "</springCnfgFileInfo>"));
        }
    }
}

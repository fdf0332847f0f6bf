using System;
using System.Configuration;
using Pirate.Configuration;
using Spring.Context;
using Spring.Context.Support;

namespace Com.Pirate.Common.Contexts
{
    /// <summary>
    /// The application services, built once from the object file that the framework section's
    /// springCnfgFileInfo entry "AppServiceContext" names.
    /// </summary>
    public static class AppServiceContext
    {
        private static IApplicationContext context;

        public static IApplicationContext Context
        {
            get
            {
                if (context == null)
                {
                    context = Load("AppServiceContext");
                }
                return context;
            }
        }

        /// <summary>
        /// A relative file path is taken from the program's folder.
        /// </summary>
        internal static IApplicationContext Load(string springCnfgName)
        {
            FrameworkCnfgSection section = (FrameworkCnfgSection)ConfigurationManager.GetSection("FrameworkCnfgSectionGroup/FrameworkCnfgSection");
            string path = section.SpringCnfgFileInfo[springCnfgName].SpringCnfgFilePath;
            return new XmlApplicationContext(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }
    }
}

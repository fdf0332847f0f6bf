using Spring.Context;

namespace Com.Pirate.Common.Contexts
{
    /// <summary>
    /// The domain services, built once from the object file that the framework section's
    /// springCnfgFileInfo entry "DomainServicesContext" names.
    /// </summary>
    public static class DomainServicesContext
    {
        private static IApplicationContext context;

        public static IApplicationContext Context
        {
            get
            {
                if (context == null)
                {
                    context = AppServiceContext.Load("DomainServicesContext");
                }
                return context;
            }
        }
    }
}

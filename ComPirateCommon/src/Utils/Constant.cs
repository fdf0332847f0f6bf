/*
 * Looks up string settings by key, trying appSettings in the application config first and falling
 * back to Property.Instance; writes go only to Property.Instance. One lazily created instance is
 * shared through Instance.
 */
using System.Configuration;

namespace Com.Pirate.Common.Utils
{
    public class Constant
    {
        private static Constant instance;
        public string this[string index]
        {
            get
            {
                string value = ConfigurationManager.AppSettings[index];
                // A key present in appSettings with an empty value is treated as missing, so
                // Property.Instance answers instead.
                if (value == null || value == "")
                {
                    value = Property.Instance[index];
                }
                return value;
            }
            set
            {
                // The setter never changes appSettings, so a key with a non-empty config value
                // keeps reading from config after being set.
                if (Property.Instance.CheckExistIndex(index))
                {
                    Property.Instance[index] = value;
                } else {
                    Property.Instance.AddNewItem(index, value);
                }
            }
        }
        public static string IndexFormat
        {
            get
            {
                string value = Instance["indexFormat"];
                // If "indexFormat" is absent or empty in both sources, the result is "00000".
                if (string.IsNullOrEmpty(value)) {
                    value = "00000";
                }
                return value;
            }
        }
        public static Constant Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Constant();
                }
                return instance;
            }
        }
    }
}

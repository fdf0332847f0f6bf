using System;
using System.Collections.Generic;
using System.IO;
using Com.Pirate.Common.IO;

namespace Com.Pirate.Common.Utils
{
    /// <summary>
    /// Key/value store kept in a text file beside the program, one "key:\tvalue" line per key, so
    /// values stored in one run are there in the next.
    /// </summary>
    public class Property
    {
        private static Property instance;
        private static readonly string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Property.txt");
        private Dictionary<string, string> items = new Dictionary<string, string>();

        private Property()
        {
            if (File.Exists(filePath))
            {
                items = filePath.ReadFileContentIntoDictionary(new string[] { ":\t" });
            }
        }

        public static Property Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Property();
                }
                return instance;
            }
        }

        /// <summary>
        /// Null for a key the store lacks; setting a value writes the whole store to its file.
        /// </summary>
        public string this[string index]
        {
            get
            {
                string value;
                items.TryGetValue(index, out value);
                return value;
            }
            set
            {
                items[index] = value;
                items.NewWriteToFile(filePath);
            }
        }

        public bool CheckExistIndex(string index)
        {
            return items.ContainsKey(index);
        }

        public void AddNewItem(string index, string value)
        {
            this[index] = value;
        }
    }
}

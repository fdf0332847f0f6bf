using System.Collections.Generic;

namespace Com.Pirate.Common.Utils
{
    public static class Conversion
    {
        /// <summary>
        /// Joins the elements with the split string between them; {1,2,3} with "" gives "123".
        /// </summary>
        public static string ArrayToString<T>(T[] target, string splitString)
        {
            return string.Join(splitString, target);
        }
    }
}

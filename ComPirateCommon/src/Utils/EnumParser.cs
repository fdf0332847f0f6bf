/*
 * Parses an enum name or numeric string into T through Enum.Parse, case-sensitively.
 */
using System;
namespace Com.Pirate.Common.Utils
{
    public static class EnumParser
    {
        public static T ParseFromString<T>(this string valueStr)
        {
            return (T)Enum.Parse(typeof(T), valueStr);
        }
    }
}

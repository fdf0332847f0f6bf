using System;

namespace Com.Pirate.Common.Utils
{
    /// <summary>
    /// Marks a property that DsObjMapping maps to a column when it is asked to keep to mapped
    /// properties only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DsMappingAttribute : Attribute
    {
    }
}

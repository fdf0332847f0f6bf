/*
 * Serializable data holder that names an assembly file, a class, a method and an argument array;
 * nothing here loads or calls them.
 */
using System;

namespace Com.Pirate.Common.Entities
{
    [Serializable]
    public class ReflectionInfo
    {
        public string AssemblyFileName { get; set; }
        public string ClassFullName { get; set; }
        public object[] ParamsList { get; set; }
        public string MethodName { get; set; }
    }
}

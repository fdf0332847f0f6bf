// Stand-in for Spring.NET's application context (Spring.Context), which is not served here: only
// the members the program calls. It reads an object file <objects><object id="..." type="Type,
// Assembly"/></objects> and gives one instance per id, made on first request.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Spring.Context
{
    public interface IApplicationContext
    {
        object GetObject(string name);
    }
}

namespace Spring.Context.Support
{
    public class XmlApplicationContext : Spring.Context.IApplicationContext
    {
        private readonly Dictionary<string, string> typeNames = new Dictionary<string, string>();
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();

        public XmlApplicationContext(string configurationLocation)
        {
            XmlDocument document = new XmlDocument();
            document.Load(configurationLocation);
            foreach (XmlElement element in document.SelectNodes("//*[local-name()='object']"))
            {
                typeNames.Add(element.GetAttribute("id"), element.GetAttribute("type"));
            }
        }

        public object GetObject(string name)
        {
            lock (objects)
            {
                object result;
                if (!objects.TryGetValue(name, out result))
                {
                    result = Activator.CreateInstance(Type.GetType(typeNames[name], true));
                    objects.Add(name, result);
                }
                return result;
            }
        }
    }
}

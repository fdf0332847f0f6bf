using System.Collections.Generic;
using System.Xml;

namespace Com.Pirate.Common.IO
{
    /// <summary>
    /// Runs XPath queries over an XML file.
    /// </summary>
    public class XmlDocQuery
    {
        private XmlDocument document = new XmlDocument();

        public XmlDocQuery(string path)
        {
            document.Load(path);
        }

        /// <summary>
        /// The value of each selected node (its inner text for an element), in document order.
        /// </summary>
        public List<string> QueryWithXPath(string xpath)
        {
            List<string> result = new List<string>();
            foreach (XmlNode node in document.SelectNodes(xpath))
            {
                result.Add(node.Value ?? node.InnerText);
            }
            return result;
        }
    }
}

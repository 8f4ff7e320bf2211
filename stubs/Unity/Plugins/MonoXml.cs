// Stand-in for Mono.Xml.SecurityParser (Mono's small XML parser in Unity's mscorlib, not in .NET):
// reads an XML text into a System.Security.SecurityElement tree.
using System.Collections.Generic;
using System.IO;
using System.Security;
using System.Xml;

namespace Mono.Xml
{
    /// <summary>
    /// LoadXml walks the reader with a stack of open elements: the first element becomes the root,
    /// and each later one becomes a child of the innermost open element. ToXml returns that root,
    /// or null before any load.
    /// </summary>
    public class SecurityParser
    {
        private SecurityElement root;

        public SecurityParser()
        {
        }

        public void LoadXml(string xml)
        {
            root = null;
            Stack<SecurityElement> open = new Stack<SecurityElement>();
            using (XmlReader reader = XmlReader.Create(new StringReader(xml), new XmlReaderSettings { IgnoreComments = true, IgnoreWhitespace = true, IgnoreProcessingInstructions = true }))
            {
                while (reader.Read())
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        SecurityElement element = new SecurityElement(reader.Name);
                        bool empty = reader.IsEmptyElement;
                        while (reader.MoveToNextAttribute())
                        {
                            // SecurityElement keeps values escaped and unescapes them in Attribute().
                            element.AddAttribute(reader.Name, SecurityElement.Escape(reader.Value));
                        }
                        if (open.Count == 0)
                        {
                            root = element;
                        }
                        else
                        {
                            open.Peek().AddChild(element);
                        }
                        if (!empty)
                        {
                            open.Push(element);
                        }
                    }
                    else if (reader.NodeType == XmlNodeType.EndElement)
                    {
                        open.Pop();
                    }
                    else if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA)
                    {
                        open.Peek().Text = SecurityElement.Escape(reader.Value);
                    }
                }
            }
        }

        public SecurityElement ToXml()
        {
            return root;
        }
    }
}

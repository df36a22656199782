/*
 * Loads an XML resource embedded in the assembly once, at construction. ReadName then looks up
 * "value" attributes by path and returns the given name unchanged whenever the lookup fails.
 */
using System.Xml;
using System.Reflection;

namespace Reader5.PrzegladanieDanych
{
    class XmlHandler
    {
        XmlDocument _document;
        public XmlHandler()
        {
            _document = new XmlDocument();
            _document.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("Reader5.PrzegladanieDanych.CableNameAutoISO.xml"));
        }
        public string ReadName(string Name)
        {
            try
            {
                // Name is used as an XPath relative to the root element. A missing node or
                // attribute throws, and the catch handles it.
                return _document.DocumentElement.SelectSingleNode(Name).Attributes["value"].Value;
            }
            catch 
            {
                return Name;
            }
        }
    }
}

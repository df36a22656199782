/*
 * Builds an XML document that holds only a utf-8 declaration and, on Close, writes it to a fixed
 * file name in the system temp folder, the path exposed through XMLFilePath.
 */
using System;
using System.Xml;
using System.IO;

namespace Reader5.Konfiguracja
{
    class sendConfigurationXMLCreator : IDisposable
    {
        private string file;

        private XmlDocument xml;
        private XmlNode mainNode;

        internal string XMLFilePath { get { return file; } }
        public sendConfigurationXMLCreator()
        {
            // GetTempPath ends with a separator, so plain concatenation yields a path inside the
            // temp folder.
            file = Path.GetTempPath() + "TelbetorFietcherConfiguration_Upload.xml";

            this.xml = new XmlDocument();
            XmlDeclaration xmldecl;
            xmldecl = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(xmldecl);
        }

        public void Close()
        {
            xml.Save(file);
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}

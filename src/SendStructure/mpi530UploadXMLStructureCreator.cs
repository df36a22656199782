/*
 * Builds in memory an XML description of one client with its nested measurement objects,
 * subobjects and points, and writes it to a fixed file in the temporary folder when disposed. All
 * methods share a cursor made of currentNode and levelIndex. CreateClient moves the cursor into a
 * new client element, CreateContainer climbs to the requested level and then descends into a new
 * container, CreateTestPoint adds a leaf without moving, and CloseAllContainer returns to the
 * client. CreateClient comes first because everything else is appended at the cursor, and Dispose
 * comes last because it saves the file.
 */
using System;
using System.Xml;
using System.IO;

namespace Reader5.SendStructure
{
    class mpi530UploadXMLStructureCreator : IDisposable
    {
        private string file;        //Ścieżka do pliku tymczasowego
        private XmlDocument xml;            //Plik xml
        /// <summary>
        /// The cursor starts at the document node; levelIndex is zero at the client element and
        /// counts the containers entered below it.
        /// </summary>
        private XmlNode currentNode;        //Obecnie przetwarzany folder        
        private int levelIndex;             //Obecny poziom zagłębienia severow w xml


        internal string XMLFilePath //aby łatwo, po zakonczeniu prac kasowac plik ktorego tworzy program
        {
            get { return file; }
        }



        public mpi530UploadXMLStructureCreator()
        {
            // Every instance uses the same file name, so another creator's Dispose overwrites this
            // file.
            file = Path.GetTempPath() + "MPI530_Upload.xml";

            xml = new XmlDocument();
            var declatation = xml.CreateXmlDeclaration("1.0", "utf-8", null);
            xml.AppendChild(declatation);
            currentNode = xml;
        }
//// ------------  tworzenie głównego folderu - czyli klienta  ------------ /////////////////
        public void CreateClient( Klient klient)
        {
            XmlElement client = xml.CreateElement("client");
            client.SetAttribute("number", klient.Number);
            client.SetAttribute("name", klient.Name);
            client.SetAttribute("description", klient.Description);
            client.SetAttribute("address", klient.Adress);
            client.SetAttribute("city", klient.City);
            client.SetAttribute("zipcode", klient.ZipCode);


            // AppendChild returns the appended element, so the cursor moves into the new client
            // and the depth restarts at zero.
            currentNode = currentNode.AppendChild(client);
            levelIndex = 0;
        }
//// ------------  tworzenie Severa - czyli folderu -  ------------ /////////////////
        public void CreateContainer(string text, int level)
        {
            // Climbs until the cursor is the parent for the requested level, marking any container
            // left without children with a comment. Example: at depth 2, inside object A and its
            // empty subobject B, CreateContainer("C", 0) climbs twice, comments B as empty and
            // stops on the client.
            while (level < levelIndex)
            {
                // Reaching the document node stops the climb and resets the depth.
                if (currentNode.ParentNode == null)
                {
                    levelIndex = 0;
                    break;
                }

                if(currentNode.ChildNodes.Count == 0)
                {
                    if(currentNode.Name == "measurementObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty object!"));
                    }
                    else if (currentNode.Name == "measurementSubObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty subobject!"));
                    }
                    else if (currentNode.Name == "measurementPoint")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty point!"));
                    }
                }

                currentNode = currentNode.ParentNode;
                levelIndex--;
            }

            string objectType;
            // Level 0 gives a top-level object, and any deeper level gives a subobject whose level
            // attribute is one less, so level 1 is written as "0".
            if (level == 0)
            {
                objectType = "measurementObject";
            }
            else
            {
                objectType = "measurementSubObject"; 
            }

            XmlElement newNode = xml.CreateElement(objectType);
            // The number counts all existing children of the cursor, points and comments included;
            // continuing the example, the client already holds A, so C gets "Object_001".
            int childIterator = currentNode.ChildNodes.Count;

            switch(objectType)
            {
                case "measurementObject":
                    newNode.SetAttribute("path", "Object_" + childIterator.ToString("000"));
                    newNode.SetAttribute("name", text);
                    break;
                case "measurementSubObject":
                    newNode.SetAttribute("level", (level - 1).ToString());
                    newNode.SetAttribute("path", "Subobject_" + childIterator.ToString("000"));
                    newNode.SetAttribute("name", text);
                    break;
            }

            // Descending into the new node means the next call with a level one higher nests
            // inside it; any level above levelIndex also nests only one step deeper.
            currentNode = currentNode.AppendChild(newNode);
            levelIndex++;
        }
//// ------------  tworzenie pliku archiwalnego - czyli po prostu mam jego nazwę   ------------ /////////////////
        public void CreateTestPoint(string text)
        {
            string objectType = "measurementPoint";
            XmlElement newNode = xml.CreateElement(objectType);
            
            int childIterator = currentNode.ChildNodes.Count;
            // Points are numbered among all children of the cursor, so the first child becomes
            // "point_000.arch"; the cursor stays where it is, so several points can share a
            // container.
            newNode.SetAttribute("path", "point_" + childIterator.ToString("000") + ".arch");
            newNode.SetAttribute("name", text);
            currentNode.AppendChild(newNode);
        }

        //Close all containers
        public void CloseAllContainer()
        {
            // Climbs exactly levelIndex steps and comments empty containers on the way, leaving
            // the cursor on the client with the depth at zero.
            int closeIt = 0;
            while(closeIt < levelIndex)
            {
                if (currentNode.ParentNode == null) //Info by only ignore worse cases..
                {
                    levelIndex = 0;
                    return;
                }

                if (currentNode.ChildNodes.Count == 0)
                {
                    if (currentNode.Name == "measurementObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty object!"));
                    }
                    else if (currentNode.Name == "measurementSubObject")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty subobject!"));
                    }
                    else if (currentNode.Name == "measurementPoint")
                    {
                        currentNode.AppendChild(xml.CreateComment("Empty point!"));
                    }
                }
                currentNode = currentNode.ParentNode;
                levelIndex--;
            }
        }
//// ------------  zamknięcie ostatniej sekcji - tworzonej obecnie   ------------ /////////////////
        public void CloaseCurrentSection()
        {

            if (currentNode.ParentNode == null) //Information by only ignore worse cases..
            {
                levelIndex = 0;
            }

            // Steps up one node and lowers the depth by one, without adding an empty-container
            // comment.
            currentNode = currentNode.ParentNode;
            levelIndex--;
        }


//// ------------  zapisanie  ------------ /////////////////
        public void Dispose()
        {
            // Save writes the whole document to the temporary file and replaces any earlier one;
            // because the document is dropped afterwards, each instance can be used only once.
            xml.Save(file);
            xml = null;
        }
    }
}

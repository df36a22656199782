using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Xml;

namespace Reader5
{
    class Zasoby
    {
        /// <summary>
        /// Klasa któa umo¿liwia pobranie z DLLki wszyskich plików które sa osadzone jako zasoby.
        /// </summary>
       static private Assembly myassembly;

       static Zasoby()
       {
           myassembly = Assembly.GetExecutingAssembly();
       }

        /// <summary>
        /// £adowanie obrazów (Image) z zasobów wbudowanych w aplikacji
        /// </summary>
        /// <param name="nazwa">referencjna nazwa Zaosobu</param>
        /// <returns></returns>

       public static System.Drawing.Image LoadImage(string nazwa)
       {
           System.Drawing.Image img = null;

           Stream str = null;
           // A name given without the "Reader5." prefix gets it added, so "img.png" and
           // "Reader5.img.png" find the same resource; the match is case-sensitive.
           if (nazwa.StartsWith("Reader5.") == false)
           {
               nazwa = "Reader5." + nazwa;
           }
           str = myassembly.GetManifestResourceStream(nazwa);

           // A missing resource gives a null stream, and then the method returns null instead of
           // throwing.
           if (str != null)
           {
               // Image.FromStream is called with validateImageData true, so data that is not a
               // valid image throws here instead of being returned.
               // The image keeps reading from its stream, so it gets its own in-memory copy and
               // the resource stream can be closed.
               MemoryStream kopia = new MemoryStream();
               str.CopyTo(kopia);
               img = System.Drawing.Image.FromStream(kopia, true, true);
               str.Close();
               str.Dispose();
           }

           return img;
       }

        /// <summary>
        /// ³adowanie plików XML osadzonych w Plikach. 
        /// </summary>
        /// <param name="xmlName">Lokalizacja w strukturze plików, punktowana w poszczególych klasach</param>
        /// <returns></returns>
       public static XmlDocument loadXML(string xmlName)
       {
           try
           {
               string Name = xmlName;
               Stream str = null;

               // Unlike LoadImage, no "Reader5." prefix is added, so callers must pass the full
               // resource name.
               str = myassembly.GetManifestResourceStream(Name);

               if (str != null)
               {
                   XmlDocument xDoc = new XmlDocument();
                   xDoc.Load(str);                
                
                   str.Close();
                   str.Dispose();

                   return xDoc;
               }
               else
               {
                   return null;
               }
               
           }
           catch (Exception)
           {
               return null;
           }
            
           
       }

       /// <summary>
       /// ³adowanie plików osadzonych w Plikach jako strumieñ tekstowy. 
       /// </summary>
       /// <param name="file">Lokalizacja w strukturze plików, punktowana w poszczególych klasach</param>
       /// <returns></returns>
       public static StreamReader laodFile(string file)
       {
           try
           {                       
               // A missing resource makes the StreamReader constructor throw on the null stream,
               // which is caught and turned into null. The caller owns and must dispose the
               // reader.
               return new StreamReader(myassembly.GetManifestResourceStream(file));
           }
           catch (Exception)
           {
               return null;
           }

       }

        /// <summary>
        /// £adowanie pliku z referencji.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
       public static BinaryReader extractBinaryFile(string file)
       {
            try
           {                       
               // Same rule as laodFile: a missing resource gives null, and the caller disposes the
               // returned reader.
               return new BinaryReader(myassembly.GetManifestResourceStream(file));
           }
           catch (Exception)
           {
               return null;
           }
       }

        /// <summary>
        /// Lista elementów zasobów, na podstawie lokalizacji startswith the string
        /// </summary>
        /// <param name="lokalizacja"></param>
        /// <returns></returns>
       public static string[] LoadElementList(string lokalizacja)
       {
            // The prefix match is ordinal and case-sensitive; an empty prefix returns every
            // resource name, and no match gives an empty array.
            string[] ElementsZasobow = myassembly.GetManifestResourceNames();
            List<string> xmls = new List<string>();
            for (int i = 0; i < ElementsZasobow.Length; i++)
            {
                if (ElementsZasobow[i].StartsWith(lokalizacja)) xmls.Add(ElementsZasobow[i]);
            }
            return xmls.ToArray();

       }




       /// <summary>
       /// Zwraca arkusz stylów z Reader4Helpr.
       /// </summary>
       public static string StyleSheet
       {
           get { return Reader4Helper.Helper.StyleSheet; }
       }

        /// <summary>
        /// Image: kliniêcie Lewym przyciskiem myszy.
        /// </summary>
       public static System.Drawing.Image LeftMouseClick { get { return Reader4Helper.Helper.LeftMouseClick; } }

        /// <summary>
        /// Image: Klikniêcie prawym przyciskiem myszy.
        /// </summary>
       public static System.Drawing.Image RightMouseClick { get { return Reader4Helper.Helper.RightMouseClick; } }

        /// <summary>
        /// Chart help 1
        /// </summary>
       public static System.Drawing.Image Chart1Help { get { return Reader4Helper.Helper.Chart1Help; } }

        /// <summary>
        /// Chart help 2
        /// </summary>
       public static System.Drawing.Image Chart2Help { get { return Reader4Helper.Helper.Chart2Help; } }

        /// <summary>
        /// Chart help 3
        /// </summary>
       public static System.Drawing.Image Chart3Help { get { return Reader4Helper.Helper.Chart3Help; } }

        /// <summary>
        /// Chart help 4
        /// </summary>
       public static System.Drawing.Image Chart4Help { get { return Reader4Helper.Helper.Chart4Help; } }

    }
}

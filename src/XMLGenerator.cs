/*
 * Writes an object to a file as XML using an XmlSerializer for the given type, overwriting any
 * existing file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace XMLManager
{
    public class XMLGenerator
    {
        public void SaveXML(string filePath, object obj, Type objType)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(objType);
            using (TextWriter writer = new StreamWriter(filePath))
            {
                xmlSerializer.Serialize(writer, obj);
            }
        }
    }
}

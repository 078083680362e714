using System;
using System.IO;
using System.Xml.Serialization;

namespace XMLManager
{
    public class XMLParser
    {
        public object ParseXML(string filePath, Type objType)
        {
            // objType must match the file's root element, or Deserialize throws
            // InvalidOperationException.
            XmlSerializer ser = new XmlSerializer(objType);
            // If Deserialize throws, Close is skipped and the file stays open until the reader is
            // collected.
            StreamReader reader = new StreamReader(filePath);
            object newObject = ser.Deserialize(reader);
            reader.Close();
            return newObject;
        }
    }
}

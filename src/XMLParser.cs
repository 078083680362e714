/*
 * Reads an XML file back into an object of the given type through XmlSerializer, mirroring
 * XMLGenerator.SaveXML.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace XMLManager
{
    public class XMLParser
    {
        /// <summary>
        /// Callers must cast the result; malformed XML makes Deserialize throw
        /// InvalidOperationException.
        /// </summary>
        public object ParseXML(string filePath, Type objType)
        {
            XmlSerializer ser = new XmlSerializer(objType);
            // The reader is closed even when Deserialize throws.
            using (StreamReader reader = new StreamReader(filePath))
            {
                return ser.Deserialize(reader);
            }
        }
    }
}

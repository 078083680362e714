using System;
using System.Collections.Generic;

namespace XMLManager
{
    //Defines which Manipulations need to be applied against every data event type.
    [Serializable]
    public class DataManipulation
    {
        /// <summary>
        /// Each list may be null when its element is absent from the XML, since no constructor
        /// creates them.
        /// </summary>
        public List<Manipulations> Component { get; set; }
        public List<Manipulations> ObjectName { get; set; }
        public List<Manipulations> ObjectType { get; set; }
        public List<Manipulations> Who { get; set; }
        public List<Manipulations> When { get; set; }
        public List<Manipulations> Operation { get; set; }
        public List<Manipulations> What { get; set; }
        public List<Manipulations> Where { get; set; }
        /// <summary>
        /// Severity, ServerName and From have replacement lists here, but FieldsMapping has no
        /// ServerName or Severity field.
        /// </summary>
        public List<Manipulations> Severity { get; set; }
        public List<Manipulations> ServerName { get; set; }
        public List<Manipulations> From { get; set; }
    }

    public class Manipulations
    {
        //Represents the value of the field that will be replaced.
        public String Value { get; set; }

        //The string that will replace all occurrences of that value across the data.
        private string replaceWith;
        public String ReplaceWith
        {
            get { return replaceWith; }
            set
            {
                replaceWith = value;
                // An empty replacement is stored as a single space, so ReplaceWith is never ""
                // after any set; null passes through unchanged.
                if (replaceWith == "")
                {
                    replaceWith = " ";
                }
            }
        }

        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances; it leaves ReplaceWith
        /// as " ", not "".
        /// </summary>
        public Manipulations()
        {
            Value = "";
            ReplaceWith = "";
        }

        public Manipulations(string value, string replaceWith)
        {
            Value = value;
            ReplaceWith = replaceWith;
        }
    }
}

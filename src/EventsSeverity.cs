/*
 * Groups sets of event field values under the High, Medium and Low severity levels, one list per
 * level. Each FieldValue holds optional strings for nine event fields; When and Severity have no
 * slot.
 */
using System;
using System.Collections.Generic;

namespace XMLManager
{
    //Represents the events' values that will be categorized under each severity level.
    //Each level has a list of field values
    [Serializable]
    public class SeverityValues
    {
        /// <summary>
        /// Every level starts as an empty list, so entries can be added at once and a level missing
        /// from the XML stays empty instead of null.
        /// </summary>
        public SeverityValues()
        {
            High = new List<FieldValue>();
            Medium = new List<FieldValue>();
            Low = new List<FieldValue>();
        }

        public List<FieldValue> High { get; set; }
        public List<FieldValue> Medium { get; set; }
        public List<FieldValue> Low { get; set; }
    }

    //Represents the valeus of each field
    public class FieldValue
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; the one with all-optional arguments
        /// does not count as one.
        /// </summary>
        public FieldValue()
        {
        }

        /// <summary>
        /// Parameter order differs from property order (operation is second, objectName fifth), so
        /// positional calls must follow this signature; omitted arguments leave their properties
        /// null.
        /// </summary>
        public FieldValue(string component = null, string operation = null, string objectType = null, string who = null,
            string objectName = null, string what = null, string where = null, string serverName = null, string from = null)
        {
            Component = component;
            ObjectName = objectName;
            ObjectType = objectType;
            Who = who;
            Operation = operation;
            What = what;
            Where = where;
            ServerName = serverName;
            From = from;
        }

        public string Component { get; set; }
        public string ObjectName { get; set; }
        public string ObjectType { get; set; }
        public string Who { get; set; }
        public string Operation { get; set; }
        public string What { get; set; }
        public string Where { get; set; }
        public string ServerName { get; set; }
        public string From { get; set; }
    }
}

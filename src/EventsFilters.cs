using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace XMLManager
{
    //Defines the filters to be applied against data events
    [Serializable]
    public class EventFilters
    {
        //Represents the logical operator that join(s) 2 events during the filtration phase.
        [XmlAttribute]
        public string AssociationLogic { get; set; }

        /// <summary>
        /// Filters stays null when the XML has no Filters element; callers must check before
        /// iterating.
        /// </summary>
        public List<FieldFilters> Filters { get; set; }
    }


    public class FieldFilters
    {
        //Defined the logical operator that joins 2 filtration criteria
        [XmlAttribute]
        public string AssociationLogic { get; set; }

        public Filter1 Component { get; set; }
        public Filter1 ObjectName { get; set; }
        public Filter1 ObjectType { get; set; }
        public Filter1 Who { get; set; }
        /// <summary>
        /// When uses Filter2 because a time filter may need a range, with a start and an end value.
        /// </summary>
        public Filter2 When { get; set; }
        public Filter1 Operation { get; set; }
        public Filter1 What { get; set; }
        public Filter1 Where { get; set; }
        public Filter1 Severity { get; set; }
        public Filter1 ServerName { get; set; }
        public Filter1 From { get; set; }
    }

    public class Filter1
    {
        //to filter the field with a comparison logic like: (StartWith,EndWith,Contains....)
        [XmlAttribute]
        public string ComparisonLogic { get; set; }


        //The value to be matched on the field's level.
        public string Value { get; set; }


        public Filter1()
        {
            Value = "";
        }

        public Filter1(string compLogic, string value)
        {
            ComparisonLogic = compLogic;
            Value = value;
        }
    }


    //Same as Filter1, but this class has two values instead one.
    public class Filter2
    {
        [XmlAttribute]
        public string ComparisonLogic { get; set; }

        public string StartValue { get; set; }
        public string EndValue { get; set; }


        public Filter2()
        {
            StartValue = "";
            EndValue = "";
        }

        /// <summary>
        /// EndValue defaults to "N/A" here, while the parameterless constructor used during loading
        /// sets it to "".
        /// </summary>
        public Filter2(string compLogic, string startValue, string endValue = "N/A")
        {
            ComparisonLogic = compLogic;
            StartValue = startValue;
            EndValue = endValue;
        }
    }
}

using System.Collections.Generic;
using System.Xml.Serialization;

namespace XMLManager
{
    //Represents all the fields available in the log.
    [XmlRoot(ElementName = "FieldsMapping")]
    public class FieldsMapping
    {
        /// <summary>
        /// Every Field starts non-null, so callers can read FieldsSource without a null check even
        /// when the element is missing from the XML.
        /// </summary>
        public FieldsMapping()
        {
            Component = new Field();
            ObjectName = new Field();
            ObjectType = new Field();
            Who = new Field();
            When = new Field();
            Operation = new Field();
            What = new Field();
            Where = new Field();
            From = new Field();
        }

        //Each Field has a collection of FieldsSource,
        //Which contains information about one or more name that are part of the value.
        [XmlElement(ElementName = "Component")]
        public Field Component { get; set; }
        [XmlElement(ElementName = "ObjectName")]
        public Field ObjectName { get; set; }
        [XmlElement(ElementName = "ObjectType")]
        public Field ObjectType { get; set; }
        [XmlElement(ElementName = "Who")]
        public Field Who { get; set; }
        [XmlElement(ElementName = "When")]
        public Field When { get; set; }
        [XmlElement(ElementName = "Operation")]
        public Field Operation { get; set; }
        [XmlElement(ElementName = "What")]
        public Field What { get; set; }
        [XmlElement(ElementName = "Where")]
        public Field Where { get; set; }
        [XmlElement(ElementName = "From")]
        public Field From { get; set; }
    }

    //The value of a field might be composed of one or more element
    [XmlRoot]
    public class Field
    {
        /// <summary>
        /// The list starts empty so a Field with no FieldsSource children still has a usable
        /// collection.
        /// </summary>
        public Field()
        {
            FieldsSource = new List<FieldsSource>();
        }

        //This attribute refers to the hierarchy of values delemited using <If> element
        //checks if the value is equal to one or more value, and uses the appropriate <FieldSource> to combinate the final value.
        [XmlAttribute]
        public string AssociationLogic { get; set; }
        //This attribute refers to the Separator that should be applied between values.
        [XmlAttribute]
        public string Seperator { get; set; }
        /// <summary>
        /// Each FieldsSource child is written as a repeated element directly under the field, with
        /// no wrapping list element.
        /// </summary>
        [XmlElement(ElementName = "FieldsSource")]
        public List<FieldsSource> FieldsSource { get; set; }
    }

    //Represent Fields' sources for combination.
    [XmlRoot(ElementName = "FieldsSource")]
    public class FieldsSource
    {
        public FieldsSource()
        {
            FieldSource = new List<FieldSource>();
        }

        //This attribute refers to the hierarchy of combination (Source) delemited using <If> element
        //checks if the value is equal to one or more value, and uses the appropriate <FieldSource> to combinate the final value.
        [XmlAttribute]
        public string AssociationLogic { get; set; }
        //This attribute refers to the Separator that should be applied between values.
        [XmlAttribute]
        public string Seperator { get; set; }
        /// <summary>
        /// Each FieldSource is written as a repeated element directly under FieldsSource.
        /// </summary>
        [XmlElement(ElementName = "FieldSource")]
        public List<FieldSource> FieldSource { get; set; }
    }

    //Represent the source name as well as any condition that should be applied before using it.
    [XmlRoot(ElementName = "FieldSource")]
    public class FieldSource
    {
        public FieldSource()
        {
            Name = new List<DynamicName>();
        }

        //Any nested source that should be combinated with another one.
        [XmlElement(ElementName = "Name")]
        public List<DynamicName> Name { get; set; }
        //This attribute refers to the hierarchy of values delemited using <If> element
        //checks if the value is equal to one or more value, and uses the appropriate <FieldSource> to combinate the final value.
        [XmlAttribute]
        public string AssociationLogic { get; set; }
        //This attribute refers to the Separator that should be applied between values.
        [XmlAttribute]
        public string Seperator { get; set; }
        //used to add a condition before extracting the name value in a nested combination.
        [XmlAttribute]
        public string Condition { get; set; }
        //used to compare with the condition value to define which Name node should be used in extraction.
        [XmlAttribute]
        public string ConditionValue { get; set; }
        //Separator between the value of the condition and the value to evaluate agnailst the condition.
        [XmlAttribute]
        public string ConditionValueSeperator { get; set; }
    }

    //Represent the name tag used with a nested combination.
    [XmlRoot(ElementName = "Name")]
    public class DynamicName
    {
        //The value of the xml node
        [XmlText]
        public string Name { get; set; }
        //The comparison is used in the combination
        [XmlAttribute]
        public string AssociationLogic { get; set; }
        //The Separator that will be applied between values.
        [XmlAttribute]
        public string Seperator { get; set; }

        //Represent a Source of name extraction
        public Field NameValue { get; set; }
    }
}

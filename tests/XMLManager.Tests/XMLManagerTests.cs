/*
 * Checks that XMLGenerator.SaveXML and XMLParser.ParseXML carry each of the settings classes
 * EventFilters, DataManipulation, SeverityValues and FieldsMapping through a file and back
 * unchanged. RoundTrip saves an object to a fresh temporary file and returns the saved text with
 * the reparsed object, so a test can check both the XML shape and the values. Parse feeds
 * hand-written XML to the parser to test input the generator would not produce. Both go through
 * Load, which deletes the temporary file once it has been read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace XMLManager.Tests
{
    public class XMLManagerTests
    {
        /// <summary>
        /// The finally block deletes the file even when ParseXML throws, so a failing test leaves
        /// no temporary file behind.
        /// </summary>
        private static T Load<T>(string path)
        {
            try
            {
                return (T)new XMLParser().ParseXML(path, typeof(T));
            }
            finally
            {
                File.Delete(path);
            }
        }

        //Saves the settings to a temporary file and reads them back; xml is the text that was written.
        private static T RoundTrip<T>(T settings, out string xml)
        {
            // GetTempFileName creates an empty file on disk, so SaveXML writes over an existing
            // file rather than creating one.
            string path = Path.GetTempFileName();
            new XMLGenerator().SaveXML(path, settings, typeof(T));
            xml = File.ReadAllText(path);
            // The text is read before Load runs, because Load deletes the file.
            return Load<T>(path);
        }

        private static T Parse<T>(string xml)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, xml);
            return Load<T>(path);
        }

        [Fact]
        public void EventFiltersComeBackWithTheirAttributes()
        {
            // The second filter sets neither AssociationLogic nor Who, so the test also covers
            // members left unset.
            var filters = new EventFilters
            {
                AssociationLogic = "OR",
                Filters = new List<FieldFilters>
                {
                    new FieldFilters { AssociationLogic = "AND", Who = new Filter1("Contains", "admin") },
                    new FieldFilters { When = new Filter2("Between", "2026-01-01", "2026-12-31") }
                }
            };

            EventFilters back = RoundTrip(filters, out string xml);

            // The raw XML is checked so that AssociationLogic and ComparisonLogic must be written
            // as attributes, not as child elements.
            XElement root = XDocument.Parse(xml).Root;
            Assert.Equal("OR", (string)root.Attribute("AssociationLogic"));
            Assert.Equal("Contains", (string)root.Descendants("Who").Single().Attribute("ComparisonLogic"));
            Assert.Equal("OR", back.AssociationLogic);
            Assert.Equal(2, back.Filters.Count);
            Assert.Equal("AND", back.Filters[0].AssociationLogic);
            Assert.Equal("Contains", back.Filters[0].Who.ComparisonLogic);
            Assert.Equal("admin", back.Filters[0].Who.Value);
            // When was never set on the first filter, so it must come back as null rather than as
            // an empty Filter2.
            Assert.Null(back.Filters[0].When);
            Assert.Equal("Between", back.Filters[1].When.ComparisonLogic);
            Assert.Equal("2026-01-01", back.Filters[1].When.StartValue);
            Assert.Equal("2026-12-31", back.Filters[1].When.EndValue);
        }

        [Fact]
        public void DataManipulationsKeepTheirValuesAndAnEmptyReplacementIsASpace()
        {
            var manipulation = new DataManipulation
            {
                Who = new List<Manipulations> { new Manipulations("adm", "admin"), new Manipulations("guest", "") }
            };

            DataManipulation back = RoundTrip(manipulation, out string xml);

            // The test expects an empty ReplaceWith to be written as a single space, which then
            // reads back as " " and not as "".
            Assert.Contains("<ReplaceWith> </ReplaceWith>", xml);
            Assert.Equal(new[] { "adm", "guest" }, back.Who.Select(m => m.Value));
            Assert.Equal(new[] { "admin", " " }, back.Who.Select(m => m.ReplaceWith));
        }

        [Fact]
        public void SeverityValuesLeaveNullFieldsOutAndMissingLevelsEmpty()
        {
            var severity = new SeverityValues();
            severity.High.Add(new FieldValue(who: "admin", serverName: "srv1"));

            SeverityValues back = RoundTrip(severity, out string xml);

            // Component was left null, so no Component element may appear in the output at all.
            Assert.DoesNotContain("<Component", xml);
            Assert.Null(back.High.Single().Component);
            Assert.Equal("admin", back.High[0].Who);
            Assert.Equal("srv1", back.High[0].ServerName);

            // Only High is present in this XML; the asserts below require the missing Medium and
            // Low to come back as empty lists, not null.
            SeverityValues partial = Parse<SeverityValues>("<SeverityValues><High><FieldValue><Who>x</Who></FieldValue></High></SeverityValues>");
            Assert.Single(partial.High);
            Assert.Empty(partial.Medium);
            Assert.Empty(partial.Low);
        }

        [Fact]
        public void FieldsMappingComesBackWholeWithoutWrappingElements()
        {
            // This Field becomes the NameValue of the UserName entry, giving one nested level of
            // FieldsSource, FieldSource and DynamicName to round-trip.
            var nested = new Field { Seperator = "-" };
            nested.FieldsSource.Add(new FieldsSource { FieldSource = { new FieldSource { Name = { new DynamicName { Name = "Domain" } } } } });
            var source = new FieldSource { Condition = "Type", ConditionValue = "User", ConditionValueSeperator = "|" };
            source.Name.Add(new DynamicName { Name = "UserName", Seperator = "\\", NameValue = nested });
            var mapping = new FieldsMapping();
            mapping.Who.AssociationLogic = "OR";
            mapping.Who.FieldsSource.Add(new FieldsSource { Seperator = ",", FieldSource = { source } });
            mapping.Who.FieldsSource.Add(new FieldsSource { FieldSource = { new FieldSource { Name = { new DynamicName { Name = "Account" } } } } });

            FieldsMapping back = RoundTrip(mapping, out string xml);

            XElement who = XDocument.Parse(xml).Root.Element("Who");
            // The two FieldsSource entries must sit directly under Who, with no wrapping list
            // element around them.
            Assert.Equal(2, who.Elements("FieldsSource").Count());
            // The Name element carries the name as its own text node beside its nested elements,
            // so exactly one text node must hold "UserName".
            Assert.Equal("UserName", who.Element("FieldsSource").Element("FieldSource").Element("Name").Nodes().OfType<XText>().Single().Value);
            Assert.Equal("OR", back.Who.AssociationLogic);
            Assert.Equal(2, back.Who.FieldsSource.Count);
            Assert.Equal(",", back.Who.FieldsSource[0].Seperator);
            FieldSource backSource = back.Who.FieldsSource[0].FieldSource.Single();
            Assert.Equal("Type", backSource.Condition);
            Assert.Equal("User", backSource.ConditionValue);
            Assert.Equal("|", backSource.ConditionValueSeperator);
            DynamicName name = backSource.Name.Single();
            Assert.Equal("UserName", name.Name);
            Assert.Equal("\\", name.Seperator);
            Assert.Equal("-", name.NameValue.Seperator);
            Assert.Equal("Domain", name.NameValue.FieldsSource.Single().FieldSource.Single().Name.Single().Name);
            Assert.Equal("Account", back.Who.FieldsSource[1].FieldSource.Single().Name.Single().Name);

            // The document has no From element, yet From must be created with an empty
            // FieldsSource list.
            FieldsMapping partial = Parse<FieldsMapping>("<FieldsMapping><Who /></FieldsMapping>");
            Assert.NotNull(partial.From);
            Assert.Empty(partial.From.FieldsSource);
        }

        [Fact]
        public void EnumsMatchTheXmlStringsAndTheFieldProperties()
        {
            EventFilters filters = Parse<EventFilters>(
                "<EventFilters AssociationLogic=\"OR\"><Filters><FieldFilters AssociationLogic=\"AND\">" +
                "<What ComparisonLogic=\"NotContains\"><Value>x</Value></What></FieldFilters></Filters></EventFilters>");

            // The string properties must hold text that matches the enum names, so Enum.Parse can
            // map them back.
            Assert.Equal(AssociationLogic.OR, Enum.Parse<AssociationLogic>(filters.AssociationLogic));
            Assert.Equal(AssociationLogic.AND, Enum.Parse<AssociationLogic>(filters.Filters[0].AssociationLogic));
            Assert.Equal(ComparisonLogic.NotContains, Enum.Parse<ComparisonLogic>(filters.Filters[0].What.ComparisonLogic));
            // Enum parsing is case-sensitive here, so "Or" does not match OR.
            Assert.False(Enum.TryParse("Or", out AssociationLogic _));
            // Each name in Fields must also be a property of both FieldFilters and
            // DataManipulation.
            foreach (string field in Enum.GetNames<Fields>())
            {
                Assert.NotNull(typeof(FieldFilters).GetProperty(field));
                Assert.NotNull(typeof(DataManipulation).GetProperty(field));
            }
        }

        [Fact]
        public void SaveOverwritesALongerFileAndParseRefusesAnotherType()
        {
            string path = Path.GetTempFileName();
            // The 4096 characters are longer than the XML that will be saved, so any text left
            // past the end of the new content would break the read at the end of the test.
            File.WriteAllText(path, new string('x', 4096));

            new XMLGenerator().SaveXML(path, new EventFilters { AssociationLogic = "AND" }, typeof(EventFilters));

            // The file holds an EventFilters root, so reading it as SeverityValues is expected to
            // throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new XMLParser().ParseXML(path, typeof(SeverityValues)));
            //The failed read must have closed the file, so it can be opened for sole use.
            File.Open(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            // A successful read here shows the save replaced the whole old content; Load also
            // deletes the file.
            Assert.Equal("AND", Load<EventFilters>(path).AssociationLogic);
        }
    }
}

/*
 * Parses an XML string of calculator parameters into two dictionaries keyed by
 * TCalculatorParameterID, one for inputs and one for outputs. ReadXMLParameterList walks the root
 * element's direct children. A Function element's inner XML becomes a StringData input. For each
 * attribute of an Input or Output element, StringToCalculatorParameter first picks an ID, then
 * StringToObjectModelData builds a value for that ID. Children with any other name are ignored.
 */
using System.Collections.Generic;
using WPA30Messaging;
using System.Xml;
using SoldaNor;
using BelteTroTypes;
using WPA30MatlabCalculator;

namespace BelteTroCalculator
{
    public class XMLParameterReader
    {

        /// <summary>
        /// Returns true on every path that finishes; malformed XML throws instead of returning
        /// false.
        /// </summary>
        public static bool ReadXMLParameterList(string xmlparameters, out
            Dictionary<TCalculatorParameterID, ObjectModelData> inputs, out
            Dictionary<TCalculatorParameterID, ObjectModelData> outputs)
        {
            inputs = new
            Dictionary<TCalculatorParameterID,
            ObjectModelData>();
            outputs = new Dictionary<TCalculatorParameterID,
            ObjectModelData>();
            //xmlparameters should contain input and output parameters for
            // matlab calculators
//example
//            <?xml version="1.0" ?>
//-<root xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">

//<Function>fibResCalc</Function>

//<Input name="FibreID" type="string">

//<FibreID>constant</FibreID>

//</Input>
//</root>

            XmlDocument document = new XmlDocument();
            // Assigning InnerXml parses the whole string at once and throws XmlException if it is
            // not well-formed.
            document.InnerXml = xmlparameters;

            XmlElement element = document.DocumentElement;
            // Only direct children of the root are examined.
            foreach (XmlNode node in element.ChildNodes)
            {
                // Add throws ArgumentException on a second Function element, whereas Input and
                // Output entries use the indexer and overwrite.
                if (node.Name == "Function")
                    inputs.Add(TCalculatorParameterID.FunctionCall, new
                    StringData(node.InnerXml));
                if (node.Name == "Input")
                {
                    // Each attribute sets the entry keyed by its value. A later attribute that
                    // resolves to the same ID replaces the earlier entry.
                    foreach (XmlAttribute att in node.Attributes)
                    {
                        TCalculatorParameterID type = StringToCalculatorParameter(att.Value);
                        // Example: an Input with name and type attributes yields two lookups that
                        // both resolve to AssetIDs, so one entry remains, holding null.
                        inputs[type] = StringToObjectModelData(type, node.InnerXml.ToString());
                    }

                }
                if (node.Name == "Output")
                {
                    foreach (XmlAttribute att in node.Attributes)
                    {
                        TCalculatorParameterID type = StringToCalculatorParameter(att.Value);
                        outputs[type] = StringToObjectModelData(type, node.InnerXml.ToString());
                    }
                }

            }

            return true;
        }

        static TCalculatorParameterID StringToCalculatorParameter(string
        parameter)
        {
            // Any string other than "AssetIDs" skips the switch and keeps this initial value, so
            // every input yields AssetIDs.
            TCalculatorParameterID t =
            TCalculatorParameterID.AssetIDs;
            switch (parameter)
            {
                case "AssetIDs":
                    t = TCalculatorParameterID.AssetIDs;
                    break;
            }
            return t;
        }

        static ObjectModelData StringToObjectModelData(TCalculatorParameterID type, string param)
        {
            // AssetIDs leaves d null; any other ID gets a new BoolData.
            ObjectModelData d = null;

            switch (type)
            {
                case TCalculatorParameterID.AssetIDs:
                    break;
                default:
                    d = new BoolData();
                    break;
            }
            return d;
        }

    }
}

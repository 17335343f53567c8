/*
 * Prints the nodes of one fixed XML file to the console as tag text: element names with their
 * attributes, text values and end tags.
 */
using System;
using System.Collections;
using System.Xml;

namespace BelteTro
{
    public class TimeSeriesXMLReader
    {
        public TimeSeriesXMLReader()
        { 

        }

        /// <summary>
        /// Always returns an empty list, because nothing is added to it. The resolver is cleared,
        /// so external resources are not fetched.
        /// </summary>
        public System.Collections.ArrayList ReadXMLTimeSeries()
        {
            ArrayList timeSeriesList = new ArrayList();

            XmlTextReader reader = new XmlTextReader("C:\\timeseriesxml.xml");
            reader.XmlResolver = null;
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                     // For a Series element one more node is read first, so the name printed is
                     // that of the node after it.
                     if (reader.Name == "Series")
                        reader.Read();
                    Console.Write("<" + reader.Name);

                    while (reader.MoveToNextAttribute())
                        Console.Write(" " + reader.Name + "='" + @reader.Value + "'");
                    Console.WriteLine(">");
                    break;
                case XmlNodeType.Text:
                    Console.WriteLine(reader.Value);
                    break;
                case XmlNodeType.EndElement:
                    Console.Write("</" + reader.Name);
                    Console.WriteLine(">");
                    break;

                case XmlNodeType.Attribute: 
                    break;
                }
            }
            return timeSeriesList;
        }
        

    }
}

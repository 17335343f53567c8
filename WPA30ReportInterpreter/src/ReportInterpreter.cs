using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using WPA30Session;

namespace WPA30ReportInterpreter
{
    /// <summary>
    /// Runs a report: each selected report page (an XML file from the custom report templates folder,
    /// or else from the Zenrifen one) is read, its Zenrifen nodes are handed to the node interpreter,
    /// which asks the model for their values through the report view controller, and once the model
    /// has answered the page's closing Report/Get message the interpreted page is written, as
    /// &lt;page name&gt;.html, to the report location the view controller reads.
    /// A Zenrifen node is any element carrying both a 'type' (a TReportValueTypes name) and an
    /// 'element' attribute, other than the attributeRow and attributeColumn inserts that the table
    /// handler reads under its own node.
    /// </summary>
    public class ReportInterpreter
    {
        private ReportViewController m_ViewController;
        private ZenrifenNodeInterpreter m_NodeInterpreter;

        public ReportInterpreter(Session session)
        {
            m_ViewController = new ReportViewController(session);
            m_NodeInterpreter = new ZenrifenNodeInterpreter(m_ViewController);
        }

        public void OnFormExit()
        {
            m_ViewController.OnFormExit();
        }

        /// <summary>
        /// Interprets the given pages, in order, for the featured portfolios (with their labels), the
        /// IPS portfolio, the assets (name to display name) and whether a second client is defined.
        /// </summary>
        public void RunReport(List<string> reportPageNames, List<int> portfolioIDs, Dictionary<int, string> portfolioLabels, int ipsPortfolioID,
            Dictionary<string, string> assets, bool secondClient)
        {
            m_ViewController.StartNewReport(portfolioIDs, portfolioLabels, ipsPortfolioID, assets, secondClient);
            string outputPath = m_ViewController.OutputFilePath;
            Directory.CreateDirectory(outputPath);
            foreach (string pageName in reportPageNames)
            {
                // A page in the custom templates folder takes the place of the Zenrifen page of the same name.
                string pagePath = m_ViewController.CustomReportsPath + pageName;
                if (!File.Exists(pagePath))
                {
                    pagePath = m_ViewController.ZenrifenReportsPath + pageName;
                }
                XmlDocument page = new XmlDocument();
                page.Load(pagePath);

                m_ViewController.StartNewSubreport(pageName);
                SubreportOutputStruct output = new SubreportOutputStruct(page, outputPath + Path.GetFileNameWithoutExtension(pageName) + ".html",
                    new Action<SubreportOutputStruct>(WriteSubreport));
                m_ViewController.RegisterComponent(BelteTroTypes.TGUIElementID.TGUIElementID_ReportPage, output);

                // The nodes are gathered first: handling a node writes into the page.
                List<XPathNavigator> zenrifenNodes = new List<XPathNavigator>();
                foreach (XPathNavigator node in page.CreateNavigator().Select("//*[@type and @element and not(self::attributeRow) and not(self::attributeColumn)]"))
                {
                    zenrifenNodes.Add(node.Clone());
                }
                foreach (XPathNavigator node in zenrifenNodes)
                {
                    m_NodeInterpreter.HandleZenrifenNode(node);
                }

                // Answered after every request the page sent, so its output follows their callbacks.
                m_ViewController.SendReportDoneMessage();
                m_ViewController.EndCurrentSubreport();
            }
        }

        private void WriteSubreport(SubreportOutputStruct output)
        {
            output.m_Page.Save(output.m_OutputFileName);
        }

        /// <summary>
        /// An interpreted page, the file it is written to, and the function that writes it, registered
        /// for the page's Report/Get answer.
        /// </summary>
        public struct SubreportOutputStruct
        {
            public XmlDocument m_Page;
            public string m_OutputFileName;
            public Delegate m_OutputFunction;

            public SubreportOutputStruct(XmlDocument page, string outputFileName, Delegate outputFunction)
            {
                m_Page = page;
                m_OutputFileName = outputFileName;
                m_OutputFunction = outputFunction;
            }
        }
    }
}

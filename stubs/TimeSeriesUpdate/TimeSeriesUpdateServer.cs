// Stand-in for the time-series update server, which can't be had here. It answers on a local
// address (127.0.0.1) with series it makes up itself (a seeded random walk of monthly returns, not
// market data):
//
//   GET <prefix>TimeSeriesVersions.xml  the versions file: <CurrentVersion m_file_name="..."
//                                       m_time_series_file_date="..."/> names the current package
//   GET <prefix><m_file_name>           that package: a zip holding tsdocument.xml, a time-series
//                                       document (TSDocument XML, schema version 3.00)
//
// Anything else answers 404.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace TimeSeriesUpdateStandIn
{
    public class TimeSeriesUpdateServer : IDisposable
    {
        private static readonly DateTime s_FileDate = new DateTime(2025, 6, 30);
        private static readonly string[][] s_Series =
        {
            new[] { "Stand-in Bonds", "Bond" },
            new[] { "Stand-in Stocks", "Stock" },
            new[] { "Stand-in Cash", "Cash" },
        };
        private const int Months = 60;

        private readonly HttpListener m_listener = new HttpListener();
        private Thread m_thread;

        public TimeSeriesUpdateServer(string prefix)
        {
            Prefix = prefix.EndsWith("/") ? prefix : prefix + "/";
            FileName = string.Format(CultureInfo.InvariantCulture, "TimeSeries-{0:yyyy-MM-dd}.zip", s_FileDate);
            FileDate = s_FileDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            Document = MakeDocument();
            m_listener.Prefixes.Add(Prefix);
        }

        public string Prefix { get; }

        /// <summary>The name of the current package, as the versions file gives it.</summary>
        public string FileName { get; }

        /// <summary>The date of the current package, as the versions file gives it.</summary>
        public string FileDate { get; }

        /// <summary>The time-series document the package holds.</summary>
        public string Document { get; }

        public void Start()
        {
            m_listener.Start();
            m_thread = new Thread(Serve) { IsBackground = true, Name = "TimeSeriesUpdateStandIn" };
            m_thread.Start();
        }

        public void Stop()
        {
            if (m_listener.IsListening)
            {
                m_listener.Stop();
            }
            m_listener.Close();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>Monthly returns, the same on every start, ending in the month of the package date.</summary>
        private static string MakeDocument()
        {
            const string ns = "http://tempuri.org/TSDocument.xsd";
            var random = new Random(3);
            var text = new StringBuilder("<?xml version=\"1.0\" standalone=\"yes\"?>\n");
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("TSDocument", ns);
                writer.WriteAttributeString("m_schema_version_number", "3.00");
                foreach (string[] series in s_Series)
                {
                    writer.WriteStartElement("Series", ns);
                    writer.WriteAttributeString("SeriesName", series[0]);
                    writer.WriteAttributeString("SeriesShortName", series[0]);
                    writer.WriteAttributeString("Frequency", "Monthly");
                    writer.WriteAttributeString("AssetClass", series[1]);
                    writer.WriteAttributeString("DenominatedCurrency", "USD");
                    writer.WriteStartElement("Observations", ns);
                    for (int month = Months - 1; month >= 0; month--)
                    {
                        writer.WriteStartElement("Observation", ns);
                        writer.WriteAttributeString("Time", s_FileDate.AddMonths(-month).ToString("MM/yyyy", CultureInfo.InvariantCulture));
                        writer.WriteAttributeString("Value", Math.Round((random.NextDouble() - 0.45) / 10, 6).ToString("R", CultureInfo.InvariantCulture));
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        private string VersionsFile()
        {
            return string.Format(CultureInfo.InvariantCulture,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<TimeSeriesVersions>\n  <CurrentVersion m_file_name=\"{0}\" m_time_series_file_date=\"{1}\" />\n</TimeSeriesVersions>\n",
                FileName, FileDate);
        }

        private byte[] Package()
        {
            using (var zipped = new MemoryStream())
            {
                using (var zip = new ZipOutputStream(zipped))
                {
                    byte[] document = Encoding.UTF8.GetBytes(Document);
                    zip.PutNextEntry(new ZipEntry("tsdocument.xml") { Size = document.Length });
                    zip.Write(document, 0, document.Length);
                    zip.CloseEntry();
                }
                return zipped.ToArray();
            }
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = m_listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Write(context.Response, 500, "text/plain", Encoding.UTF8.GetBytes(e.Message));
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string name = context.Request.Url.AbsolutePath;
            name = name.Substring(name.LastIndexOf('/') + 1);
            if (name == "TimeSeriesVersions.xml")
            {
                Write(context.Response, 200, "text/xml", Encoding.UTF8.GetBytes(VersionsFile()));
            }
            else if (name == FileName)
            {
                Write(context.Response, 200, "application/zip", Package());
            }
            else
            {
                Write(context.Response, 404, "text/plain", Encoding.UTF8.GetBytes("Unknown request " + context.Request.Url.AbsolutePath));
            }
        }

        private static void Write(HttpListenerResponse response, int status, string contentType, byte[] bytes)
        {
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
        }
    }
}

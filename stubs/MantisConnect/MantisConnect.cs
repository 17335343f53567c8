// Stand-in for Futureware.MantisConnect, the client of a bug-tracking server, which no registry serves.
// Only the members that ElbeDex's feedback submission calls. Instead of a server, issues and their
// attachments are stored in the folder named by the appSettings key "MantisConnectFolder" (relative
// paths are under the program's folder): issue N is N.xml, its attachments N_<file name>.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Xml.Serialization;

namespace Futureware.MantisConnect
{
    public class ObjectRef
    {
        public ObjectRef() { }
        public ObjectRef(string name) { Name = name; }
        public string Name { get; set; }
    }

    public class User
    {
        public int Id { get; set; }
    }

    public class Issue
    {
        public ObjectRef Project { get; set; }
        public ObjectRef Severity { get; set; }
        public ObjectRef Priority { get; set; }
        public string Os { get; set; }
        public string OsBuild { get; set; }
        public string ProductBuild { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string AdditionalInformation { get; set; }
        public User AssignedTo { get; set; }
    }

    public class Session
    {
        public Session(string url, string username, string password, NetworkCredential networkCredential)
        {
            Request = new Request(this);
        }

        public Request Request { get; private set; }
        internal string Folder { get; private set; }

        public void Connect()
        {
            string folder = ConfigurationManager.AppSettings["MantisConnectFolder"];
            if (string.IsNullOrEmpty(folder))
                throw new ConfigurationErrorsException("The appSettings key MantisConnectFolder names no folder.");
            if (!Path.IsPathRooted(folder))
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            Directory.CreateDirectory(folder);
            Folder = folder;
        }
    }

    public class Request
    {
        private readonly Session m_session;

        internal Request(Session session) { m_session = session; }

        private string Folder
        {
            get
            {
                if (m_session.Folder == null)
                    throw new InvalidOperationException("The session is not connected.");
                return m_session.Folder;
            }
        }

        /// <summary>Stores the issue and returns its id (1, 2, ... in the folder).</summary>
        public int IssueAdd(Issue issue)
        {
            int id = Directory.GetFiles(Folder, "*.xml")
                .Select(f => { int n; return int.TryParse(Path.GetFileNameWithoutExtension(f), out n) ? n : 0; })
                .DefaultIfEmpty(0).Max() + 1;
            using (var stream = File.Create(Path.Combine(Folder, id + ".xml")))
                new XmlSerializer(typeof(Issue)).Serialize(stream, issue);
            return id;
        }

        public void AddAttachment(int issueId, string fileName)
        {
            if (!File.Exists(Path.Combine(Folder, issueId + ".xml")))
                throw new ArgumentException("No issue " + issueId + " was submitted.", "issueId");
            File.Copy(fileName, Path.Combine(Folder, issueId + "_" + Path.GetFileName(fileName)), true);
        }
    }
}

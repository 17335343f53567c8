/*
 * Writes an XML string to a new UTF-8 temp file and returns its path; nothing here deletes that
 * file.
 */
using System.IO;
using System.Text;

namespace WPA30MatlabCalculator
{
    public static class MatlabCalculatorHelper
    {
        public static string SerializeXMLToTempFile(this string xmlInput)
        {
            string tempfile = Path.GetTempFileName();
            File.WriteAllText(tempfile, xmlInput, Encoding.UTF8);
            return tempfile;
        }
    }
}

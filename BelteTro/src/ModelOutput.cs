/*
 * Collects text lines in a single static queue shared by all callers. Callers enqueue lines, and
 * OutputToTextFile writes them in order to a file, emptying the queue.
 */
using System.Collections.Generic;
using System.IO;

namespace BelteTro
{
    public class ModelOutput
    {
        private  static Queue<string>       m_OutputQueue;

        static  ModelOutput()
        {
            m_OutputQueue=new Queue<string>();
        }

        public static void OutputToTextFile(string file_name)
        {
            // FileMode.Create overwrites any existing file at that path.
            FileStream      file_stream=new FileStream(file_name,FileMode.Create);
            StreamWriter    writer=new StreamWriter(file_stream);

            // Draining as it writes leaves the queue empty for the next output.
            while (m_OutputQueue.Count>0)
            {
                writer.WriteLine(m_OutputQueue.Dequeue());
            }

            writer.Close();
            file_stream.Close();
        }
        #region Properties

        public static Queue<string>         OutputQueue         {get{return m_OutputQueue;}}
        #endregion
    }
}

/*
 * Reads and writes whole text files and keeps the last text read or written in two fields, which
 * the getters and setters expose. Each call opens and closes its own stream, so no file stays open
 * between calls.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace MobileAppModule
{
    class IOFile
    {
        private string ReadContent;
        private string WriteContent;

        public string GetReadContent()
        {
            return this.ReadContent;
        }
        public void SetReadContent(string ReadContent)
        {
            this.ReadContent = ReadContent;
        }

        public string GetWriteContent()
        {
            return this.WriteContent;
        }
        public void SetWriteContent(string WriteContent)
        {
            this.WriteContent = WriteContent;
        }

        /// <summary>
        /// follow_state is passed as StreamWriter's append flag. True adds to the end of an
        /// existing file and false replaces it; in both cases a missing file is created.
        /// </summary>
        public void WriteFile(string WriteContent, string FilePath, bool follow_state)//建立文件1
        {

            using (StreamWriter sw = new StreamWriter(FilePath, follow_state))
            {
                try
                {
                    this.WriteContent = WriteContent;
                    // WriteLine adds a line break after the text. An IOException here is caught
                    // and ignored, and WriteContent has already been set by then.
                    sw.WriteLine(WriteContent);

                }
                catch (IOException e)
                {


                }
                sw.Close();
                sw.Dispose();
            }
        }
        /// <summary>
        /// Always replaces the file's contents, or creates the file if it is missing.
        /// </summary>
        public void WriteFile(string WriteContent, string FilePath)//建立文件2
        {

            using (StreamWriter sw = new StreamWriter(FilePath))
            {
                try
                {
                    this.WriteContent = WriteContent;
                    sw.WriteLine(WriteContent);

                }
                catch (IOException e)
                {


                }
                sw.Close();
                sw.Dispose();
            }
        }

        public string ReadFile(string FilePath)
        {
            // Opening the reader sits outside the try, so a missing file throws to the caller.
            using (StreamReader sr = new StreamReader(FilePath))
            {
                try
                {
                    this.ReadContent = sr.ReadToEnd();
                }
                catch (IOException e)
                {

                }
                sr.Close();
                sr.Dispose();
            }
            // If ReadToEnd fails, the text from the previous successful read is returned.
            return this.ReadContent;
        }
    }
}

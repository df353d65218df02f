using System;
using System.IO;

namespace SolraDex.TsBus.Sys
{
    /// <summary>
    /// Small file helpers: WriteFile replaces a file's content with text and returns the name, and
    /// ReadFile returns the whole text. Both wrap I/O failures in a plain Exception naming the
    /// file.
    /// </summary>
    public class IOHelper
    {
        public static string WriteFile(string content, string fileName)
        {
            try
            {
                // StreamWriter creates the file or truncates an existing one and writes UTF-8.
                using (var sw = new StreamWriter(fileName))
                {
                    sw.Write(content);
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Error writing temp file: " + fileName, exc);
            }

            return fileName;
        }

        public static string ReadFile(string fullFileName)
        {
            string result = string.Empty;
            // A missing file is not an error: the caller gets an empty string.
            if (File.Exists(fullFileName))
            {
                try
                {
                    // StreamReader detects the encoding from a byte-order mark and otherwise reads
                    // UTF-8.
                    using (StreamReader sr = new StreamReader(fullFileName))
                    {
                        result = sr.ReadToEnd();
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception("Error reading file: " + fullFileName, exc);
                }
            }

            return result;
        }
    }
}

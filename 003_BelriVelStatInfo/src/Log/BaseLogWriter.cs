/*
 * Appends timestamped lines to one text file, but only when the "DMOn" app setting parses as true.
 * That flag is read once in the constructor, which also creates the file's directory only in that
 * case. Every Write overload ends in Write(string), which takes a lock, opens the file for append,
 * writes one line and closes it. CleanAll deletes the file under the same lock.
 */
using System;
using System.IO;
using System.Text;

namespace BelriVel.StatInfo.Log
{
    public class BaseLogWriter
    {
        public bool IsDebugModeOn { get; set; }

        /// <summary>
        /// Shared by Write and CleanAll so that, within one instance, an append and a delete cannot
        /// interleave.
        /// </summary>
        private object thisLock = new Object();
        private string _fileName = string.Empty;
        public BaseLogWriter(string fileName)
        {
            _fileName = fileName;
            IsDebugModeOn = ConfigReader.ReadBoolPar("DMOn");

             if (IsDebugModeOn)
             {
                 string directoryNameToCreate = Path.GetDirectoryName(Path.Combine(fileName));
                 if (!string.IsNullOrEmpty(directoryNameToCreate) && !Directory.Exists(directoryNameToCreate)) Directory.CreateDirectory(directoryNameToCreate);
             }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// Returns the size in units of 1000 bytes, for example 2500 bytes gives 2.5; a missing
        /// file gives 0.
        /// </summary>
        public decimal Lenght()
        {
            FileInfo currentLogInfo = new FileInfo(FileName);

            if (currentLogInfo.Exists)
            {
                return currentLogInfo.Length/1000M;
            }
            return 0;
        }

        string TimeStamp()
        {
            return DateTime.Now.ToString("yyyy/MM/dd/HH:mm:ss");
        }

        public void Write(string context, Exception ex)
        {
            if (!IsDebugModeOn) return;
            // The flag is checked here too, so the exception chain is not formatted while logging
            // is off.
            this.Write(string.Format("{0} - ERRORE: {1}", context, FormatLifoFullErrMessages(ex)));
        }

        public void Write(string message, params object[] args)
        {
            // The debug check happens only in Write(string), so the message is formatted even when
            // logging is off.
            Write(string.Format(message, args));
        }

        public void Write(string message)
        {
            if (!IsDebugModeOn) return;
            lock (thisLock)
            {
                // AppendText creates the file if it is missing, and disposing it after each line
                // keeps no handle open between writes.
                using (StreamWriter outfile = File.AppendText(FileName))
                {
                    outfile.WriteLine(TimeStamp() + " " + message);
                }
            }
        }

        public void CleanAll()
        {
            lock (thisLock)
            {
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
            }
        }

        /// <summary>
        /// Walks InnerException recursively and puts the outermost exception first. For example, A
        /// wrapping B gives A's message and source lines, a newline, then B's two lines.
        /// </summary>
        static string FormatLifoFullErrMessages(Exception e)
        {
            if(e==null) return string.Empty;

            var strBuilder = new StringBuilder();

            if (e.InnerException != null)
            {
                strBuilder.Append(FormatFullErrMessage(e));
                strBuilder.Append(Environment.NewLine);
                strBuilder.Append(FormatLifoFullErrMessages(e.InnerException));

                return strBuilder.ToString();
            }
            else
            {
                //Nessun inner exception -> esco dal loop
                return FormatFullErrMessage(e);
            }
        }

        static string FormatFullErrMessage(Exception e)
        {
            //Ad ogni passo formato il messaggio corrente
            if (e == null) return string.Empty;
            var strBuilder = new StringBuilder();
            strBuilder.Append(string.Format("Messaggio..: {0}",
            e.Message));
            strBuilder.Append(Environment.NewLine);
            strBuilder.Append(string.Format("Origine....: {0} ",
            e.Source));
            return strBuilder.ToString();
        }
    }
}

/*
 * Appends timestamped lines to a daily text file in a Logs folder beside the executing assembly.
 * The three public writers share WriteTextData, which serialises writes with the same lock that
 * guards singleton creation and discards any write failure, so it does not throw to its caller.
 * Text containing a line feed gets a leading newline so it starts below the timestamp.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace WebServices100.Core.Helpers
{
    public sealed class LogManager
    {
        private static LogManager instance = null;
        private static readonly object padlock = new object();

        public static LogManager Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new LogManager();
                        }
                    }
                }
                return instance;
            }
        }

        /// <summary>
        /// Null or empty text writes nothing.
        /// </summary>
        public void WriteLog(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                if (data.Contains("\n"))
                {
                    data = Environment.NewLine + data;
                }

                WriteTextData(data);
            }
        }

        public void WriteTrace(string data)
        {
            try
            {
                if (!string.IsNullOrEmpty(data))
                {
                    if (data.Contains("\n"))
                    {
                        data = Environment.NewLine + data;
                    }

                    WriteTextData(data);
                }
            }
            catch (Exception exp)
            {
            }
        }

        /// <summary>
        /// Logs the messages of the exception and each inner exception, outermost first, one per
        /// line; null writes nothing.
        /// </summary>
        public void WriteException(Exception exception)
        {
            try
            {
                string msg = string.Empty;
                bool shouldWriteLog = true;
                if (exception != null)
                {
                    for (Exception exp = exception; exp != null; exp = exp.InnerException)
                    {
                        if (exception != exp)
                        {
                            msg += Environment.NewLine;
                        }

                        msg += exp.Message;
                    }
                }
                if (shouldWriteLog && !string.IsNullOrEmpty(msg))
                {
                    if (msg.Contains("\n"))
                    {
                        msg = Environment.NewLine + msg;
                    }

                    WriteTextData(msg);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void WriteTextData(string data)
        {
            try
            {
                lock (padlock)
                {
                    // The file name comes from today's date as yyyyMMdd, so each day starts a new
                    // file.
                    string fullPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Logs", string.Format("{0}.txt", DateTime.Today.ToString("yyyyMMdd")));

                    //Create directory if required
                    if (!Directory.Exists(Path.GetDirectoryName(fullPath)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(fullPath));
                    }
                    // Opens in append mode and closes after each entry, so no file handle is held
                    // between writes.
                    using (StreamWriter fileWriter = new StreamWriter(fullPath, true, Encoding.Default))
                    {
                        // Each line reads [yyyy-MM-dd HH:mm:ss] : text, in local time.
                        fileWriter.WriteLine(string.Format("[{0}] : {1}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), data));
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        public LogManager()
        {
        }
    }
}

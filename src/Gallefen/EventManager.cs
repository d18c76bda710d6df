/*
 * Keeps one lazily created reporter that forwards lifecycle notices, information, warnings and
 * exception reports to a remote error-manager service through a generated WCF client. Every call
 * is tagged with m_AppId and m_SourceId. Each public report method follows the same path. It first
 * tries the current client. On any failure it aborts that client, builds a new one from the named
 * endpoint configuration and retries once. If the retry also fails, it hands the exception to
 * UnexpectedError, which writes to the Windows event log and swallows its own failures.
 * SetExeption adds process, drive and memory details, and the inner-exception chain, before
 * sending.
 */
#region Using directives

using System;
using System.Text;
using System.Diagnostics;
using VitalZenIdentifier.ErrorService;

#endregion

namespace Gallefen
{
    class EventManager : IDisposable
    {
        public static EventManager Instance
        {
            get
            {
                // The first access builds the object and later accesses return the same one. The
                // constructor catches its own errors, so the getter still stores an object even
                // when creating the client failed.
                if (m_Instance == null)
                        m_Instance = new EventManager();

                return m_Instance;
            }
        }

        private static EventManager m_Instance = null;

        /// <summary>
        /// This is the only client, and the report methods replace it whenever a call fails. It
        /// stays null if the constructor could not create it.
        /// </summary>
        private ErrorManagerServiceClient m_WCFErrorManager = null;

        /// <summary>
        /// Passed as the EntryId argument of every service call.
        /// </summary>
        private int m_AppId = 6;

        /// <summary>
        /// Passed as the sourceid argument of every service call.
        /// </summary>
        private int m_SourceId = 0;

        public EventManager()
        {
            try
            {
                // ClientBase reads this endpoint name from the application configuration and
                // throws if it is missing. The catch keeps that failure out of the Instance
                // getter.
                m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
            }
            catch (Exception ex)
            {
                UnexpectedError(ex);
                // When the constructor runs from Instance, m_Instance is still null here, so
                // nothing is disposed. The getter then stores this object with a null client, and
                // the first report call fails with a null reference and falls into the rebuild
                // path.
                if (m_Instance != null)
                    m_Instance.Dispose();
                m_Instance = null;
            }
        }

        public void StartingMessage(string applicationName)
        {
            try
            {
                m_WCFErrorManager.StartingMessage(applicationName, m_AppId, m_SourceId);
            }
            catch (Exception)
            {
                try
                {
                    // Abort is used instead of Close because a faulted WCF channel cannot be
                    // closed gracefully. The null-conditional covers a client that the constructor
                    // never created.
                    m_WCFErrorManager?.Abort();
                    // A fresh client replaces the broken one, so later calls use it and do not
                    // retry the failed instance again.
                    m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
                    m_WCFErrorManager.StartingMessage(applicationName, m_AppId, m_SourceId);
                }
                catch (Exception ex1)
                {
                    // Second failure: the message is dropped and only the exception reaches the
                    // event log.
                    UnexpectedError(ex1);
                }
            }
        }

        public void StartedMessage(string applicationName)
        {
            try
            {
                m_WCFErrorManager.StartedMessage(applicationName, m_AppId, m_SourceId);
            }
            catch (Exception)
            {
                try
                {
                    m_WCFErrorManager?.Abort();
                    m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
                    m_WCFErrorManager.StartedMessage(applicationName, m_AppId, m_SourceId);
                }
                catch (Exception ex1)
                {
                    UnexpectedError(ex1);
                }
            }
        }

        public void StoppingMessage(string applicationName)
        {
            try
            {
                m_WCFErrorManager.StoppingMessage(applicationName, m_AppId, m_SourceId);
            }
            catch (Exception)
            {
                try
                {
                    m_WCFErrorManager?.Abort();
                    m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
                    m_WCFErrorManager.StoppingMessage(applicationName, m_AppId, m_SourceId);
                }
                catch (Exception ex1)
                {
                    UnexpectedError(ex1);
                }
            }
        }

        public void StoppedMessage(string applicationName)
        {
            try
            {
                m_WCFErrorManager.StoppedMessage(applicationName, m_AppId, m_SourceId);
            }
            catch (Exception)
            {
                try
                {
                    m_WCFErrorManager?.Abort();
                    m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
                    m_WCFErrorManager.StoppedMessage(applicationName, m_AppId, m_SourceId);
                }
                catch (Exception ex1)
                {
                    UnexpectedError(ex1);
                }
            }
        }

        public void SetInformation(string message)
        {
            try
            {
                // This follows the same try, rebuild, retry and log pattern as the lifecycle
                // methods above.
                m_WCFErrorManager.SetInformation(message, m_AppId, m_SourceId);
            }
            catch (Exception)
            {
                try
                {
                    m_WCFErrorManager?.Abort();
                    m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
                    m_WCFErrorManager.SetInformation(message, m_AppId, m_SourceId);
                }
                catch (Exception ex1)
                {
                    UnexpectedError(ex1);
                }
            }
        }

        public void SetExeption(Exception exception)
        {
            try
            {
                // The report text always starts with machine name, user, exception type, message
                // and stack trace. Machine details and any inner-exception blocks are appended
                // after that.
                var info = new StringBuilder();
                info.AppendLine("Error from station VZFSE : " + Environment.MachineName + " and user : " + Environment.UserName);
                info.AppendLine("Exception type : " + exception.GetType().ToString());
                info.AppendLine("Message : " + exception.Message);
                info.AppendLine("StackTrace : " + exception.StackTrace);
                // This inner try isolates the machine-info section. If the process, drive or WMI
                // queries fail, the lines already appended stay and "ComputerInfo : no info" is
                // added, but the report is still sent.
                try
                {
                    var currProc = Process.GetCurrentProcess();
                    info.AppendLine("ComputerInfo : ProcessName : " + currProc.ProcessName);
                    info.AppendLine("PrivateMemorySize64 : " + currProc.PrivateMemorySize64);
                    info.AppendLine();
                    info.AppendLine("Computer");
                    foreach (System.IO.DriveInfo drive in System.IO.DriveInfo.GetDrives())
                    {
                        // DriveInfo throws when TotalSize or TotalFreeSpace is read on a drive
                        // that is not ready, so those drives are skipped instead of aborting the
                        // whole section.
                        if (drive.IsReady)
                        {
                            info.AppendLine("Logical Disk " + drive.Name + " Size = " + drive.TotalSize + " bytes");
                            info.AppendLine("Logical Disk " + drive.Name + " FreeSpace = " + drive.TotalFreeSpace + "bytes");
                        }
                    }
                    info.AppendLine();
                    var memoryQuery = new System.Management.ObjectQuery("SELECT * FROM Win32_LogicalMemoryConfiguration");
                    // The stacked using blocks dispose the searcher, the result collection and
                    // each returned object in turn.
                    using (var searcher = new System.Management.ManagementObjectSearcher(memoryQuery))
                    using (System.Management.ManagementObjectCollection memoryConfigurations = searcher.Get())
                    foreach (System.Management.ManagementObject memoryConfiguration in memoryConfigurations)
                    using (memoryConfiguration)
                    {
                        info.AppendLine("Total Space = " + memoryConfiguration["TotalPageFileSpace"]);
                        info.AppendLine("Total Physical Memory = " + memoryConfiguration["TotalPhysicalMemory"]);
                        info.AppendLine("Total Virtual Memory = " + memoryConfiguration["TotalVirtualMemory"]);
                        info.AppendLine("Available Virtual Memory = " + memoryConfiguration["AvailableVirtualMemory"]);
                    }
                }
                catch (Exception)
                {
                    info.AppendLine("ComputerInfo : no info");
                }

                // Only a non-null inner exception adds blocks. FormatInnerException then walks the
                // rest of the chain on its own.
                if (exception.InnerException != null)
                    info.AppendLine(FormatInnerException(exception.InnerException));

                m_WCFErrorManager.SetExeption(info.ToString(), m_AppId, m_SourceId);
            }
            catch (Exception)
            {
                try
                {
                    m_WCFErrorManager?.Abort();
                    m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
                    // The retry report holds only identity, exception and inner chain and leaves
                    // out the machine-info section. It reads the same exception fields as the
                    // first attempt.
                    var info = new StringBuilder();
                    info.AppendLine("Error from station VZFSE : " + Environment.MachineName + " and user : " + Environment.UserName);
                    info.AppendLine("Exception type : " + exception.GetType().ToString());
                    info.AppendLine("Message : " + exception.Message);
                    info.AppendLine("StackTrace : " + exception.StackTrace);
                    if (exception.InnerException != null)
                        info.AppendLine(FormatInnerException(exception.InnerException));

                    m_WCFErrorManager.SetExeption(info.ToString(), m_AppId, m_SourceId);
                }
                catch (Exception ex1)
                {
                    UnexpectedError(ex1);
                }
            }
        }

        /// <summary>
        /// Recursive formatter. Each level writes a separator line, then its message and stack
        /// trace, then calls itself for its own inner exception. For example, if A wraps B and B
        /// wraps C, passing B returns the B block followed by the C block. The recursion depth
        /// equals the length of the chain.
        /// </summary>
        private string FormatInnerException(Exception exception)
        {
            var info = new StringBuilder();
            info.AppendLine("---------------------InnerException-----------------");
            info.AppendLine("Message : " + exception.Message);
            info.AppendLine("StackTrace : " + exception.StackTrace);

            if (exception.InnerException != null)
                info.AppendLine(FormatInnerException(exception.InnerException));

            return info.ToString();
        }

        /// <summary>
        /// This follows the same try, rebuild, retry and log pattern as the other report methods.
        /// </summary>
        public void SetWarning(string message)
        {
            try
            {
                m_WCFErrorManager.SetWarning(message, m_AppId, m_SourceId);
            }
            catch (Exception)
            {
                try
                {
                    m_WCFErrorManager?.Abort();
                    m_WCFErrorManager = new ErrorManagerServiceClient("BasicHttpBinding_IErrorManagerService");
                    m_WCFErrorManager.SetWarning(message, m_AppId, m_SourceId);
                }
                catch (Exception ex1)
                {
                    UnexpectedError(ex1);
                }
            }
        }

        /// <summary>
        /// This is the last fallback and it swallows every failure, so reporting never throws into
        /// the application. The source and log, both "Gallefen", must exist before WriteEntry.
        /// Creating them usually needs administrator rights, and without those rights the entry is
        /// silently lost.
        /// </summary>
        private void UnexpectedError(Exception exception)
        {
            EventLog Log = null;
            try
            {
                Log = new System.Diagnostics.EventLog();
                Log.BeginInit();
                Log.EndInit();
                if (!EventLog.SourceExists("Gallefen"))
                    EventLog.CreateEventSource("Gallefen", "Gallefen");

                Log.Source = "Gallefen";
                Log.Log = "Gallefen";
                // Concatenating a null HelpLink or stack trace adds nothing, so the entry is still
                // written when those values are missing.
                Log.WriteEntry("Error from station VZFSE : " + Environment.MachineName + " and user : " + Environment.UserName +
                    "\nMessage : " + exception.Message + "\nStackTrace : " + exception.StackTrace + "\nHelp link : " + exception.HelpLink,
                    EventLogEntryType.Error);
            }
            catch (Exception)
            {

            }
            finally
            {
                // Disposing in finally releases the EventLog handle even when the source check or
                // the write failed.
                if (Log != null)
                    Log.Dispose();
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
        }

        #endregion
    }
}

// A stand-in for the error manager service, which can't be had here. Every one-way call stores an
// entry in memory, prints it as one line and appends it to ErrorManagerService.log in the working
// directory; the queries and clears work on the stored entries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using VitalZenIdentifier.ErrorService;

namespace ErrorManagerStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ErrorManagerService : IErrorManagerService
    {
        public const string DefaultAddress = "http://localhost:8731/ErrorManagerService";

        private const string ExceptionKind = "Exception";

        private class Entry
        {
            public string Kind;
            public string Text;
            public int EntryId;
            public int SourceId;
            public int LinkedId;
            public DateTime Date;

            public bool IsError { get { return Kind == ExceptionKind; } }
        }

        private readonly List<Entry> m_Entries = new List<Entry>();

        private readonly string m_LogPath = Path.GetFullPath("ErrorManagerService.log");

        /// <summary>
        /// Opens a ServiceHost on BasicHttpBinding that serves the given instance at the address.
        /// </summary>
        public static ServiceHost Open(ErrorManagerService service, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IErrorManagerService), new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact }, address);
            host.Open();
            return host;
        }

        private void Store(string kind, string text, int entryId, int sourceId, int linkedId)
        {
            var entry = new Entry { Kind = kind, Text = text, EntryId = entryId, SourceId = sourceId, LinkedId = linkedId, Date = DateTime.Now };
            var line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1} EntryId={2} sourceid={3} linkedId={4} {5}",
                entry.Date, kind, entryId, sourceId, linkedId, (text ?? "").Replace("\r", "").Replace("\n", " | "));
            lock (m_Entries)
            {
                m_Entries.Add(entry);
                Console.WriteLine(line);
                File.AppendAllText(m_LogPath, line + Environment.NewLine);
            }
        }

        private List<Entry> Select(bool errors, int sourceid, bool getSecondary, DateTime from, DateTime to, int linkedId)
        {
            lock (m_Entries)
                return m_Entries.Where(e => e.IsError == errors && e.SourceId == sourceid && e.Date >= from && e.Date <= to
                    && (getSecondary || e.LinkedId == linkedId)).ToList();
        }

        private void Remove(bool errors, int sourceid, int linkedId, DateTime from, DateTime to)
        {
            lock (m_Entries)
                m_Entries.RemoveAll(e => e.IsError == errors && e.SourceId == sourceid && e.LinkedId == linkedId && e.Date >= from && e.Date <= to);
        }

        private static byte[] Serialize<T>(T value)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractSerializer(typeof(T)).WriteObject(stream, value);
                return stream.ToArray();
            }
        }

        public string[] GetLogSources()
        {
            lock (m_Entries)
                return m_Entries.Select(e => e.SourceId.ToString()).Distinct().ToArray();
        }

        public string[] GetLogDirectories()
        {
            return new[] { Path.GetDirectoryName(m_LogPath) };
        }

        public Error[] GetErrors(int sourceid, bool getSecondary, DateTime from, DateTime to, int linkedId)
        {
            return Select(true, sourceid, getSecondary, from, to, linkedId)
                .Select(e => new Error { Message = e.Text, EntryId = e.EntryId, SourceId = e.SourceId, LinkedId = e.LinkedId, Date = e.Date })
                .ToArray();
        }

        public InfoMessage[] GetMessages(int sourceid, bool getSecondary, DateTime from, DateTime to, int linkedId)
        {
            return Select(false, sourceid, getSecondary, from, to, linkedId)
                .Select(e => new InfoMessage { Type = e.Kind, Message = e.Text, EntryId = e.EntryId, SourceId = e.SourceId, LinkedId = e.LinkedId, Date = e.Date })
                .ToArray();
        }

        public byte[] GetErrorsStream(int sourceid, bool getSecondary, DateTime from, DateTime to, int linkedId)
        {
            return Serialize(GetErrors(sourceid, getSecondary, from, to, linkedId));
        }

        public byte[] GetMessagesStream(int sourceid, bool getSecondary, DateTime from, DateTime to, int linkedId)
        {
            return Serialize(GetMessages(sourceid, getSecondary, from, to, linkedId));
        }

        public Emitter[] GetEmitters(int sourceid, bool getSecondary, DateTime from, DateTime to, int linkedId)
        {
            return Select(true, sourceid, getSecondary, from, to, linkedId)
                .Concat(Select(false, sourceid, getSecondary, from, to, linkedId))
                .Select(e => Tuple.Create(e.EntryId, e.SourceId)).Distinct()
                .Select(t => new Emitter { EntryId = t.Item1, SourceId = t.Item2 })
                .ToArray();
        }

        public void ClearMessages(int sourceid, int linkedId)
        {
            Remove(false, sourceid, linkedId, DateTime.MinValue, DateTime.MaxValue);
        }

        public void ClearErrors(int sourceid, int linkedId)
        {
            Remove(true, sourceid, linkedId, DateTime.MinValue, DateTime.MaxValue);
        }

        public void ClearMessagesByTime(int sourceid, DateTime from, DateTime to, int linkedId)
        {
            Remove(false, sourceid, linkedId, from, to);
        }

        public void ClearErrorsByTime(int sourceid, DateTime from, DateTime to, int linkedId)
        {
            Remove(true, sourceid, linkedId, from, to);
        }

        public void StartingMessage(string applicationName, int EntryId, int sourceid)
        {
            Store("Starting", applicationName, EntryId, sourceid, 0);
        }

        public void StartedMessage(string applicationName, int EntryId, int sourceid)
        {
            Store("Started", applicationName, EntryId, sourceid, 0);
        }

        public void StoppingMessage(string applicationName, int EntryId, int sourceid)
        {
            Store("Stopping", applicationName, EntryId, sourceid, 0);
        }

        public void StoppedMessage(string applicationName, int EntryId, int sourceid)
        {
            Store("Stopped", applicationName, EntryId, sourceid, 0);
        }

        public void SetInformation(string message, int EntryId, int sourceid)
        {
            Store("Information", message, EntryId, sourceid, 0);
        }

        public void SetExeption(string exception, int EntryId, int sourceid)
        {
            Store(ExceptionKind, exception, EntryId, sourceid, 0);
        }

        public void SetWarning(string message, int EntryId, int sourceid)
        {
            Store("Warning", message, EntryId, sourceid, 0);
        }

        public void StartingMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            Store("Starting", applicationName, EntryId, sourceid, linkedId);
        }

        public void StartedMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            Store("Started", applicationName, EntryId, sourceid, linkedId);
        }

        public void StoppingMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            Store("Stopping", applicationName, EntryId, sourceid, linkedId);
        }

        public void StoppedMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            Store("Stopped", applicationName, EntryId, sourceid, linkedId);
        }

        public void SetInformationLnk(string message, int EntryId, int sourceid, int linkedId)
        {
            Store("Information", message, EntryId, sourceid, linkedId);
        }

        public void SetExeptionLnk(string exception, int EntryId, int sourceid, int linkedId)
        {
            Store(ExceptionKind, exception, EntryId, sourceid, linkedId);
        }

        public void SetWarningLnk(string message, int EntryId, int sourceid, int linkedId)
        {
            Store("Warning", message, EntryId, sourceid, linkedId);
        }
    }
}

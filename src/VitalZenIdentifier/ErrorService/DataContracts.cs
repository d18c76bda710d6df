namespace VitalZenIdentifier.ErrorService {
    /// <summary>
    /// It has no Type member because every entry returned this way is of the exception kind.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class Error {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EntryId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkedId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Date { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InfoMessage {
        
        /// <summary>
        /// Starting, Started, Stopping, Stopped, Information or Warning.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EntryId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LinkedId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Date { get; set; }
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public class Emitter {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int EntryId { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SourceId { get; set; }
    }
}

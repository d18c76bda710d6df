namespace VitalZenIdentifier.ErrorService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ErrorService.IErrorManagerService")]
    public interface IErrorManagerService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErrorManagerService/GetLogSources", ReplyAction="http://tempuri.org/IErrorManagerService/GetLogSourcesResponse")]
        string[] GetLogSources();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErrorManagerService/GetLogDirectories", ReplyAction="http://tempuri.org/IErrorManagerService/GetLogDirectoriesResponse")]
        string[] GetLogDirectories();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErrorManagerService/GetErrors", ReplyAction="http://tempuri.org/IErrorManagerService/GetErrorsResponse")]
        VitalZenIdentifier.ErrorService.Error[] GetErrors(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErrorManagerService/GetMessages", ReplyAction="http://tempuri.org/IErrorManagerService/GetMessagesResponse")]
        VitalZenIdentifier.ErrorService.InfoMessage[] GetMessages(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErrorManagerService/GetErrorsStream", ReplyAction="http://tempuri.org/IErrorManagerService/GetErrorsStreamResponse")]
        byte[] GetErrorsStream(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErrorManagerService/GetMessagesStream", ReplyAction="http://tempuri.org/IErrorManagerService/GetMessagesStreamResponse")]
        byte[] GetMessagesStream(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IErrorManagerService/GetEmitters", ReplyAction="http://tempuri.org/IErrorManagerService/GetEmittersResponse")]
        VitalZenIdentifier.ErrorService.Emitter[] GetEmitters(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/ClearMessages")]
        void ClearMessages(int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/ClearErrors")]
        void ClearErrors(int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/ClearMessagesByTime")]
        void ClearMessagesByTime(int sourceid, System.DateTime from, System.DateTime to, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/ClearErrorsByTime")]
        void ClearErrorsByTime(int sourceid, System.DateTime from, System.DateTime to, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StartingMessage")]
        void StartingMessage(string applicationName, int EntryId, int sourceid);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StartedMessage")]
        void StartedMessage(string applicationName, int EntryId, int sourceid);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StoppingMessage")]
        void StoppingMessage(string applicationName, int EntryId, int sourceid);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StoppedMessage")]
        void StoppedMessage(string applicationName, int EntryId, int sourceid);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/SetInformation")]
        void SetInformation(string message, int EntryId, int sourceid);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/SetExeption")]
        void SetExeption(string exception, int EntryId, int sourceid);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/SetWarning")]
        void SetWarning(string message, int EntryId, int sourceid);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StartingMessageLnk")]
        void StartingMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StartedMessageLnk")]
        void StartedMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StoppingMessageLnk")]
        void StoppingMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/StoppedMessageLnk")]
        void StoppedMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/SetInformationLnk")]
        void SetInformationLnk(string message, int EntryId, int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/SetExeptionLnk")]
        void SetExeptionLnk(string exception, int EntryId, int sourceid, int linkedId);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/IErrorManagerService/SetWarningLnk")]
        void SetWarningLnk(string message, int EntryId, int sourceid, int linkedId);
    }
}

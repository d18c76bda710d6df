namespace VitalZenIdentifier.ErrorService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ErrorManagerServiceClient : System.ServiceModel.ClientBase<IErrorManagerService>, IErrorManagerService
    {
        
        public ErrorManagerServiceClient()
        {        
        }
        
        public ErrorManagerServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {          
        }
        
        public ErrorManagerServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {          
        }
        
        public ErrorManagerServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {          
        }
        
        public ErrorManagerServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {         
        }

        public string[] GetLogSources()
        {     
            return base.Channel.GetLogSources();
        }

        public string[] GetLogDirectories()
        {       
            return base.Channel.GetLogDirectories();
        }

        public Error[] GetErrors(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId)
        {    
            return base.Channel.GetErrors(sourceid, getSecondary, from, to, linkedId);
        }

        public InfoMessage[] GetMessages(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId)
        {     
            return base.Channel.GetMessages(sourceid, getSecondary, from, to, linkedId);
        }

        public byte[] GetErrorsStream(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId)
        { 
            return base.Channel.GetErrorsStream(sourceid, getSecondary, from, to, linkedId);
        }
 
        public byte[] GetMessagesStream(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId)
        {        
            return base.Channel.GetMessagesStream(sourceid, getSecondary, from, to, linkedId);
        }

        public Emitter[] GetEmitters(int sourceid, bool getSecondary, System.DateTime from, System.DateTime to, int linkedId)
        {      
            return base.Channel.GetEmitters(sourceid, getSecondary, from, to, linkedId);
        }
     
        public void ClearMessages(int sourceid, int linkedId)
        {
            base.Channel.ClearMessages(sourceid, linkedId);
        }
     
        public void ClearErrors(int sourceid, int linkedId)
        {
            base.Channel.ClearErrors(sourceid, linkedId);
        }
      
        public void ClearMessagesByTime(int sourceid, System.DateTime from, System.DateTime to, int linkedId)
        {
            base.Channel.ClearMessagesByTime(sourceid, from, to, linkedId);
        }

        public void ClearErrorsByTime(int sourceid, System.DateTime from, System.DateTime to, int linkedId)
        {
            base.Channel.ClearErrorsByTime(sourceid, from, to, linkedId);
        }
       
        public void StartingMessage(string applicationName, int EntryId, int sourceid)
        {
            base.Channel.StartingMessage(applicationName, EntryId, sourceid);
        }
   
        public void StartedMessage(string applicationName, int EntryId, int sourceid)
        {
            base.Channel.StartedMessage(applicationName, EntryId, sourceid);
        }
      
        public void StoppingMessage(string applicationName, int EntryId, int sourceid)
        {
            base.Channel.StoppingMessage(applicationName, EntryId, sourceid);
        }
       
        public void StoppedMessage(string applicationName, int EntryId, int sourceid)
        {
            base.Channel.StoppedMessage(applicationName, EntryId, sourceid);
        }
    
        public void SetInformation(string message, int EntryId, int sourceid)
        {
            base.Channel.SetInformation(message, EntryId, sourceid);
        }
    
        public void SetExeption(string exception, int EntryId, int sourceid)
        {
            base.Channel.SetExeption(exception, EntryId, sourceid);
        }
     
        public void SetWarning(string message, int EntryId, int sourceid)
        {
            base.Channel.SetWarning(message, EntryId, sourceid);
        }
      
        public void StartingMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            base.Channel.StartingMessageLnk(applicationName, EntryId, sourceid, linkedId);
        }
       
        public void StartedMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            base.Channel.StartedMessageLnk(applicationName, EntryId, sourceid, linkedId);
        }
      
        public void StoppingMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            base.Channel.StoppingMessageLnk(applicationName, EntryId, sourceid, linkedId);
        }

        public void StoppedMessageLnk(string applicationName, int EntryId, int sourceid, int linkedId)
        {
            base.Channel.StoppedMessageLnk(applicationName, EntryId, sourceid, linkedId);
        }
 
        public void SetInformationLnk(string message, int EntryId, int sourceid, int linkedId)
        {
            base.Channel.SetInformationLnk(message, EntryId, sourceid, linkedId);
        }

        public void SetExeptionLnk(string exception, int EntryId, int sourceid, int linkedId)
        {
            base.Channel.SetExeptionLnk(exception, EntryId, sourceid, linkedId);
        }

        public void SetWarningLnk(string message, int EntryId, int sourceid, int linkedId)
        {
            base.Channel.SetWarningLnk(message, EntryId, sourceid, linkedId);
        }
    }
}

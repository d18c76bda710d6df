using System.ServiceModel;
using System.IO;

namespace VitalZenIdentifier.ServerWCF{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "ServerWCF.IVZSWCF")]
    public interface IVZSWCF
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVZSWCF/SetPS", ReplyAction = "http://tempuri.org/IVZSWCF/SetPSResponse")]
        void SetPS(System.IO.Stream value);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVZSWCF/SetPat", ReplyAction = "http://tempuri.org/IVZSWCF/SetPatResponse")]
        void SetPat(System.IO.Stream value);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVZSWCF/SetData", ReplyAction = "http://tempuri.org/IVZSWCF/SetDataResponse")]
        void SetData(System.IO.Stream value);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IVZSWCF/GetTimeStamp", ReplyAction = "http://tempuri.org/IVZSWCF/GetTimeStampResponse")]
        System.IO.Stream GetTimeStamp(string value);
    }
}

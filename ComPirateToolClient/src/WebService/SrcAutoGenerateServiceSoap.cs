#pragma warning disable 1591

namespace Com.Pirate.Tool.Client.WebService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="Com.Pirate.Tool.Client.WebService.SrcAutoGenerateServiceSoap")]
    public interface SrcAutoGenerateServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AutoSrcGenerate", ReplyAction="*")]
        AutoSrcGenerateResponse AutoSrcGenerate(AutoSrcGenerateRequest request);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AutoSrcGenerateRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AutoSrcGenerate", Namespace="http://tempuri.org/", Order=0)]
        public AutoSrcGenerateRequestBody Body;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AutoSrcGenerateRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string prjInfoString;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class AutoSrcGenerateResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AutoSrcGenerateResponse", Namespace="http://tempuri.org/", Order=0)]
        public AutoSrcGenerateResponseBody Body;
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class AutoSrcGenerateResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string AutoSrcGenerateResult;
    }
}

#pragma warning restore 1591

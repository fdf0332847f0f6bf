#pragma warning disable 1591

namespace Com.Pirate.Tool.Client.WebService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SrcAutoGenerateServiceSoapClient : System.ServiceModel.ClientBase<Com.Pirate.Tool.Client.WebService.SrcAutoGenerateServiceSoap>, Com.Pirate.Tool.Client.WebService.SrcAutoGenerateServiceSoap {
        
        public SrcAutoGenerateServiceSoapClient() {
        }
        
        public SrcAutoGenerateServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SrcAutoGenerateServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SrcAutoGenerateServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SrcAutoGenerateServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AutoSrcGenerateResponse Com.Pirate.Tool.Client.WebService.SrcAutoGenerateServiceSoap.AutoSrcGenerate(AutoSrcGenerateRequest request) {
            return base.Channel.AutoSrcGenerate(request);
        }

        public string AutoSrcGenerate(string prjInfoString) {
            AutoSrcGenerateRequest inValue = new AutoSrcGenerateRequest();
            inValue.Body = new AutoSrcGenerateRequestBody();
            inValue.Body.prjInfoString = prjInfoString;
            AutoSrcGenerateResponse retVal = ((Com.Pirate.Tool.Client.WebService.SrcAutoGenerateServiceSoap)(this)).AutoSrcGenerate(inValue);
            return retVal.Body.AutoSrcGenerateResult;
        }
    }
}

#pragma warning restore 1591

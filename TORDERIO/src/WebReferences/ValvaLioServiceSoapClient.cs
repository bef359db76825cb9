namespace TORDERIO.WebReferences {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ValvaLioServiceSoapClient : System.ServiceModel.ClientBase<TORDERIO.WebReferences.ValvaLioServiceSoap>, TORDERIO.WebReferences.ValvaLioServiceSoap {
        
        public ValvaLioServiceSoapClient() {
        }

        public ValvaLioServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ValvaLioServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValvaLioServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ValvaLioServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.DateTime GetNetworkTime() {
            return base.Channel.GetNetworkTime();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORDERIO.WebReferences.GetNewestVersionResponse TORDERIO.WebReferences.ValvaLioServiceSoap.GetNewestVersion(TORDERIO.WebReferences.GetNewestVersionRequest request) {
            return base.Channel.GetNewestVersion(request);
        }
        
        public string GetNewestVersion() {
            TORDERIO.WebReferences.GetNewestVersionRequest inValue = new TORDERIO.WebReferences.GetNewestVersionRequest();
            inValue.Body = new TORDERIO.WebReferences.GetNewestVersionRequestBody();
            TORDERIO.WebReferences.GetNewestVersionResponse retVal = ((TORDERIO.WebReferences.ValvaLioServiceSoap)(this)).GetNewestVersion(inValue);
            return retVal.Body.GetNewestVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORDERIO.WebReferences.GetInstallURLByVersionResponse TORDERIO.WebReferences.ValvaLioServiceSoap.GetInstallURLByVersion(TORDERIO.WebReferences.GetInstallURLByVersionRequest request) {
            return base.Channel.GetInstallURLByVersion(request);
        }
        
        public string GetInstallURLByVersion(string version) {
            TORDERIO.WebReferences.GetInstallURLByVersionRequest inValue = new TORDERIO.WebReferences.GetInstallURLByVersionRequest();
            inValue.Body = new TORDERIO.WebReferences.GetInstallURLByVersionRequestBody();
            inValue.Body.version = version;
            TORDERIO.WebReferences.GetInstallURLByVersionResponse retVal = ((TORDERIO.WebReferences.ValvaLioServiceSoap)(this)).GetInstallURLByVersion(inValue);
            return retVal.Body.GetInstallURLByVersionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORDERIO.WebReferences.GetSubscriptionInformationResponse TORDERIO.WebReferences.ValvaLioServiceSoap.GetSubscriptionInformation(TORDERIO.WebReferences.GetSubscriptionInformationRequest request) {
            return base.Channel.GetSubscriptionInformation(request);
        }
        
        public bool GetSubscriptionInformation(ulong keyID, int ToolID, ref System.DateTime subscriptionExp, ref string MaxVersion, ref string MinVersion) {
            TORDERIO.WebReferences.GetSubscriptionInformationRequest inValue = new TORDERIO.WebReferences.GetSubscriptionInformationRequest();
            inValue.Body = new TORDERIO.WebReferences.GetSubscriptionInformationRequestBody();
            inValue.Body.keyID = keyID;
            inValue.Body.ToolID = ToolID;
            inValue.Body.subscriptionExp = subscriptionExp;
            inValue.Body.MaxVersion = MaxVersion;
            inValue.Body.MinVersion = MinVersion;
            TORDERIO.WebReferences.GetSubscriptionInformationResponse retVal = ((TORDERIO.WebReferences.ValvaLioServiceSoap)(this)).GetSubscriptionInformation(inValue);
            subscriptionExp = retVal.Body.subscriptionExp;
            MaxVersion = retVal.Body.MaxVersion;
            MinVersion = retVal.Body.MinVersion;
            return retVal.Body.GetSubscriptionInformationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TORDERIO.WebReferences.GetDatabaseVersionResponse TORDERIO.WebReferences.ValvaLioServiceSoap.GetDatabaseVersion(TORDERIO.WebReferences.GetDatabaseVersionRequest request) {
            return base.Channel.GetDatabaseVersion(request);
        }
        
        public int GetDatabaseVersion(string valvaLioVersion) {
            TORDERIO.WebReferences.GetDatabaseVersionRequest inValue = new TORDERIO.WebReferences.GetDatabaseVersionRequest();
            inValue.Body = new TORDERIO.WebReferences.GetDatabaseVersionRequestBody();
            inValue.Body.valvaLioVersion = valvaLioVersion;
            TORDERIO.WebReferences.GetDatabaseVersionResponse retVal = ((TORDERIO.WebReferences.ValvaLioServiceSoap)(this)).GetDatabaseVersion(inValue);
            return retVal.Body.GetDatabaseVersionResult;
        }
    }
}

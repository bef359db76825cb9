namespace TORDERIO.WebReferences {
    /// <summary>
    /// Represents the input to a call to ValvaLioService.GetNewestVersion.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    public partial class GetNewestVersionRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GUID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int Release;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int Major;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Minor;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int Build;

        /// <remarks/>
        public GetNewestVersionRequestBody() {
        }
        
        /// <remarks/>
        public GetNewestVersionRequestBody(string GUID, int Release, int Major, int Minor, int Build) {
            this.GUID = GUID;
            this.Release = Release;
            this.Major = Major;
            this.Minor = Minor;
            this.Build = Build;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetNewestVersionResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GetNewestVersionResult;
        
        /// <remarks/>
        public GetNewestVersionResponseBody() {
        }
        
        /// <remarks/>
        public GetNewestVersionResponseBody(string GetNewestVersionResult) {
            this.GetNewestVersionResult = GetNewestVersionResult;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInstallURLByVersionResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string GetInstallURLByVersionResult;
        
        /// <remarks/>
        public GetInstallURLByVersionResponseBody() {
        }
        
        /// <remarks/>
        public GetInstallURLByVersionResponseBody(string GetInstallURLByVersionResult) {
            this.GetInstallURLByVersionResult = GetInstallURLByVersionResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSubscriptionInformationResult {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.Xml.XmlNode @string { get; set; }
        
        /// <remarks/>
        public GetSubscriptionInformationResult() {
        }
        
        /// <remarks/>
        public GetSubscriptionInformationResult(System.Xml.XmlNode @string) {
            this.@string = @string;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDatabaseVersionResponseBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int GetDatabaseVersionResult;
        
        /// <remarks/>
        public GetDatabaseVersionResponseBody() {
        }
        
        /// <remarks/>
        public GetDatabaseVersionResponseBody(int GetDatabaseVersionResult) {
            this.GetDatabaseVersionResult = GetDatabaseVersionResult;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInstallURLByVersionRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime dt;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string GUID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MD5;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string version;

        /// <remarks/>
        public GetInstallURLByVersionRequestBody() {
        }
        
        /// <remarks/>
        public GetInstallURLByVersionRequestBody(System.DateTime dt, string GUID, string MD5) {
            this.dt = dt;
            this.GUID = GUID;
            this.MD5 = MD5;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDatabaseVersionRequestBody {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime dt;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string MD5;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string GUID;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string DATABASE;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string VERSION;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string valvaLioVersion;

        /// <remarks/>
        public GetDatabaseVersionRequestBody() {
        }
        
        /// <remarks/>
        public GetDatabaseVersionRequestBody(System.DateTime dt, string MD5, string GUID, string DATABASE, string VERSION) {
            this.dt = dt;
            this.MD5 = MD5;
            this.GUID = GUID;
            this.DATABASE = DATABASE;
            this.VERSION = VERSION;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetNetworkTimeResult {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public System.DateTime GetNetworkTimeResult1;
        
        /// <remarks/>
        public GetNetworkTimeResult() {
        }
        
        /// <remarks/>
        public GetNetworkTimeResult(System.DateTime GetNetworkTimeResult1) {
            this.GetNetworkTimeResult1 = GetNetworkTimeResult1;
        }
    }
    
    /// <summary>
    /// Represents the return of a call to ValvaLioService.GetNetworkTime.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]

    public partial class GetNetworkTimeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNetworkTimeResponse", Namespace="http://www.service.example", Order=0)]
        public GetNetworkTimeResult Body;
        
        /// <remarks/>
        public GetNetworkTimeResponse() {
        }
        
        /// <remarks/>
        public GetNetworkTimeResponse(GetNetworkTimeResult Body) {
            this.Body = Body;
        }
    }
    

    /// <summary>
    /// Represents the output of a call to ValvaLioService.GetNewestVersion.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNewestVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewestVersionResponse", Namespace="http://www.service.example", Order=0)]
        public GetNewestVersionResponseBody Body;
        
        /// <remarks/>
        public GetNewestVersionResponse() {
        }
        
        /// <remarks/>
        public GetNewestVersionResponse(GetNewestVersionResponseBody Body) {
            this.Body = Body;
        }
    }
    

    /// <summary>
    /// Represents the input to a call to ValvaLioService.GetNewestVersion.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNewestVersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewestVersion", Namespace="http://www.service.example", Order=0)]
        public GetNewestVersionRequestBody Body;
        
        /// <remarks/>
        public GetNewestVersionRequest() {
        }
        
        /// <remarks/>
        public GetNewestVersionRequest(GetNewestVersionRequestBody Body) {
            this.Body = Body;
        }
    }
    

    /// <summary>
    /// Represents the output of a call to ValvaLioService.GetInstallURLByVersion.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInstallURLByVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInstallURLByVersionResponse", Namespace="http://www.service.example", Order=0)]
        public GetInstallURLByVersionResponseBody Body;
        
        /// <remarks/>
        public GetInstallURLByVersionResponse() {
        }
        
        /// <remarks/>
        public GetInstallURLByVersionResponse(GetInstallURLByVersionResponseBody Body) {
            this.Body = Body;
        }
    }
    

    /// <summary>
    /// Represents the input to a call to ValvaLioService.GetInstallURLByVersion.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetInstallURLByVersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetInstallURLByVersion", Namespace="http://www.service.example", Order=0)]
        public GetInstallURLByVersionRequestBody Body;
        
        /// <remarks/>
        public GetInstallURLByVersionRequest() {
        }
        
        /// <remarks/>
        public GetInstallURLByVersionRequest(GetInstallURLByVersionRequestBody Body) {
            this.Body = Body;
        }
    }
    

    /// <summary>
    /// Represents the output of a call to ValvaLioService.GetSubscriptionInformation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSubscriptionInformationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSubscriptionInformationResponse", Namespace="http://www.service.example", Order=0)]
        public GetSubscriptionInformationResponseBody Body;
        
        /// <remarks/>
        public GetSubscriptionInformationResponse() {
        }
        
        /// <remarks/>
        public GetSubscriptionInformationResponse(GetSubscriptionInformationResponseBody Body) {
            this.Body = Body;
        }
    }
    

    /// <summary>
    /// Represents the input to a call to ValvaLioService.GetSubscriptionInformation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSubscriptionInformationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSubscriptionInformation", Namespace="http://www.service.example", Order=0)]
        public GetSubscriptionInformationRequestBody Body;
        
        /// <remarks/>
        public GetSubscriptionInformationRequest() {
        }
        
        /// <remarks/>
        public GetSubscriptionInformationRequest(GetSubscriptionInformationRequestBody Body) {
            this.Body = Body;
        }
    }
    

    /// <summary>
    /// Represents the output of a call to ValvaLioService.GetDatabaseVersion.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDatabaseVersionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDatabaseVersionResponse", Namespace="http://www.service.example", Order=0)]
        public GetDatabaseVersionResponseBody Body;
        
        /// <remarks/>
        public GetDatabaseVersionResponse() {
        }
        
        /// <remarks/>
        public GetDatabaseVersionResponse(GetDatabaseVersionResponseBody Body) {
            this.Body = Body;
        }
    }
    
    /// <summary>
    /// Represents the input to a call to ValvaLioService.GetDatabaseVersion.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDatabaseVersionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDatabaseVersion", Namespace="http://www.service.example", Order=0)]
        public GetDatabaseVersionRequestBody Body;
        
        /// <remarks/>
        public GetDatabaseVersionRequest() {
        }
        
        /// <remarks/>
        public GetDatabaseVersionRequest(GetDatabaseVersionRequestBody Body) {
            this.Body = Body;
        }
    }
    
    /// <summary>
    /// This interface provides the service contract for interacting with <see
    /// cref="WebReferences.ValvaLioServiceSoap"/>.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.service.example", ConfigurationName="WebReferences.ValvaLioServiceSoap")]
    public interface ValvaLioServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.service.example/GetNetworkTime", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        System.DateTime GetNetworkTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.service.example/GetNewestVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        TORDERIO.WebReferences.GetNewestVersionResponse GetNewestVersion(TORDERIO.WebReferences.GetNewestVersionRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.service.example/GetInstallURLByVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        TORDERIO.WebReferences.GetInstallURLByVersionResponse GetInstallURLByVersion(TORDERIO.WebReferences.GetInstallURLByVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.service.example/GetSubscriptionInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        TORDERIO.WebReferences.GetSubscriptionInformationResponse GetSubscriptionInformation(TORDERIO.WebReferences.GetSubscriptionInformationRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.service.example/GetDatabaseVersion", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        TORDERIO.WebReferences.GetDatabaseVersionResponse GetDatabaseVersion(TORDERIO.WebReferences.GetDatabaseVersionRequest request);
    }
}

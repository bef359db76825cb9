namespace TORDERIO.WebReferences
{
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    public partial class GetSubscriptionInformationRequestBody
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public ulong keyID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int ToolID;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime subscriptionExp;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MaxVersion;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string MinVersion;

        public GetSubscriptionInformationRequestBody()
        {
        }

        public GetSubscriptionInformationRequestBody(ulong keyID, int ToolID, System.DateTime subscriptionExp, string MaxVersion, string MinVersion)
        {
            this.keyID = keyID;
            this.ToolID = ToolID;
            this.subscriptionExp = subscriptionExp;
            this.MaxVersion = MaxVersion;
            this.MinVersion = MinVersion;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.service.example")]
    public partial class GetSubscriptionInformationResponseBody
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool GetSubscriptionInformationResult;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public System.DateTime subscriptionExp;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string MaxVersion;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string MinVersion;

        public GetSubscriptionInformationResponseBody()
        {
        }

        public GetSubscriptionInformationResponseBody(bool GetSubscriptionInformationResult, System.DateTime subscriptionExp, string MaxVersion, string MinVersion)
        {
            this.GetSubscriptionInformationResult = GetSubscriptionInformationResult;
            this.subscriptionExp = subscriptionExp;
            this.MaxVersion = MaxVersion;
            this.MinVersion = MinVersion;
        }
    }
}

namespace PowerSwitch.CaltaLixSVC {
    using System.Web.Services;
    using System.Web.Services.Description;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// SOAP client of the vendor's update service (document/literal); its address is the
    /// CaltaLixServicesUrl setting.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="CaltaLixServicesSoap", Namespace="http://svc.caltalix.net/")]
    public class CaltaLixServices : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public CaltaLixServices() {
            this.Url = global::PowerSwitch.Properties.Settings.Default.CaltaLixServicesUrl;
        }
        
        /// <summary>
        /// The latest release of the product.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://svc.caltalix.net/UpdateCheck", RequestNamespace="http://svc.caltalix.net/", ResponseNamespace="http://svc.caltalix.net/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public ProductDetails UpdateCheck(int ProductID) {
            object[] results = this.Invoke("UpdateCheck", new object[] {
                        ProductID});
            return ((ProductDetails)(results[0]));
        }
    }
    
    /// <summary>
    /// One release of a product, as the update service describes it.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://svc.caltalix.net/")]
    public class ProductDetails {
        
        public string VersionID;
        
        public string VersionString;
        
        public string Size;
        
        /// <summary>
        /// The lines of what is new, separated by '#'.
        /// </summary>
        public string Detail;
        
        public string ReleaseDate;
    }
}

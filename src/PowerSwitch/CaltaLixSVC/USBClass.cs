/*
 * A record of four strings, mapped by XmlType to a fixed XML namespace and marked Serializable for
 * runtime serialization.
 */
namespace PowerSwitch.CaltaLixSVC {
    using System.Web.Services;
    
    using System.Xml.Serialization;
    
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://svc.caltalix.net/")]
    public sealed class USBClass {
        
        private string licenseField;
        
        private string userNameField;
        
        private string deviceSizeField;
        
        private string systemNameField;
    }
}

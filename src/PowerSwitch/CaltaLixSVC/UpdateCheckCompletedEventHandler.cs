/*
 * Signature of the handler run when the asynchronous UpdateCheck call completes, receiving its
 * event args.
 */
namespace PowerSwitch.CaltaLixSVC {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public delegate void UpdateCheckCompletedEventHandler(object sender, AsyncCompletionEvents.UpdateCheckCompletedEventArgs e);
}

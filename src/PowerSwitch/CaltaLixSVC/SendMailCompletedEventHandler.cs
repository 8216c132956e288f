/*
 * Signature of the handler run when the asynchronous SendMail call completes, receiving its event
 * args.
 */
namespace PowerSwitch.CaltaLixSVC {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public delegate void SendMailCompletedEventHandler(object sender, AsyncCompletionEvents.SendMailCompletedEventArgs e);
}

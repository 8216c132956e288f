/*
 * Holds one asynchronous operation's outcome: error, cancellation flag and caller state go to
 * AsyncCompletedEventArgs, and the results stay in a private array.
 */
namespace AsyncCompletionEvents {
    using System;
    
    
    public sealed class SendMailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SendMailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
    }
}

/*
 * Reads and writes SOAP message headers by key, under one fixed namespace, for the current WCF
 * operation.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Ixdalin.Vms.Shared.WebServices.Contracts.Shared {
    public class VmsCallContext {
        private const string HeaderNamespace = "http://www.securityvendor.example/Vms/";

        /// <summary>
        /// Returns default(T) when there is no operation context or no incoming header matches the
        /// key.
        /// </summary>
        public static T Get<T>(string headerKey) {

            var operationContext = OperationContext.Current;
            if(operationContext != null) {

                var indexOfHeader = OperationContext.Current.IncomingMessageHeaders.FindHeader(headerKey, HeaderNamespace);

                if(indexOfHeader != -1) {
                    return OperationContext.Current.IncomingMessageHeaders.GetHeader<T>(headerKey, HeaderNamespace); 
                }
            }

            return default(T);
        }

        /// <summary>
        /// Writes to outgoing headers, not incoming ones, so Get on the same side does not see the
        /// value; a current operation context is required.
        /// </summary>
        public static void Set<T>(string headerKey, T value) {
            OperationContext.Current.
                OutgoingMessageHeaders.
                Add(MessageHeader.CreateHeader(headerKey, HeaderNamespace, value));
        }
    }
}

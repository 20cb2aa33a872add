/*
 * Client proxy for one SOAP RPC call, getExtendedPermissionList. Each call sends the session's
 * service id in the irmHeader SOAP header. The constructor sets the endpoint URL and builds that
 * header, so one proxy serves one session. The method passes its four arguments to Invoke in order
 * and returns the reply's first value as a string.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Proxy for the security service.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SecurityControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class SecurityControllerEJBService : SoapHttpClientProtocol {
        /// <summary>
        /// Public because the SoapHeader attribute below names this member and the protocol reads
        /// it on every call, so a later change to serviceId changes what the next call sends.
        /// </summary>
        public IRMHeader irmHeader;

        public SecurityControllerEJBService(string serviceId, string url)
        {
            this.Url = url;
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }
        /// <summary>
        /// Direction In: the header goes out with the request only, and no header is read back from
        /// the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getExtendedPermissionList(long filePlanComponentId, string filter, int blockStart, int blockSize)
        {
            // Invoke sends the arguments by position, so their order and count must match the
            // operation; a SOAP fault comes back from Invoke as a SoapException.
            object[] results = this.Invoke("getExtendedPermissionList", new object[] {
                        filePlanComponentId,
                        filter,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
    }
}

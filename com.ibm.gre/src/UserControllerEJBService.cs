/*
 * Client proxy for one SOAP RPC call, getUserId. The call sends no arguments, only the irmHeader
 * SOAP header holding the session's service id, and returns the reply's first value as a long. The
 * constructor sets the endpoint URL and that header, so each proxy is bound to one session.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Proxy for the user service.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class UserControllerEJBService : SoapHttpClientProtocol {
        public IRMHeader irmHeader;

        public UserControllerEJBService(string serviceId, string url)
        {
            this.Url = url;
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public long getUserId()
        {
            // An empty argument array: the service id in the header is the call's only input.
            object[] results = this.Invoke("getUserId", new object[0]);
            // Unboxing throws InvalidCastException if the reply value is not a boxed long.
            return ((long)(results[0]));
        }
    }
}

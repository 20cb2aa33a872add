/*
 * Client proxy for two SOAP RPC calls. Each sends the session's service id in the irmHeader SOAP
 * header and returns the reply's first value as a string. The constructor sets the endpoint URL
 * and creates that header, so one proxy serves one session. getFilePlanComponent asks about an
 * existing component within a view. getNewComponent asks about a new component of a definition
 * under a parent component. Both pass options through unchanged.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Proxy for the template service: the fields of a component, with their values, or of a new one of a definition. The options value asks for pick lists (1), profiles (2) or both (3).
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="TemplateControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class TemplateControllerEJBService : SoapHttpClientProtocol {
        public IRMHeader irmHeader;

        public TemplateControllerEJBService(string serviceId, string url)
        {
            this.Url = url;
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }
        /// <summary>
        /// The header attribute must name the irmHeader field exactly; Direction In sends it with
        /// the request only.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getFilePlanComponent(long filePlanComponentId, long filePlanViewId, int options)
        {
            // The arguments go by position in this order, and options is sent as given with no
            // check of its range.
            object[] results = this.Invoke("getFilePlanComponent", new object[] {
                        filePlanComponentId,
                        filePlanViewId,
                        options});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getNewComponent(long definitionId, long parentFilePlanComponentId, long filePlanViewId, int options)
        {
            // Same pattern with a definition id and a parent component id first; any change in the
            // order or count of the arguments would no longer match the operation.
            object[] results = this.Invoke("getNewComponent", new object[] {
                        definitionId,
                        parentFilePlanComponentId,
                        filePlanViewId,
                        options});
            return ((string)(results[0]));
        }
    }
}

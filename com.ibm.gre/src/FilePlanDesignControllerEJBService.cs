/*
 * SOAP proxy for the file plan design endpoint. It lists, reads, adds and deletes file plan views.
 * It works like the batch proxy: the constructor keeps the URL and puts the session's service id
 * into an IRMHeader that every method sends. Each method passes its arguments by position to
 * Invoke and casts the first reply element to its return type.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Proxy for the file plan design service: the file plan views.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FilePlanDesignControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class FilePlanDesignControllerEJBService : SoapHttpClientProtocol {
        /// <summary>
        /// Must stay public and be named irmHeader, because the SoapHeader attributes look it up by
        /// that name.
        /// </summary>
        public IRMHeader irmHeader;

        /// <summary>
        /// Nothing is sent here; the URL and header are only stored until the first call.
        /// </summary>
        public FilePlanDesignControllerEJBService(string serviceId, string url)
        {
            this.Url = url;
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getFilePlanViewList(bool onlyRootNavigation)
        {
            object[] results = this.Invoke("getFilePlanViewList", new object[] {
                        onlyRootNavigation});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getFilePlanViewByID(long filePlanViewId)
        {
            object[] results = this.Invoke("getFilePlanViewByID", new object[] {
                        filePlanViewId});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public long addFilePlanView(string fieldsXML)
        {
            // The new view's id comes back as the first reply element. The (long) unboxing throws
            // InvalidCastException for any other type, including a boxed Int32.
            object[] results = this.Invoke("addFilePlanView", new object[] {
                        fieldsXML});
            return ((long)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public void deleteFilePlanView(long filePlanViewId)
        {
            // Returns nothing; a failure on the server comes back as an exception from Invoke, not
            // as a return value.
            this.Invoke("deleteFilePlanView", new object[] {
                        filePlanViewId});
        }
    }
}

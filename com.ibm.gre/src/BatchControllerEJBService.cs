/*
 * SOAP proxy for the batch controller endpoint, which ClientSession.getBatchController builds from
 * the session's service id and URL. The constructor stores the URL and puts the id in an
 * IRMHeader. Every web method is marked to send that header, so each call carries the session
 * without a parameter for it. Each method hands its operation name and arguments, in signature
 * order, to Invoke and casts the first reply element to the declared return type.
 * deleteFinishedTask discards the reply.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// Proxy for the batch service: tasks that run on the server, their status and their results.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BatchControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class BatchControllerEJBService : SoapHttpClientProtocol {
        /// <summary>
        /// The SoapHeader attributes name this member and the framework reads it by reflection, so
        /// it must stay public and be named irmHeader or the attributes no longer find it.
        /// </summary>
        public IRMHeader irmHeader;

        public BatchControllerEJBService(string serviceId, string url)
        {
            this.Url = url;
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string beginTask(int taskType, string fieldsXML, string taskName, string description)
        {
            // Invoke maps this array onto the method's parameters by position, so its order must
            // match the signature.
            object[] results = this.Invoke("beginTask", new object[] {
                        taskType,
                        fieldsXML,
                        taskName,
                        description});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public int getTaskStatus(string taskId)
        {
            object[] results = this.Invoke("getTaskStatus", new object[] {
                        taskId});
            // The (int) unboxing throws InvalidCastException unless the reply element is a boxed
            // Int32.
            return ((int)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getTaskList(long userId)
        {
            object[] results = this.Invoke("getTaskList", new object[] {
                        userId});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getTaskResultsByID(string taskId, int resultType, int blockStart, int blockSize)
        {
            // Both block arguments are sent as given; TransitionResultsForm passes 0 for each.
            object[] results = this.Invoke("getTaskResultsByID", new object[] {
                        taskId,
                        resultType,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public void deleteFinishedTask(string taskId)
        {
            // Nothing is returned, but a server fault still comes back as an exception from
            // Invoke.
            this.Invoke("deleteFinishedTask", new object[] {
                        taskId});
        }
    }
}

/*
 * Wraps a remote SOAP service for navigating file plan views, components and partitions as typed
 * C# calls. The constructor stores the endpoint URL and builds one IRMHeader holding the service
 * id. Every operation is marked with SoapHeader("irmHeader", In), so the value of that field at
 * call time is serialized into each outgoing request. Each operation packs its arguments into an
 * object array in signature order, passes it to the inherited Invoke under its own method name,
 * and casts element 0 of the result to the declared return type. Only Url and the header persist
 * between calls.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these proxy methods. The binding attribute
    /// ties every operation to one binding name and XML namespace.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="NavigationControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class NavigationControllerEJBService : SoapHttpClientProtocol {
        /// <summary>
        /// The framework reads this field on each call rather than copying it at construction.
        /// Replacing the header or changing serviceId later therefore changes what later requests
        /// carry.
        /// </summary>
        public IRMHeader irmHeader;

        /// <summary>
        /// Both arguments come from the caller, and nothing here checks either of them.
        /// </summary>
        public NavigationControllerEJBService(string serviceId, string url)
        {
            // Url is inherited from the base class and is the address that every Invoke posts to.
            this.Url = url;
            // The header must exist before the first call, because each operation names this field
            // as its inbound header.
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }

        /// <summary>
        /// Selects RPC style with an empty SOAP action and the same namespace for request and
        /// response elements. Every operation below carries this pair of attributes, and their
        /// order on a method has no effect.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getTargetList(long filePlanViewId, long filePlanComponentId, long partId, string compDefList, int blockStart, int blockSize)
        {
            // Invoke looks up this method's metadata by the name string, so the string must match
            // the C# method name exactly. The array is serialized positionally against the
            // parameter list, so its order must follow the signature. A server fault is thrown
            // from here as a SoapException, and the block values are sent without any client-side
            // range check.
            object[] results = this.Invoke("getTargetList", new object[] {
                        filePlanViewId,
                        filePlanComponentId,
                        partId,
                        compDefList,
                        blockStart,
                        blockSize});
            // Element 0 of the results array holds the operation's return value.
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public long getPartitionIdByFullPath(string path, int dualNamingOption)
        {
            // Follows the same pattern as getTargetList, except that the result comes back boxed
            // and is unboxed to long.
            object[] results = this.Invoke("getPartitionIdByFullPath", new object[] {
                        path,
                        dualNamingOption});
            // Unboxing requires a long in results[0]; a null element throws NullReferenceException
            // instead of yielding zero.
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getPartitionIdListByFullPath(string fullPath, int dualNamingOption)
        {
            // Returns a string rather than a long, so any parsing of the returned text is left to
            // the caller.
            object[] results = this.Invoke("getPartitionIdListByFullPath", new object[] {
                        fullPath,
                        dualNamingOption});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public long getFilePlanComponentIdByFullPath(string fullPath, int option)
        {
            // option goes out as a plain int; no allowed values are defined or checked on this
            // side.
            object[] results = this.Invoke("getFilePlanComponentIdByFullPath", new object[] {
                        fullPath,
                        option});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getFilePlanComponentIdListByFullPath(string fullPath, int option)
        {
            object[] results = this.Invoke("getFilePlanComponentIdListByFullPath", new object[] {
                        fullPath,
                        option});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getFullPathById(long fileComponentId, long viewId, int option)
        {
            // The order sent is fileComponentId, viewId, option. Swapping the two longs would
            // still compile but would deliver each value to the wrong parameter.
            object[] results = this.Invoke("getFullPathById", new object[] {
                        fileComponentId,
                        viewId,
                        option});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFullPathListById(long fileComponentId, int option)
        {
            object[] results = this.Invoke("getFullPathListById", new object[] {
                        fileComponentId,
                        option});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getSourceList(long filePlanViewId, long filePlanComponentId, int blockStart, int blockSize)
        {
            // Unlike getTargetList, this takes no partId, so the array has four elements ending
            // with the two block values.
            object[] results = this.Invoke("getSourceList", new object[] {
                        filePlanViewId,
                        filePlanComponentId,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getPartitionFullPathById(long partId, long viewId, int dualNamingOption)
        {
            // partId and viewId are both long, so only their position in this array keeps them
            // apart on the wire.
            object[] results = this.Invoke("getPartitionFullPathById", new object[] {
                        partId,
                        viewId,
                        dualNamingOption});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getPartitionFullPathListById(long partId, int dualNamingOption)
        {
            object[] results = this.Invoke("getPartitionFullPathListById", new object[] {
                        partId,
                        dualNamingOption});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getPartitionList(long fpcId, long viewId)
        {
            // Takes no block values; getPartitionListWithBlocking sends the same two ids followed
            // by blockStart and blockSize.
            object[] results = this.Invoke("getPartitionList", new object[] {
                        fpcId,
                        viewId});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFilePlanViewList(int blockStart, int blockSize)
        {
            // This is the only navigation operation without ids; it sends just the two block
            // values.
            object[] results = this.Invoke("getFilePlanViewList", new object[] {
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getPartitionListWithBlocking(long fpcId, long viewId, int blockStart, int blockSize)
        {
            object[] results = this.Invoke("getPartitionListWithBlocking", new object[] {
                        fpcId,
                        viewId,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getTargetListWithFilter(long filePlanViewId, long filePlanComponentId, long partId, string filterXML, int blockStart, int blockSize)
        {
            // filterXML is sent as a string parameter, so any markup inside it is escaped as text
            // rather than inserted as elements in the request.
            object[] results = this.Invoke("getTargetListWithFilter", new object[] {
                        filePlanViewId,
                        filePlanComponentId,
                        partId,
                        filterXML,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getComponentTree(long filePlanViewId, long filePlanComponentId, long partId, string filterXML, int blockSize)
        {
            // Takes blockSize but no blockStart, so the array has five elements and ends with
            // blockSize.
            object[] results = this.Invoke("getComponentTree", new object[] {
                        filePlanViewId,
                        filePlanComponentId,
                        partId,
                        filterXML,
                        blockSize});
            return ((string)(results[0]));
        }

    }
}

/*
 * Exposes the query and report-layout operations of a SOAP service as typed methods. Construction
 * stores the endpoint URL and an IRMHeader carrying the service id, and every operation sends that
 * field as an inbound SOAP header read at call time. Each method packs its arguments in signature
 * order into an object array and calls the inherited Invoke with its own name. It then casts
 * element 0 of the result to string or long, or discards the result for void operations. Nothing
 * is cached; each call is one request and one response.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;

    /// <summary>
    /// These attributes make the debugger step over the class and keep it opening as plain code.
    /// They also fix the binding name and namespace used by every operation.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="QueryControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class QueryControllerEJBService : SoapHttpClientProtocol {
        /// <summary>
        /// This field is public and mutable. Whatever it holds when an operation runs goes into
        /// that request's header, so an instance carries one service id at a time unless the field
        /// is changed between calls.
        /// </summary>
        public IRMHeader irmHeader;

        /// <summary>
        /// The endpoint and service id are required up front, and neither is validated here.
        /// </summary>
        public QueryControllerEJBService(string serviceId, string url) {
            this.Url = url;
            // Created before any call, because each operation names this field as its inbound
            // header.
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }
        /// <summary>
        /// Both attributes appear on every operation in this class, in varying order, which changes
        /// nothing. They select RPC encoding, an empty SOAP action and one namespace for requests
        /// and responses.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string runQuery(string strFieldsXML, int queryResultOption)
        {
            // strFieldsXML goes out as an escaped string value, not as embedded XML elements.
            // queryResultOption is an unchecked int.
            object[] results = this.Invoke("runQuery", new object[] {
                        strFieldsXML,
                        queryResultOption});
            // A cast to string passes a null element through instead of throwing.
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string runQueryById(long lQueryID, int queryResultOption)
        {
            // The id is boxed as a long and must stay first in the array to match the signature.
            object[] results = this.Invoke("runQueryById", new object[] {
                        lQueryID,
                        queryResultOption});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getReportObjectsList(int objecType)
        {
            // In RPC style the parameter names become the element names in the request, so
            // renaming objecType changes what the server receives.
            object[] results = this.Invoke("getReportObjectsList", new object[] {
                        objecType});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getReportColumnsList(long definitionId)
        {
            object[] results = this.Invoke("getReportColumnsList", new object[] {
                        definitionId});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public long addQuery(string strFieldsXML)
        {
            // Unboxing results[0] to long throws NullReferenceException if the response carries no
            // value.
            object[] results = this.Invoke("addQuery", new object[] {
                        strFieldsXML});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setUserGroupListToQuery(long lQueryID, string strXmlList)
        {
            // For a void operation, the response is still awaited and a SOAP fault still raises
            // SoapException; any returned values are dropped.
            this.Invoke("setUserGroupListToQuery", new object[] {
                        lQueryID,
                        strXmlList});
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteQuery(long lQueryID)
        {
            // Completing without an exception is the only sign of success this method gives.
            this.Invoke("deleteQuery", new object[] {
                        lQueryID});
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteUserGroupListFromQuery(long lQueryID, string strXmlList)
        {
            this.Invoke("deleteUserGroupListFromQuery", new object[] {
                        lQueryID,
                        strXmlList});
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getQueryById(long lQueryID)
        {
            object[] results = this.Invoke("getQueryById", new object[] {
                        lQueryID});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getQueryList(string strFiltersXML)
        {
            object[] results = this.Invoke("getQueryList", new object[] {
                        strFiltersXML});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public void updateQuery(long lQueryID, string strImage)
        {
            // strImage is sent exactly as given; no encoding or length handling happens on this
            // side.
            this.Invoke("updateQuery", new object[] {
                        lQueryID,
                        strImage});
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getUserGroupListForQuery(long lQueryID, int usrGrpTyp, string filter, int blockStart, int blockSize)
        {
            // The five arguments go out in fixed order: id, usrGrpTyp, filter, then the two block
            // values. getUserGroupListForReportLayout below uses the same shape with a report
            // layout id first.
            object[] results = this.Invoke("getUserGroupListForQuery", new object[] {
                        lQueryID,
                        usrGrpTyp,
                        filter,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getQueryListForUser(long lUserID)
        {
            object[] results = this.Invoke("getQueryListForUser", new object[] {
                        lUserID});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addReportLayout(string fieldsXML)
        {
            // Has the same shape as addQuery: a fields string goes in and a long comes out, under
            // the same unboxing rule.
            object[] results = this.Invoke("addReportLayout", new object[] {
                        fieldsXML});
            return ((long)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setUserGroupListToReportLayout(long reportLayoutID, string strXmlList)
        {
            // Mirrors setUserGroupListToQuery for report layouts, with the same two-element order
            // of id then list string.
            this.Invoke("setUserGroupListToReportLayout", new object[] {
                        reportLayoutID,
                        strXmlList});
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteReportLayout(long reportLayoutID)
        {
            this.Invoke("deleteReportLayout", new object[] {
                        reportLayoutID});
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteUserGroupListFromReportLayout(long lReportLayoutID, string strXmlList)
        {
            // The id comes first and the list string second, matching the signature, as in the
            // other delete operations.
            this.Invoke("deleteUserGroupListFromReportLayout", new object[] {
                        lReportLayoutID,
                        strXmlList});
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getReportLayoutById(long lReportLayoutID)
        {
            object[] results = this.Invoke("getReportLayoutById", new object[] {
                        lReportLayoutID});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getReportLayoutList()
        {
            // An operation without parameters still needs an empty array, because Invoke
            // serializes exactly the elements it is given against the parameter list.
            object[] results = this.Invoke("getReportLayoutList", new object[0]);
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void updateReportLayout(long lReportLayoutID, string fieldsXML)
        {
            this.Invoke("updateReportLayout", new object[] {
                        lReportLayoutID,
                        fieldsXML});
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getReportLayoutListForUser(long lUserID, long lFilePlanComponentDefinitionID)
        {
            // Both ids are long, so swapping them would compile and still send each value into the
            // wrong parameter.
            object[] results = this.Invoke("getReportLayoutListForUser", new object[] {
                        lUserID,
                        lFilePlanComponentDefinitionID});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getReportLayoutListForFilePlanComponentDefinition(long lFilePlanComponentDefinitionID)
        {
            object[] results = this.Invoke("getReportLayoutListForFilePlanComponentDefinition", new object[] {
                        lFilePlanComponentDefinitionID});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public string getUserGroupListForReportLayout(long reportLayoutId, int usrGrpTyp, string filter, int blockStart, int blockSize)
        {
            object[] results = this.Invoke("getUserGroupListForReportLayout", new object[] {
                        reportLayoutId,
                        usrGrpTyp,
                        filter,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getPrintableVersion(string xml, string reportLt)
        {
            // xml and reportLt are both strings and go out in that order, with their contents
            // escaped as text.
            object[] results = this.Invoke("getPrintableVersion", new object[] {
                        xml,
                        reportLt});
            return ((string)(results[0]));
        }
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string runListing(long definitionId, string listingQuery)
        {
            // definitionId comes before listingQuery, and the result is cast straight to string,
            // so a null result reaches the caller unchanged.
            object[] results = this.Invoke("runListing", new object[] {
                        definitionId,
                        listingQuery});
            return ((string)(results[0]));
        }
    }
}

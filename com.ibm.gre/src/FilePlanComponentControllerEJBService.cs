/*
 * Turns calls on a remote SOAP service into typed .NET method calls. Each service method packs its
 * arguments into an object array and passes them, with an operation name string, to the inherited
 * SoapHttpClientProtocol.Invoke. It then casts the first element of the returned array back to the
 * declared return type, or ignores the result for void methods. The constructor must run first,
 * because it sets the endpoint Url and builds the single irmHeader object that every method's
 * SoapHeader attribute attaches to each outgoing request. Most operations carry XML or list data
 * as plain strings, and parsing them is left to the caller.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;


    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these thin wrappers and back into the
    /// calling code. DesignerCategory("code") makes Visual Studio open the class as code rather
    /// than as a designer surface. WebServiceBinding names the SOAP binding and namespace that the
    /// method attributes below belong to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="FilePlanComponentControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class FilePlanComponentControllerEJBService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sent as a SOAP header on every call, because each method's SoapHeaderAttribute names
        /// this field by the string "irmHeader". Renaming the field without changing those strings
        /// breaks every call. The framework reads the field each time a call is made. Because it is
        /// public and belongs to the instance, any change to it, such as a new serviceId, applies
        /// to all later calls on this proxy, and concurrent calls on one instance share the same
        /// header object.
        /// </summary>
        public IRMHeader irmHeader;

        /// <summary>
        /// Neither argument is validated here. A bad or null url only shows up as a failure on the
        /// first service call, and serviceId goes into the header exactly as given.
        /// </summary>
        public FilePlanComponentControllerEJBService(string serviceId, string url) {
            // Url is the base-class property that Invoke posts every request to, so all methods
            // below talk to this one endpoint.
            Url = url;
            // Each proxy builds its own header, so two proxies created with different service ids
            // never share header state.
            irmHeader = new IRMHeader();
            irmHeader.serviceId = serviceId;
        }

        /// <summary>
        /// The empty first argument sends an empty SOAPAction. RPC style wraps the arguments in an
        /// element named after the operation, in the given request namespace, and reads the reply
        /// from the response namespace. Every method below repeats this same pair of attributes,
        /// and the SoapHeader line is what adds irmHeader to the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addFilePlanComponent(long definitionId, string filePlanXml, long parentFilePlanCompID) {
            // The name string must match this method's own name, because Invoke looks up the
            // calling method's attributes by that name. The array order must match the parameter
            // order. For example, addFilePlanComponent(5, xml, 12) sends {5L, xml, 12L}, which is
            // serialized as definitionId, filePlanXml and parentFilePlanCompID elements in that
            // order.
            object[] results = this.Invoke("addFilePlanComponent", new object[] {
                        definitionId,
                        filePlanXml,
                        parentFilePlanCompID});
            // The reply is deserialized to the declared long, so this cast is an unboxing. If the
            // response carries no value, results[0] is null and the unboxing throws instead of
            // returning 0.
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFilePlanComponentById(long filePlanComponentId) {
            // A string result is cast without unboxing, so a missing value comes back as null
            // rather than throwing. Callers must therefore check for null themselves.
            object[] results = this.Invoke("getFilePlanComponentById", new object[] {
                        filePlanComponentId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string deleteFilePlanComponent(long filePlanComponentId, int recordHostAction) {
            // A SOAP fault from the server surfaces here as a SoapException, and a network or HTTP
            // failure as a WebException. Neither is caught anywhere in this class, so they reach
            // the caller. recordHostAction is sent as a plain int, and the proxy gives no meaning
            // to its values.
            object[] results = this.Invoke("deleteFilePlanComponent", new object[] {
                        filePlanComponentId,
                        recordHostAction});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFilePlanComponentByBarCode(string barCode) {
            // The bar code string is passed through unchanged, so trimming or case handling, if
            // needed, must happen before this call.
            object[] results = this.Invoke("getFilePlanComponentByBarCode", new object[] {
                        barCode});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long getFilePlanComponentPrimaryViewId(long filePlanComponentId) {
            // Same unboxing rule as the other long results: an absent value throws rather than
            // yielding a default.
            object[] results = this.Invoke("getFilePlanComponentPrimaryViewId", new object[] {
                        filePlanComponentId});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFilePlanComponentStructure(long definitionId) {
            // Takes a definition id rather than a component id. The returned string is handed back
            // unparsed.
            object[] results = this.Invoke("getFilePlanComponentStructure", new object[] {
                        definitionId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string updateFilePlanComponent(long filePlanComponentId, string componentXML, bool forceUpdate) {
            // When forceUpdate is false or true, the same three-element request is sent with only
            // the boolean differing. How the flag is honoured is decided remotely.
            object[] results = this.Invoke("updateFilePlanComponent", new object[] {
                        filePlanComponentId,
                        componentXML,
                        forceUpdate});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFilePlanComponentField(long filePlanComponentId, string fieldName) {
            // Both the id and the field name are sent as is. The field value comes back as a
            // string whatever its type is on the server.
            object[] results = this.Invoke("getFilePlanComponentField", new object[] {
                        filePlanComponentId,
                        fieldName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setFilePlanComponentField(long filePlanComponentId, string fieldName, string fieldValue) {
            // Void wrappers discard Invoke's result array, but Invoke still waits for the reply
            // and throws on a fault. A normal return therefore means the server answered without a
            // fault.
            this.Invoke("setFilePlanComponentField", new object[] {
                        filePlanComponentId,
                        fieldName,
                        fieldValue});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAutoClassifyString(string autoClassifyProg, string objectToAutoClassify) {
            // Both arguments are opaque strings to this proxy. Whatever classification text the
            // server produces is returned unchanged.
            object[] results = this.Invoke("getAutoClassifyString", new object[] {
                        autoClassifyProg,
                        objectToAutoClassify});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getRegisteredPermissionDescendants(long filePlanComponentID, int blockSize, bool startFlg, long recordHostId) {
            // All four values, including blockSize and startFlg, are forwarded unchanged. If
            // results come in blocks, the caller must repeat the call with whatever arguments the
            // service expects for later blocks, because this proxy keeps no position between
            // calls.
            object[] results = this.Invoke("getRegisteredPermissionDescendants", new object[] {
                        filePlanComponentID,
                        blockSize,
                        startFlg,
                        recordHostId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void addSource(long filePlanComponentId, string sourceList) {
            // sourceList is one string, not a collection, so the caller must build whatever list
            // format the service accepts before calling.
            this.Invoke("addSource", new object[] {
                        filePlanComponentId,
                        sourceList});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void addTarget(long filePlanComponentId, string targetList) {
            // Mirrors addSource with a target list. Nothing is returned, so success is known only
            // from the absence of an exception.
            this.Invoke("addTarget", new object[] {
                        filePlanComponentId,
                        targetList});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAllowedLocalActionList(string filePlanComponentList) {
            // Takes a list of components as a single string and returns the allowed actions as a
            // single string. No per-item typing happens on this side.
            object[] results = this.Invoke("getAllowedLocalActionList", new object[] {
                        filePlanComponentList});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAllowedHostActionList(string hostRecordList, long recordHostID) {
            // Unlike getAllowedLocalActionList, this also sends a record host id alongside the
            // list string. Both values must be supplied in this order.
            object[] results = this.Invoke("getAllowedHostActionList", new object[] {
                        hostRecordList,
                        recordHostID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAllowedSourceList(long filePlanComponentId, long filePlanViewId) {
            // The view id comes second here, after the component id. This is the reverse of
            // setSource, which puts the view id first.
            object[] results = this.Invoke("getAllowedSourceList", new object[] {
                        filePlanComponentId,
                        filePlanViewId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAllowedTargetList(long filePlanComponentId, long filePlanViewId) {
            // Same argument shape as getAllowedSourceList. Only the operation name string differs.
            object[] results = this.Invoke("getAllowedTargetList", new object[] {
                        filePlanComponentId,
                        filePlanViewId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void removeFromSource(long filePlanComponentId, long sourceId, long filePlanViewId) {
            // Removes by explicit source id within a view. All three ids are sent, and none is
            // checked locally.
            this.Invoke("removeFromSource", new object[] {
                        filePlanComponentId,
                        sourceId,
                        filePlanViewId});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void removeTarget(long filePlanComponentId, long targetId, long filePlanViewId) {
            // Same three-id shape as removeFromSource, with a target id in the middle position.
            this.Invoke("removeTarget", new object[] {
                        filePlanComponentId,
                        targetId,
                        filePlanViewId});
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string setSource(long viewId, long filePlanComponentId, long oldSourceId, long newSourceId, long partId) {
            // The argument order here starts with viewId, unlike most methods in this class, which
            // lead with the component id. Swapping the first two longs still compiles but sends
            // the values to the wrong elements. partId is the fifth value.
            object[] results = this.Invoke("setSource", new object[] {
                        viewId,
                        filePlanComponentId,
                        oldSourceId,
                        newSourceId,
                        partId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setTarget(long viewId, long filePlanComponentId, long oldTargetId, long newTargetId) {
            // Shares setSource's first four arguments in the same order, but has no partId and
            // returns nothing.
            this.Invoke("setTarget", new object[] {
                        viewId,
                        filePlanComponentId,
                        oldTargetId,
                        newTargetId});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string addPermissions(long filePlanComponentID, string permissionList) {
            // The permission list travels as one string. The string result is returned as is, with
            // no parsing.
            object[] results = this.Invoke("addPermissions", new object[] {
                        filePlanComponentID,
                        permissionList});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string changePermissions(long filePlanComponentID, string permissionList) {
            // Same shape and return type as addPermissions. Only the operation name differs.
            object[] results = this.Invoke("changePermissions", new object[] {
                        filePlanComponentID,
                        permissionList});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long setPermissions(long filePlanComponentID, string permissionList) {
            // Unlike the other permission calls, this one returns a long. The result is therefore
            // unboxed and throws if the reply holds no value, rather than returning null.
            object[] results = this.Invoke("setPermissions", new object[] {
                        filePlanComponentID,
                        permissionList});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string deletePermissions(long filePlanComponentID, string permissionList) {
            // Returns a string like addPermissions and changePermissions, so of this group only
            // setPermissions needs the long handling.
            object[] results = this.Invoke("deletePermissions", new object[] {
                        filePlanComponentID,
                        permissionList});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string inheritFromParent(long filePlanComponentID, bool resetDescendentsFlg) {
            // resetDescendentsFlg is serialized as a boolean element. The proxy sends the same
            // request for either value apart from that flag.
            object[] results = this.Invoke("inheritFromParent", new object[] {
                        filePlanComponentID,
                        resetDescendentsFlg});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string resetDescendents(long filePlanComponentID) {
            // Takes only the component id. Unlike inheritFromParent, there is no flag to choose.
            object[] results = this.Invoke("resetDescendents", new object[] {
                        filePlanComponentID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getPermissionList(long filePlanComponentID, long filePlanCompDefinitionID, string filter, int blockStart, int blockSize) {
            // Five values are sent in this order: component id, definition id, filter, blockStart,
            // blockSize. A null filter is handed to the serializer rather than replaced with an
            // empty string. Paging is left entirely to the service and the caller.
            object[] results = this.Invoke("getPermissionList", new object[] {
                        filePlanComponentID,
                        filePlanCompDefinitionID,
                        filter,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void supercede(long supercedingFPCId, long supercededFPCId, System.DateTime supercedeDate, long viewId) {
            // supercedeDate is a DateTime serialized by the XML serializer as a dateTime value.
            // Its Kind can affect how the time is written, so callers should be consistent about
            // local or UTC values.
            this.Invoke("supercede", new object[] {
                        supercedingFPCId,
                        supercededFPCId,
                        supercedeDate,
                        viewId});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getEffectiveUserPermissionsList(long filePlanComponentID) {
            // Takes just the component id. The permission data comes back as one string.
            object[] results = this.Invoke("getEffectiveUserPermissionsList", new object[] {
                        filePlanComponentID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getNextEligiblePhase(long filePlanComponentID, string referenceDate, long phaseID) {
            // referenceDate is a string, not a DateTime, so the caller decides its format. The
            // proxy performs no conversion.
            object[] results = this.Invoke("getNextEligiblePhase", new object[] {
                        filePlanComponentID,
                        referenceDate,
                        phaseID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long getDescendentsCount(long filePlanComponentId, long filePlanViewId) {
            // The count is unboxed from the reply as a long. A missing value throws rather than
            // reading as zero.
            object[] results = this.Invoke("getDescendentsCount", new object[] {
                        filePlanComponentId,
                        filePlanViewId});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public int isFilePlanComponentDeleteAllowed(long filePlanComponentId) {
            object[] results = this.Invoke("isFilePlanComponentDeleteAllowed", new object[] {
                        filePlanComponentId});
            // The answer is an int, not a bool. The cast unboxes to int, and callers must compare
            // it against the values the service defines rather than treating it as true or false.
            return ((int)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addFilePlanComponentToFullPath(long definitionId, string filePlanXml, string fullPath, int dualNamingOption) {
            // Places a new component by a path string instead of a parent id. dualNamingOption is
            // forwarded as a plain int.
            object[] results = this.Invoke("addFilePlanComponentToFullPath", new object[] {
                        definitionId,
                        filePlanXml,
                        fullPath,
                        dualNamingOption});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addFilePlanComponentToPartition(long definitionId, string filePlanXml, long parentFilePlanCompID, long partId) {
            // Same as addFilePlanComponent with a fourth partition id appended, so the first three
            // positions keep their meaning.
            object[] results = this.Invoke("addFilePlanComponentToPartition", new object[] {
                        definitionId,
                        filePlanXml,
                        parentFilePlanCompID,
                        partId});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addPartition(long fpcId, string xml) {
            // The XML describing the partition is sent as given. The long returned from the reply
            // follows the same unboxing rule as the other long results.
            object[] results = this.Invoke("addPartition", new object[] {
                        fpcId,
                        xml});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getPartitionById(long partId) {
            // The partition comes back as a string, and null passes through without error.
            object[] results = this.Invoke("getPartitionById", new object[] {
                        partId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void updatePartition(long partId, string xml) {
            // Void, so any rejection of the XML shows up only as a SoapException from Invoke.
            this.Invoke("updatePartition", new object[] {
                        partId,
                        xml});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void addToSet(long memberFpcId1, long memberFpcId2, long viewId) {
            // Sends two member component ids and then the view id. The position of each id in the
            // array decides which element it fills.
            this.Invoke("addToSet", new object[] {
                        memberFpcId1,
                        memberFpcId2,
                        viewId});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void removeFromSet(long memberFpcId, long viewId) {
            // Takes a single member id and a view id, unlike addToSet, which takes two member ids.
            this.Invoke("removeFromSet", new object[] {
                        memberFpcId,
                        viewId});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string deletePartition(long partId, int recordHostAction) {
            // Same shape as deleteFilePlanComponent, with a partition id in place of the component
            // id. recordHostAction is again forwarded untouched.
            object[] results = this.Invoke("deletePartition", new object[] {
                        partId,
                        recordHostAction});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getMembersOfSet(long memberFpcId, long viewId, int blockStart, int blockSize) {
            // blockStart and blockSize are passed through, as in getPermissionList. To fetch more
            // members, the caller issues further calls, because no cursor is kept here.
            object[] results = this.Invoke("getMembersOfSet", new object[] {
                        memberFpcId,
                        viewId,
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long getLastSetMemberId(long memberFpcId, long viewId) {
            // The id is unboxed from the reply as a long. An empty reply throws an exception
            // rather than returning a sentinel.
            object[] results = this.Invoke("getLastSetMemberId", new object[] {
                        memberFpcId,
                        viewId});
            return ((long)(results[0]));
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string setSourceWithInheritanceOptions(long viewId, long filePlanComponentId, long oldSourceId, long newSourceId, long partId, string inheritanceOptionsXML) {
            // Takes the same first five arguments as setSource in the same order, starting with
            // viewId, then adds the inheritance options XML string as the sixth element.
            object[] results = this.Invoke("setSourceWithInheritanceOptions", new object[] {
                        viewId,
                        filePlanComponentId,
                        oldSourceId,
                        newSourceId,
                        partId,
                        inheritanceOptionsXML});
            // Returns the string reply unchanged, like setSource.
            return ((string)(results[0]));
        }
    }
}

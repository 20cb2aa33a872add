/*
 * Client proxies for two SOAP services. One covers attribute and component definitions. The other
 * covers hosts, engine and per-user configuration, session values, favorites and column lists.
 * Each class derives from SoapHttpClientProtocol and takes a service id and an endpoint URL in its
 * constructor, then stores the id in a header object that every method attaches to its outgoing
 * request. Each method packs its arguments into an object array in parameter order and passes it,
 * with its own name, to the blocking Invoke call. It then casts the first returned element to
 * string or long, or discards the result for void methods. The only state a proxy keeps between
 * calls is its Url and its header field, so after construction the methods can be called in any
 * order.
 */
namespace com.ibm.gre {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these generated-style members, and
    /// DesignerCategory("code") keeps the class opening in code view. The binding name and
    /// namespace identify which SOAP binding the proxy's calls belong to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DefinitionControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class DefinitionControllerEJBService : System.Web.Services.Protocols.SoapHttpClientProtocol {
                
        /// <summary>
        /// Must stay a public field because SoapHeaderAttribute on every method below names it by
        /// the string "irmHeader". Renaming it without updating those attributes breaks header
        /// binding. Each instance owns its own header, so changing serviceId here affects only
        /// later calls on this proxy.
        /// </summary>
        public IRMHeader irmHeader;

        /// <summary>
        /// Both values are stored before any call is possible, because Invoke posts to Url and
        /// serializes irmHeader on every request. Neither argument is checked here, so a bad URL or
        /// id only shows up when the first method runs.
        /// </summary>
        public DefinitionControllerEJBService (string serviceId, string url) {
            this.Url = url;
            this.irmHeader = new IRMHeader();
            this.irmHeader.serviceId = serviceId;
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAttributeDefinitionList() {
            // The string passed to Invoke must equal this C# method's name, since Invoke finds the
            // method's SOAP metadata by that name. An empty array is passed because the operation
            // has no parameters, and results[0] holds the decoded return value.
            object[] results = this.Invoke("getAttributeDefinitionList", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAttributeDefinitionByID(long attributeDefID) {
            // The long id is boxed into the single-element argument array. A string cast on the
            // result yields null rather than throwing if the response carries no value.
            object[] results = this.Invoke("getAttributeDefinitionByID", new object[] {
                        attributeDefID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getAttributeDefinitionByCompDefID(long componentDefinitionDefID) {
            // Same pattern as the ID lookup, but keyed by a component definition id. The result
            // comes back as a single string that the caller must interpret.
            object[] results = this.Invoke("getAttributeDefinitionByCompDefID", new object[] {
                        componentDefinitionDefID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addAttributeDefinition(string str) {
            // The string argument is sent as is. The long cast is an unboxing conversion, so
            // results[0] must be a boxed long, as the serializer produces from this method's
            // declared return type.
            object[] results = this.Invoke("addAttributeDefinition", new object[] {
                        str});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteAttributeDefinition(long attrDefID) {
            // Nothing is read from Invoke's result, so success is signalled only by the absence of
            // an exception; a SOAP fault from the service surfaces as a SoapException thrown from
            // Invoke.
            this.Invoke("deleteAttributeDefinition", new object[] {
                        attrDefID});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getComponentDefinitionById(long filePlanCompDefId) {
            // Lookup by a single long id; the parameter name is part of the RPC message, so
            // renaming it changes the element the service receives.
            object[] results = this.Invoke("getComponentDefinitionById", new object[] {
                        filePlanCompDefId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getComponentDefinitionList() {
            // Parameterless list call; like the attribute list, the whole list arrives in one
            // string.
            object[] results = this.Invoke("getComponentDefinitionList", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteComponentDefinition(long definitionId) {
            // Void delete by id; like the other void methods it reports failure only by exception.
            this.Invoke("deleteComponentDefinition", new object[] {
                        definitionId});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getComponentDefinitionByName(string definitionName) {
            // Looks up by name instead of id. The name is sent unmodified, so any matching rules
            // such as case are left to the service.
            object[] results = this.Invoke("getComponentDefinitionByName", new object[] {
                        definitionName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void updateComponentDefinition(long definitionId, string definitionName) {
            // The array order, id then name, must match the parameter order, because Invoke maps
            // array elements to parameters by position. Swapping them would send a long where a
            // string is expected.
            this.Invoke("updateComponentDefinition", new object[] {
                        definitionId,
                        definitionName});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void updateAttributeDefinition(long attrDefID, string strXML) {
            // Takes the attribute id and a string payload, in that order; the payload passes
            // through without any parsing or validation on this side.
            this.Invoke("updateAttributeDefinition", new object[] {
                        attrDefID,
                        strXML});
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addComponentDefinition(string xml) {
            // Counterpart to addAttributeDefinition for components. It returns a long, unboxed
            // from results[0], and the only input is the xml string.
            object[] results = this.Invoke("addComponentDefinition", new object[] {
                        xml});
            return ((long)(results[0]));
        }
    }
    
    /// <summary>
    /// Second proxy, built on the same base class and attributes as the definition proxy but bound
    /// to the configuration controller binding.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConfigurationControllerEJBSoapBinding", Namespace="http://ibm.com")]
    public class ConfigurationControllerEJBService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Same rules as the definition proxy's header field: it must be public and named
        /// "irmHeader" for the SoapHeaderAttribute references below. This proxy keeps its own
        /// instance, so a service id set on one proxy is not seen by the other.
        /// </summary>
        public IRMHeader irmHeader;

        /// <summary>
        /// Mirrors the definition proxy's constructor. Url and the header's serviceId are fixed
        /// here, and each later call reuses them until a caller changes them.
        /// </summary>
        public ConfigurationControllerEJBService (string serviceId, string url) {
            this.Url = url;
            this.irmHeader = new IRMHeader();
            this.irmHeader.serviceId = serviceId;
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addHost(string host) {
            // Sends the host as one string and returns a long from the response, unboxed from the
            // first result element.
            object[] results = this.Invoke("addHost", new object[] {
                        host});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void updateHost(long hostId, string host) {
            // Id first, then the host string, matching the parameter order that Invoke uses
            // positionally.
            this.Invoke("updateHost", new object[] {
                        hostId,
                        host});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteHost(long hostID) {
            // Void delete keyed by a long host id; the proxy sends it without checking that the id
            // exists.
            this.Invoke("deleteHost", new object[] {
                        hostID});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void updateHostPassword(long hostID, string currentPassword, string newPassword) {
            // Three parameters go in the order id, current password, new password; they are
            // ordinary string parameters of the RPC body. The proxy does no comparison or checking
            // of them before sending.
            this.Invoke("updateHostPassword", new object[] {
                        hostID,
                        currentPassword,
                        newPassword});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long getHostIDByHostName(string hostName) {
            // Name-to-id lookup returning long. Because the result is unboxed, a response without
            // a value would fail at the cast instead of returning a default.
            object[] results = this.Invoke("getHostIDByHostName", new object[] {
                        hostName});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getHostList() {
            // Parameterless list call returning the full host list as one string.
            object[] results = this.Invoke("getHostList", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getHostByID(long hostID) {
            // Single-host lookup by the same kind of long id used by updateHost and deleteHost.
            object[] results = this.Invoke("getHostByID", new object[] {
                        hostID});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getEngineConfigValueList() {
            // Returns all engine configuration values in one string, with no filter argument,
            // unlike getPartialEngineConfigValueList further down.
            object[] results = this.Invoke("getEngineConfigValueList", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getEngineConfigValue(string key, int type) {
            // Engine values are addressed by a key and an int type, sent in that order. For
            // example, key "k" with type 2 travels as the array {"k", 2}. The set and delete
            // methods below take the same pair in the same order.
            object[] results = this.Invoke("getEngineConfigValue", new object[] {
                        key,
                        type});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setEngineConfigValue(string key, int type, string value) {
            // The value follows the key and type, so the array is {key, type, value}. Nothing is
            // returned, so callers cannot read back an id from this call.
            this.Invoke("setEngineConfigValue", new object[] {
                        key,
                        type,
                        value});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteEngineConfigValue(string key, int type) {
            // Takes the same (key, type) pair as the get and set methods; reordering the array
            // would mismatch the parameters.
            this.Invoke("deleteEngineConfigValue", new object[] {
                        key,
                        type});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getPartialEngineConfigValueList(string xmlString) {
            // Takes a single string argument that is forwarded unchanged, unlike
            // getEngineConfigValueList, which takes none.
            object[] results = this.Invoke("getPartialEngineConfigValueList", new object[] {
                        xmlString});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getUserConfigListByUser(long userID, string pattern) {
            // User config listing takes a user id and a pattern string. The pattern is passed
            // through, so how it matches keys is up to the service.
            object[] results = this.Invoke("getUserConfigListByUser", new object[] {
                        userID,
                        pattern});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getUserConfigValue(long userID, string key) {
            // Reads one user value by user id and key; the result is a string and may be null if
            // the response holds no value.
            object[] results = this.Invoke("getUserConfigValue", new object[] {
                        userID,
                        key});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteUserConfigValue(long userID, string key) {
            // Void delete addressed by the same (userID, key) pair as the getters and
            // setUserConfigValue.
            this.Invoke("deleteUserConfigValue", new object[] {
                        userID,
                        key});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getEffectiveUserConfigValue(long userID, string key) {
            // Same arguments as getUserConfigValue but calls a distinct operation name. The two
            // must not be swapped, since each name selects separate metadata in Invoke.
            object[] results = this.Invoke("getEffectiveUserConfigValue", new object[] {
                        userID,
                        key});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long setUserConfigValue(long userID, string key, string value) {
            // Unlike setEngineConfigValue, this setter returns a long unboxed from results[0].
            // Arguments are sent as userID, key, value.
            object[] results = this.Invoke("setUserConfigValue", new object[] {
                        userID,
                        key,
                        value});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getNextBarCode() {
            // No arguments are sent; each call is a separate request, and the returned string is
            // taken from the first result element.
            object[] results = this.Invoke("getNextBarCode", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setFullPathDelimiters(string strLevelDelimiter, string strFullPathDelimiter, string strPrefixDelimiter, string emptyCodeDelimiter, string strPartitionDelimiter) {
            // Five delimiter strings are sent in a fixed order: level, full path, prefix, empty
            // code, partition. Every one must be supplied on each call, because the proxy has no
            // way to change only one.
            this.Invoke("setFullPathDelimiters", new object[] {
                        strLevelDelimiter,
                        strFullPathDelimiter,
                        strPrefixDelimiter,
                        emptyCodeDelimiter,
                        strPartitionDelimiter});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void resetHostPassword(long hostID, string newPassword) {
            // Takes only the host id and new password, with no current password, unlike
            // updateHostPassword. The two methods map to separate operations.
            this.Invoke("resetHostPassword", new object[] {
                        hostID,
                        newPassword});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getUserSessionValue(string key) {
            // Session values are keyed only by a string; no user id is passed, so the only
            // per-caller context sent alongside it is the irmHeader.
            object[] results = this.Invoke("getUserSessionValue", new object[] {
                        key});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setUserSessionValue(string key, string value) {
            // Pairs with getUserSessionValue: the key first, then the value.
            this.Invoke("setUserSessionValue", new object[] {
                        key,
                        value});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getHostCapabilities(long hostId) {
            // Capabilities are fetched per host id and returned as one string.
            object[] results = this.Invoke("getHostCapabilities", new object[] {
                        hostId});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void shiftFavorite(long favoriteId, int direction) {
            // Sends a favorite id and an int direction unchanged. The proxy applies no range check
            // to direction, so any int reaches the service.
            this.Invoke("shiftFavorite", new object[] {
                        favoriteId,
                        direction});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void updateFavorite(long favoriteId, string favoriteXML) {
            // Replaces a favorite's content by id with the supplied string, in the order id then
            // content.
            this.Invoke("updateFavorite", new object[] {
                        favoriteId,
                        favoriteXML});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public long addFavorite(string favoriteXML) {
            // Returns a long unboxed from the response, the same numeric type the other favorite
            // methods take as favoriteId.
            object[] results = this.Invoke("addFavorite", new object[] {
                        favoriteXML});
            return ((long)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFavoriteList() {
            // Parameterless call returning all favorites as one string.
            object[] results = this.Invoke("getFavoriteList", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getFavoriteHomePage() {
            // Parameterless call; the favorite it refers to is not chosen by any argument here.
            object[] results = this.Invoke("getFavoriteHomePage", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteFavorites(string favoriteList) {
            // Deletion takes a single string rather than a long id, so several favorites are
            // passed in one value whose format the proxy does not build or check.
            this.Invoke("deleteFavorites", new object[] {
                        favoriteList});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getConfigurableColumnList(long definitionId, int type, int blockStart, int blockSize, string sortOrder) {
            // Arguments go in the order definitionId, type, blockStart, blockSize, sortOrder. For
            // example, asking for the first 50 rows with blockStart 0 sends {definitionId, type,
            // 0, 50, sortOrder}. The proxy does no paging arithmetic itself.
            object[] results = this.Invoke("getConfigurableColumnList", new object[] {
                        definitionId,
                        type,
                        blockStart,
                        blockSize,
                        sortOrder});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setUserColumnList(long definitionId, int type, string xml) {
            // User column lists are addressed by (definitionId, type) plus a string payload, and
            // the same pair is used by the effective-get and delete calls below.
            this.Invoke("setUserColumnList", new object[] {
                        definitionId,
                        type,
                        xml});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getEffectiveUserColumnList(long definitionId, int type) {
            // Reads by the same (definitionId, type) pair as setUserColumnList but through a
            // separate operation that returns a string.
            object[] results = this.Invoke("getEffectiveUserColumnList", new object[] {
                        definitionId,
                        type});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void deleteUserColumnList(long definitionId, int type) {
            // Void delete for the user column list addressed by (definitionId, type).
            this.Invoke("deleteUserColumnList", new object[] {
                        definitionId,
                        type});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public void setSystemColumnList(long definitionId, int type, string xml) {
            // Same signature and argument order as setUserColumnList but a different operation
            // name. The Invoke string decides which list is written, so the two must not be
            // swapped.
            this.Invoke("setSystemColumnList", new object[] {
                        definitionId,
                        type,
                        xml});
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [System.Web.Services.Protocols.SoapHeaderAttribute("irmHeader", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        public string getSystemColumnList(long definitionId, int type) {
            // Reads the system list by (definitionId, type), pairing with setSystemColumnList
            // above.
            object[] results = this.Invoke("getSystemColumnList", new object[] {
                        definitionId,
                        type});
            return ((string)(results[0]));
        }
    }
}

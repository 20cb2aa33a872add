#pragma warning disable 1591

namespace IRMProxies.ibm.com {
    using System.Diagnostics;
    using System.Web.Services;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these bodies rather than into them, and
    /// DesignerCategory("code") keeps designers from opening the class in design view.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ComponentDesignControllerEJBBeanSoapBinding", Namespace="http://ibm.com")]
    public class ComponentDesignControllerEJBBeanService : System.Web.Services.Protocols.SoapHttpClientProtocol, IComponentDesignControllerEJBBeanService {
        
        /// <summary>
        /// Header object attached to each request. Every method below names this field as "id" in
        /// its SoapHeader attribute, so the field name and those strings must stay in step;
        /// renaming one without the others breaks every call. Direction In means a header in the
        /// server's reply is never read back into it.
        /// </summary>
        public IRMHeader id;
        
        /// <summary>
        /// Only sets the default endpoint. Invoke posts to whatever Url holds at the moment of the
        /// call, so a caller aiming at another server assigns Url after construction and before the
        /// first call.
        /// </summary>
        public ComponentDesignControllerEJBBeanService() {
            this.Url = "http://localhost:9080/IRMWebServices/services/ComponentDesignControllerEJBBean";
        }
        
        /// <summary>
        /// RPC-encoded call with an empty SOAPAction; the value is read from the reply element
        /// addPickListReturn. The IDispatch MarshalAs on the return applies only when the method is
        /// reached through COM interop.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("addPickListReturn")]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        public object addPickList(string name, int dataType) {
            // Invoke finds this method's SOAP metadata by the name string, so it must equal the C#
            // method name. The array entries are matched to parameters by position, so name must
            // come before dataType.
            object[] results = this.Invoke("addPickList", new object[] {
                        name,
                        dataType});
            // The reply is converted, not cast. A reply read back as the string "17" or as an int
            // 17 both become the long 17, boxed as object. A null entry becomes 0, since
            // Convert.ToInt64 returns 0 for null.
            return System.Convert.ToInt64(results[0]);
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPickListByIdReturn")]
        public string getPickListById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object pickListId) {
            // A COM caller passes the id as a string because of the BStr marshalling.
            // Convert.ToInt64 turns "1024" into 1024L before the request is built, and a
            // non-numeric string throws FormatException before anything is sent.
            object[] results = this.Invoke("getPickListById", new object[] {
                        System.Convert.ToInt64(pickListId)});
            // A direct cast: a null element gives null, while a reply element of any other type
            // throws InvalidCastException rather than being converted.
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPickListListReturn")]
        public string getPickListList(int blockStart, int blockSize) {
            // blockStart and blockSize pass through unchanged as ints. Nothing here checks their
            // range, so zero or negative values reach the server as they are.
            object[] results = this.Invoke("getPickListList", new object[] {
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getEmptyProfileReturn")]
        public string getEmptyProfile([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object filePlanCompDefID) {
            // Uses the same string-to-Int64 conversion as the other ids. A value just past
            // Int64.MaxValue, such as "9223372036854775808", throws OverflowException here.
            object[] results = this.Invoke("getEmptyProfile", new object[] {
                        System.Convert.ToInt64(filePlanCompDefID)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProfileImageByNameReturn")]
        public string getProfileImageByName(string definitionName, string profileName) {
            // Both names travel as plain strings, definitionName then profileName. Swapping the
            // array entries would send each value under the other parameter's element.
            object[] results = this.Invoke("getProfileImageByName", new object[] {
                        definitionName,
                        profileName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProfileByNameReturn")]
        public string getProfileByName(string definitionName, string profileName) {
            // Has the same argument shape as getProfileImageByName and differs only in the
            // operation name string and the reply element, so copying one method into the other
            // means changing both.
            object[] results = this.Invoke("getProfileByName", new object[] {
                        definitionName,
                        profileName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProfileImageByIdReturn")]
        public string getProfileImageById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object profileId) {
            // Convert.ToInt64 also accepts boxed numbers from managed callers. A double 12.5
            // rounds to 12 and 13.5 to 14, because halves round to the even neighbour.
            object[] results = this.Invoke("getProfileImageById", new object[] {
                        System.Convert.ToInt64(profileId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProfileByIdReturn")]
        public string getProfileById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object profileId) {
            // A null profileId is not rejected: Convert.ToInt64(null) yields 0, so a missing id is
            // sent to the server as 0.
            object[] results = this.Invoke("getProfileById", new object[] {
                        System.Convert.ToInt64(profileId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProfileListReturn")]
        public string getProfileList() {
            // There are no parameters, so an empty array is passed. The id header is still
            // attached because of the SoapHeader attribute above.
            object[] results = this.Invoke("getProfileList", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProfileListByComponentDefinitionIdReturn")]
        public string getProfileListByComponentDefinitionId([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object definitonId) {
            // The request element for this argument takes the C# parameter name definitonId as
            // written, so renaming the parameter changes the message the server receives.
            object[] results = this.Invoke("getProfileListByComponentDefinitionId", new object[] {
                        System.Convert.ToInt64(definitonId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultByNameReturn")]
        public string getDefaultByName(string definitionName, string defaultName) {
            // The second string is defaultName rather than a profile name. It is otherwise the
            // same two-string, positional call as the profile lookups above.
            object[] results = this.Invoke("getDefaultByName", new object[] {
                        definitionName,
                        defaultName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultImageByNameReturn")]
        public string getDefaultImageByName(string definitionName, string defaultName) {
            object[] results = this.Invoke("getDefaultImageByName", new object[] {
                        definitionName,
                        defaultName});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultImageByIdReturn")]
        public string getDefaultImageById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object defaultId) {
            // String ids are parsed with the default integer style, so surrounding whitespace and
            // a sign are accepted: " 42 " becomes 42 and "-7" becomes -7. "4.0" throws
            // FormatException.
            object[] results = this.Invoke("getDefaultImageById", new object[] {
                        System.Convert.ToInt64(defaultId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultByIdReturn")]
        public string getDefaultById([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object defaultId) {
            // The reply is read from the element getDefaultByIdReturn named in the attribute
            // above; if the server names it differently, the value is not picked up.
            object[] results = this.Invoke("getDefaultById", new object[] {
                        System.Convert.ToInt64(defaultId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultListReturn")]
        public string getDefaultList() {
            object[] results = this.Invoke("getDefaultList", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultListByDefinitionIdReturn")]
        public string getDefaultListByDefinitionId([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object definitionId) {
            // The id is converted once, as the only array entry.
            object[] results = this.Invoke("getDefaultListByDefinitionId", new object[] {
                        System.Convert.ToInt64(definitionId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefaultListForUserGroupReturn")]
        public string getDefaultListForUserGroup([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object userId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object definitionId) {
            // Both ids are converted in argument order, userId first. If userId fails to convert,
            // definitionId is never examined and no request goes out.
            object[] results = this.Invoke("getDefaultListForUserGroup", new object[] {
                        System.Convert.ToInt64(userId),
                        System.Convert.ToInt64(definitionId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getProfileListForUserGroupReturn")]
        public string getProfileListForUserGroup([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object userId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object definitionId) {
            // The same pair of conversions as getDefaultListForUserGroup; only the operation name
            // and the reply element differ.
            object[] results = this.Invoke("getProfileListForUserGroup", new object[] {
                        System.Convert.ToInt64(userId),
                        System.Convert.ToInt64(definitionId)});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPickListEntryListReturn")]
        public string getPickListEntryList([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object pickListId, int blockStart, int blockSize) {
            // One converted id is mixed with two ints passed unchanged. For pickListId "5",
            // blockStart 0 and blockSize 50, the array sent is {5L, 0, 50}.
            object[] results = this.Invoke("getPickListEntryList", new object[] {
                        System.Convert.ToInt64(pickListId),
                        blockStart,
                        blockSize});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getPickListEntryListForUserReturn")]
        public string getPickListEntryListForUser([System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object pickListId, [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] object userId) {
            // Both ids go through Convert.ToInt64, so either one being non-numeric stops the call
            // on the client side.
            object[] results = this.Invoke("getPickListEntryListForUser", new object[] {
                        System.Convert.ToInt64(pickListId),
                        System.Convert.ToInt64(userId)});
            return ((string)(results[0]));
        }
    }
}
#pragma warning restore 1591

/*
 * Client for a session-level SOAP service. getDataSourceList, login and hostLogin are sent without
 * any header, while logout and every method whose name ends in AsString send the public id field
 * as an inbound header, so id must be filled before those calls. Each method hands its arguments
 * to the inherited Invoke by operation name; every method except logout casts the first reply
 * element to string, and logout discards the reply. RecordManagerException is a plain field holder
 * that the SOAP serializer maps by the name and namespace in its SoapType attribute.
 */
#pragma warning disable 1591

namespace IRMProxies.ibm.com {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ClientControllerEJBBeanSoapBinding", Namespace="http://ibm.com")]
    public class ClientControllerEJBBeanService : System.Web.Services.Protocols.SoapHttpClientProtocol, IClientControllerEJBBeanService {
        
        /// <summary>
        /// Sent only with methods whose SoapHeader attribute names "id". The three sign-in calls
        /// lack that attribute, so whatever this field holds is not attached to them.
        /// </summary>
        public IRMHeader id;
        
        public ClientControllerEJBBeanService() {
            // Default endpoint. Assigning Url later redirects every following call, because Invoke
            // reads it each time.
            this.Url = "http://irmserver.example:9080/IRMWebServices/services/ClientControllerEJBBean";
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDataSourceListReturn")]
        public string getDataSourceList() {
            // Needs no session: the list is what a login dialog offers before anyone signs in.
            object[] results = this.Invoke("getDataSourceList", new object[0]);
            // Cast, not conversion: a null reply element stays null, and an element of another
            // type throws InvalidCastException.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// There is no SoapHeader attribute, so this call goes out without the id header. The
        /// arguments are positional, in the order userName, password, dataSource, language.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("loginReturn")]
        public string login(string userName, string password, string dataSource, string language) {
            // The reply is the service id that later calls carry in the "id" header.
            object[] results = this.Invoke("login", new object[] {
                        userName,
                        password,
                        dataSource,
                        language});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Seven strings are sent in parameter order. Here password comes after dataSource, unlike
        /// login, so the array entries must keep exactly this sequence.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("hostLoginReturn")]
        public string hostLogin(string userName, string hostName, string hostUserName, string hostPassword, string dataSource, string password, string language) {
            // A host signs in on behalf of its own user; the server checks the host's account.
            object[] results = this.Invoke("hostLogin", new object[] {
                        userName,
                        hostName,
                        hostUserName,
                        hostPassword,
                        dataSource,
                        password,
                        language});
            // The result is the string in the reply element hostLoginReturn, read as the first
            // entry of the result array.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends the id header. As a void operation it expects no return element, and the array
        /// Invoke returns is discarded.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        public void logout() {
            this.Invoke("logout", new object[0]);
        }
        
        /// <summary>
        /// Each of the following AsString methods takes no arguments, sends the id header and
        /// returns the reply string as received. They differ only in the operation name and the
        /// reply element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getQueryControllerAsStringReturn")]
        public string getQueryControllerAsString() {
            // A SOAP fault from the server surfaces here as a SoapException thrown by Invoke, so
            // the return line is reached only on a normal reply.
            object[] results = this.Invoke("getQueryControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getNavigationControllerAsStringReturn")]
        public string getNavigationControllerAsString() {
            // A transport failure, such as no service answering at Url, throws WebException from
            // Invoke instead.
            object[] results = this.Invoke("getNavigationControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFilePlanComponentContentControllerAsStringReturn")]
        public string getFilePlanComponentContentControllerAsString() {
            object[] results = this.Invoke("getFilePlanComponentContentControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getLifeCycleDesignControllerAsStringReturn")]
        public string getLifeCycleDesignControllerAsString() {
            object[] results = this.Invoke("getLifeCycleDesignControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getUserControllerAsStringReturn")]
        public string getUserControllerAsString() {
            // The name string is how Invoke finds this method's metadata. Renaming the C# method
            // without changing the string makes every call to it fail.
            object[] results = this.Invoke("getUserControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getToolsControllerAsStringReturn")]
        public string getToolsControllerAsString() {
            object[] results = this.Invoke("getToolsControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFilePlanComponentControllerAsStringReturn")]
        public string getFilePlanComponentControllerAsString() {
            object[] results = this.Invoke("getFilePlanComponentControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getRecordsOperationsControllerAsStringReturn")]
        public string getRecordsOperationsControllerAsString() {
            object[] results = this.Invoke("getRecordsOperationsControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getDefinitionControllerAsStringReturn")]
        public string getDefinitionControllerAsString() {
            // The reply element is getDefinitionControllerAsStringReturn. A reply without it
            // leaves the first entry null, and null is what is returned.
            object[] results = this.Invoke("getDefinitionControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getFilePlanDesignControllerAsStringReturn")]
        public string getFilePlanDesignControllerAsString() {
            object[] results = this.Invoke("getFilePlanDesignControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getConfigurationControllerAsStringReturn")]
        public string getConfigurationControllerAsString() {
            object[] results = this.Invoke("getConfigurationControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getComponentDesignControllerAsStringReturn")]
        public string getComponentDesignControllerAsString() {
            // This operation's name string matches the reply element named on its attribute.
            object[] results = this.Invoke("getComponentDesignControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityControllerAsStringReturn")]
        public string getSecurityControllerAsString() {
            object[] results = this.Invoke("getSecurityControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("id", Direction=System.Web.Services.Protocols.SoapHeaderDirection.In)]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://ibm.com", ResponseNamespace="http://ibm.com")]
        [return: System.Xml.Serialization.SoapElementAttribute("getSecurityManagementControllerAsStringReturn")]
        public string getSecurityManagementControllerAsString() {
            // The call blocks until the reply arrives or the inherited Timeout elapses.
            object[] results = this.Invoke("getSecurityManagementControllerAsString", new object[0]);
            return ((string)(results[0]));
        }
    }
    
    /// <summary>
    /// Public fields are read and written as elements by their names, so a renamed field no longer
    /// matches its element and stays at its default when a message is read.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RecordManagerException", "http://util.engine.gre.ibm.com")]
    public class RecordManagerException {
        
        /// <summary>
        /// errorKey and exceptionType stay 0 when their elements are absent, so a 0 cannot be told
        /// apart from a missing value.
        /// </summary>
        public int errorKey;
        
        public string message;
        
        public string description;
        
        /// <summary>
        /// Typed object, so the CLR type of the value read is chosen from the type information in
        /// the message rather than fixed here.
        /// </summary>
        public object locale;
        
        public string source;
        
        public int exceptionType;
        
        public string version;
        
        public string localizedXML;
        
        /// <summary>
        /// Also typed object, and filled the same way as locale.
        /// </summary>
        public object realException;
        
        public string XML;
        
        /// <summary>
        /// The same type as the enclosing class, so nested exceptions form a chain that can be read
        /// to any depth; a null field ends the chain.
        /// </summary>
        public RecordManagerException rootException;
        
        /// <summary>
        /// Left false when the message carries no such element.
        /// </summary>
        public bool handledError;
    }
}
#pragma warning restore 1591

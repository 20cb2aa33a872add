/*
 * Holds the server address and, once a login succeeds, the service id the server issued. login and
 * hostLogin each go through a new client controller proxy and record the returned id along with
 * the user details. Every controller getter then builds a new proxy, addressed by getUrl and
 * carrying the current id. A proxy copies the id when it is built, so one made before login keeps
 * a null id and does not see a later login. The client controller comes from IRMProxies.ibm.com
 * and takes the id through its id header field; the other proxies take it in their constructors.
 */
namespace com.ibm.gre {
    using IRMProxies.ibm.com;

    /// <summary>
    /// One signed-in session with the records server at serverNamePort ("host:port"). Login keeps
    /// the service id the server returns, and each getter hands out a proxy for one controller
    /// that carries that id.
    /// </summary>
    public class ClientSession {
        /// <summary>
        /// Expected as host:port; it goes into every URL unchanged.
        /// </summary>
        protected string m_serverNamePort;
        protected string m_serviceId;
        protected string m_userName;
        protected string m_dataSource;
        protected bool m_isHostLogin;
        protected string m_hostUserName;

        public ClientSession(string serverNamePort)
        {
            m_serverNamePort = serverNamePort;
        }

        /// <summary>
        /// The service id of the signed-in session, or null before login.
        /// </summary>
        public string ServiceId
        {
            get { return m_serviceId; }
        }

        /// <summary>
        /// Joins the http scheme, this host:port, the fixed path IRMWebServices/services and the
        /// service name. For UserControllerEJB the URL ends in
        /// /IRMWebServices/services/UserControllerEJB.
        /// </summary>
        protected string getUrl(string service)
        {
            return "http://" + m_serverNamePort + "/IRMWebServices/services/" + service;
        }

        protected IClientControllerEJBBeanService getClientController()
        {
            ClientControllerEJBBeanService controller = new ClientControllerEJBBeanService();
            controller.Url = getUrl("ClientControllerEJBBean");
            controller.id = new IRMProxies.ibm.com.IRMHeader();
            // Before login this is null, so the login calls themselves go out without a service
            // id.
            controller.id.serviceId = m_serviceId;
            return controller;
        }

        public string getDataSourceList()
        {
            return getClientController().getDataSourceList();
        }

        public string login(string userName, string password, string dataSource, string language)
        {
            // If the call throws, the assignments below are skipped and the previous session state
            // stays in place.
            m_serviceId = getClientController().login(userName, password, dataSource, language);
            m_userName = userName;
            m_dataSource = dataSource;
            // Resetting the host fields keeps a plain login that follows a host login from
            // carrying over the earlier host user name.
            m_isHostLogin = false;
            m_hostUserName = null;
            return m_serviceId;
        }

        public string hostLogin(string userName, string hostName, string hostUserName, string hostPassword, string dataSource, string password, string language)
        {
            m_serviceId = getClientController().hostLogin(userName, hostName, hostUserName, hostPassword, dataSource, password, language);
            m_userName = userName;
            m_dataSource = dataSource;
            m_isHostLogin = true;
            // Only the host user name is kept; neither password is stored.
            m_hostUserName = hostUserName;
            return m_serviceId;
        }

        /// <summary>
        /// The string passed to getUrl is the server endpoint name, which is the proxy class name
        /// without its Service suffix.
        /// </summary>
        public NavigationControllerEJBService getNavigationController()
        {
            return new NavigationControllerEJBService(m_serviceId, getUrl("NavigationControllerEJB"));
        }

        public QueryControllerEJBService getQueryController()
        {
            return new QueryControllerEJBService(m_serviceId, getUrl("QueryControllerEJB"));
        }

        public FilePlanComponentControllerEJBService getFilePlanComponentController()
        {
            return new FilePlanComponentControllerEJBService(m_serviceId, getUrl("FilePlanComponentControllerEJB"));
        }

        public TemplateControllerEJBService getTemplateController()
        {
            return new TemplateControllerEJBService(m_serviceId, getUrl("TemplateControllerEJB"));
        }

        public FilePlanDesignControllerEJBService getFilePlanDesignController()
        {
            return new FilePlanDesignControllerEJBService(m_serviceId, getUrl("FilePlanDesignControllerEJB"));
        }

        public ConfigurationControllerEJBService getConfigurationController()
        {
            return new ConfigurationControllerEJBService(m_serviceId, getUrl("ConfigurationControllerEJB"));
        }

        public DefinitionControllerEJBService getDefinitionController()
        {
            return new DefinitionControllerEJBService(m_serviceId, getUrl("DefinitionControllerEJB"));
        }

        public SecurityControllerEJBService getSecurityController()
        {
            return new SecurityControllerEJBService(m_serviceId, getUrl("SecurityControllerEJB"));
        }

        public BatchControllerEJBService getBatchController()
        {
            return new BatchControllerEJBService(m_serviceId, getUrl("BatchControllerEJB"));
        }

        public UserControllerEJBService getUserController()
        {
            return new UserControllerEJBService(m_serviceId, getUrl("UserControllerEJB"));
        }
    }
}

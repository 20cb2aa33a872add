namespace IRMProxies.ibm.com {

    /// <summary>
    /// The client-controller calls a session makes: the data sources, sign-in and sign-out.
    /// </summary>
    public interface IClientControllerEJBBeanService {

        string getDataSourceList();

        string login(string userName, string password, string dataSource, string language);

        string hostLogin(string userName, string hostName, string hostUserName, string hostPassword, string dataSource, string password, string language);

        void logout();
    }
}

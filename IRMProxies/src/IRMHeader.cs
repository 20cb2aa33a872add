namespace IRMProxies.ibm.com {
    using System.Web.Services.Protocols;

    /// <summary>
    /// The SOAP header every proxy sends: the service id that login returned, which the server
    /// uses to find the caller's session.
    /// </summary>
    public class IRMHeader : SoapHeader {

        public string serviceId;
    }
}

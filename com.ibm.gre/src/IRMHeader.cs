namespace com.ibm.gre {
    using System.Web.Services.Protocols;

    /// <summary>
    /// The SOAP header every controller proxy sends: the service id of the signed-in session.
    /// </summary>
    public class IRMHeader : SoapHeader {

        public string serviceId;
    }
}

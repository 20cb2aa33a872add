using System;
using System.IO;
using System.Xml;
using IRMProxies.ibm.com;

namespace PickListExample
{
    /// <summary>
    /// Signs in to the records server, prints its pick lists with the entries of the first one,
    /// and signs out: PickListExample SERVER:PORT USER PASSWORD
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            // Exactly three arguments are needed; any other count prints the usage line and
            // returns exit code 2 without contacting the server.
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: PickListExample SERVER:PORT USER PASSWORD");
                return 2;
            }
            Run(args[0], args[1], args[2], Console.Out);
            return 0;
        }

        public static void Run(string serverNamePort, string userName, string password, TextWriter output)
        {
            string services = "http://" + serverNamePort + "/IRMWebServices/services/";
            ClientControllerEJBBeanService clientController = new ClientControllerEJBBeanService();
            clientController.Url = services + "ClientControllerEJBBean";
            IClientControllerEJBBeanService client = clientController;

            // Sign in to the first data source the server offers.
            XmlDocument dataSources = new XmlDocument();
            dataSources.LoadXml(client.getDataSourceList());
            // Takes the JNDIName attribute of the first Item element, so the server's list must
            // hold at least one item.
            string dataSource = ((XmlElement)dataSources.GetElementsByTagName("Item")[0]).GetAttribute("JNDIName");
            // The header is attached before login so the returned id can be stored on the same
            // proxy; getDataSourceList above ran without one.
            clientController.id = new IRMHeader();
            clientController.id.serviceId = client.login(userName, password, dataSource, "en");

            ComponentDesignControllerEJBBeanService designController = new ComponentDesignControllerEJBBeanService();
            designController.Url = services + "ComponentDesignControllerEJBBean";
            // Assigns the same header object, not a copy, so the design proxy sends the service id
            // set by login.
            designController.id = clientController.id;
            IComponentDesignControllerEJBBeanService design = designController;
            // The try begins only after login returned, so logout is called only for a session
            // that was opened.
            try
            {
                XmlDocument pickLists = new XmlDocument();
                pickLists.LoadXml(design.getPickListList(0, 0));
                XmlNodeList items = pickLists.GetElementsByTagName("Item");
                foreach (XmlElement pickList in items)
                    output.WriteLine(pickList.GetAttribute("PckLstID") + "\t" + pickList.GetAttribute("PckLstNm"));
                // With no pick lists, nothing more is read and no entries heading is printed.
                if (items.Count > 0)
                {
                    XmlElement first = (XmlElement)items[0];
                    output.WriteLine("Entries of " + first.GetAttribute("PckLstNm") + ":");
                    XmlDocument entries = new XmlDocument();
                    entries.LoadXml(design.getPickListEntryList(first.GetAttribute("PckLstID"), 0, 0));
                    foreach (XmlElement entry in entries.GetElementsByTagName("Item"))
                        output.WriteLine("\t" + entry.GetAttribute("PckLstEntryVal"));
                }
            }
            finally
            {
                client.logout();
            }
        }
    }
}

namespace IRMProxies.ibm.com {

    /// <summary>
    /// The component-design calls that read pick lists and their entries.
    /// </summary>
    public interface IComponentDesignControllerEJBBeanService {

        string getPickListList(int blockStart, int blockSize);

        string getPickListEntryList(object pickListId, int blockStart, int blockSize);
    }
}

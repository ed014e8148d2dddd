namespace BaseData
{
    /// <summary>
    /// Common interface for all data: the value an item holds.
    /// </summary>
    public interface IDataItem
    {
        object Item { get; set; }
    }
}

namespace Reports
{
    /// <summary>
    /// Data of one report that a Reporter sends.
    /// </summary>
    public interface IReportData
    {
    }
}

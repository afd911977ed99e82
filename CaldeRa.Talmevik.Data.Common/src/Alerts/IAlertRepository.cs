namespace CaldeRa.Talmevik.Data.Common.Alerts
{
    /// <summary>
    /// Repository for alerts; IRepository names it, and no caller uses a member yet.
    /// </summary>
    public interface IAlertRepository
    {
    }
}

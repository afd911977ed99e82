namespace CaldeRa.Talmevik.Registry.Models.Terminations
{
    /// <summary>
    /// Termination requests page; only the title is set by its controller.
    /// </summary>
    public class TerminationListViewModel : BaseViewModel
    {
    }
}

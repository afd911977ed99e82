using CaldeRa.Talmevik.Data.Common.Repository;

namespace CaldeRa.Talmevik.Data.Common.ReleaseNotes
{
    /// <summary>
    /// Repository for release notes.
    /// </summary>
    public interface IReleaseNoteRepository : IItemRepository<ReleaseNote>
    {
    }
}

/*
 * A contract for entities whose primary key is a single int Id.
 */
namespace CaldeRa.Talmevik.Data.Common.Repository
{
    public interface IStandardPrimaryKey
    {
        int Id { get; set; }
    }
}

/*
 * Repository contract for clozapine settings that adds a lookup of one setting by the numeric
 * value of its name.
 */
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using System.Threading.Tasks;

namespace CaldeRa.Talmevik.Data.Common.ClozapineSettings
{
    public interface IClozapineSettingsRepository : IItemRepository<ClozapineSetting>, IItemReadRepository<ClozapineSetting>
    {
        Task<ItemResult<ClozapineSetting>> Read(int settingNameValue);
    }
}

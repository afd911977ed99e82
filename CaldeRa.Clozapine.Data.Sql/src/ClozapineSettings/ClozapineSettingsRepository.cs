/*
 * Reads and updates clozapine setting rows on top of a generic item repository, using the shared
 * registry context. Lists and reads go through GetBaseListQuery, which includes SettingName so
 * that lookups and sorting by its name work. Update reloads a tracked copy of the row, copies the
 * new value onto it, stamps who changed it and when, then passes it to the base save.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Data.Entity;

using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.ClozapineSettings;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.ClozapineSettings
{
    public class ClozapineSettingsRepository : ItemRepository<ClozapineSetting>, IClozapineSettingsRepository
    {
        public ClozapineSettingsRepository(IRegistryContext ctx)
            : base(ctx)
        {

        }

        /// <summary>
        /// This is a compiled delegate, so sorting runs in memory on loaded items and needs
        /// SettingName present; an item whose SettingName is null would throw here.
        /// </summary>
        protected override Func<ClozapineSetting, object> SortKey
        {
            get { return clozapinesetting => clozapinesetting.SettingName.LookupName; }
        }

        private IQueryable<ClozapineSetting> BaseQuery { get; set; }

        protected override IQueryable<ClozapineSetting> GetBaseListQuery()
        {
            IQueryable<ClozapineSetting> query;

            // Uses BaseQuery when one is assigned; otherwise builds a no-tracking query, so edits
            // made to listed items are not detected by the context.
            if (BaseQuery == null)
            {
                query = dbSet.AsNoTracking().Include(p => p.SettingName);
                             
            }
            else
            {
                query = BaseQuery;
            }

            return query;
        }

        /// <summary>
        /// Reads one Clozapine Settings from the repository.
        /// </summary>
        /// <param name="settingNameValue"></param>
        /// <returns></returns>
        public new async Task<ItemResult<ClozapineSetting>> Read(int settingNameValue)
        {
            // Finds the setting by its SettingName's Id, not by the setting's own Id; this method
            // hides the base Read rather than overriding it.
            var returnResult = new ItemResult<ClozapineSetting>
            {
                Item = await GetBaseListQuery().FirstOrDefaultAsync(f => f.SettingName.Id == settingNameValue)
            };

            if (returnResult.Item == null)
            {
                returnResult.Message = "Settings Not Found";
            }
            else
            {
                returnResult.Success = true;
            }

            return returnResult;
        }
        
        /// <summary>
        /// Updates a specific Clozapine Setting in the repository.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override async Task<ItemResult<ClozapineSetting>> Update(ClozapineSetting item)
        {
            var returnResult = new ItemResult<ClozapineSetting>();
            var original = await GetAttachedOriginal(item);

            if (original == null)
            {
                returnResult.Message = "Invalid Setting";
            }
            else
            {
                //assigns the last modified by and last modified
                original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);                
                // Only SettingValue is taken from the caller's item, so any other changed fields
                // on it are ignored.
                original.SettingValue = item.SettingValue;
                original.LastModified = DateTime.UtcNow;
                returnResult = await SaveChanges(original);
            }

            return returnResult;
        }

        protected override async Task LoadReferencesAsync(ClozapineSetting item)
        {
            // The string must match the navigation property name, or loading fails at runtime.
            await context.Entry(item).Reference("SettingName").LoadAsync();
        }
        
        private async Task<ClozapineSetting> GetAttachedOriginal(ClozapineSetting item)
        {
            ClozapineSetting x = null;

            // A null item, or an Id of zero or less, skips the query and returns null, which
            // Update reports as an invalid setting.
            if ((item != null) && (item.Id > 0))
            {
                x = await dbSet.Include(m => m.LastModifiedBy).Include(m => m.Facility).FirstOrDefaultAsync(f => f.Id == item.Id);
            }

            return x;
        }
    }
}

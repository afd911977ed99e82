/*
 * Read-only repository of stop codes that takes all behaviour from ItemReadRepository and sets
 * only the sort key, Id.
 */
using System;
using CaldeRa.Talmevik.Data.Common.StopCodes;

namespace CaldeRa.Clozapine.Data.Sql.StopCodes
{
    public class StopCodesRepository : ItemReadRepository<StopCode>
    {
        public StopCodesRepository(IRegistryContext ctx)
            : base(ctx)
        {
        }

        protected override Func<StopCode, object> SortKey => m => m.Id;
    }
}

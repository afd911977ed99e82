/*
 * Each call builds a fresh context and returns a new repository wrapping it, so callers never
 * receive a shared instance.
 */
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Sql;
using CaldeRa.Clozapine.Data.Sql;

namespace CaldeRa.Clozapine.Data
{
    public class TalmevikRepositoryFactory
    {
        public static IRepository GetRepository()
        {
            IRegistryContext talmevikContext = new TalmevikContext();

            return new TalmevikRepository(talmevikContext);
        }
    }
}

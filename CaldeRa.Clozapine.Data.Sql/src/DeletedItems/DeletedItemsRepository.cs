/*
 * Records a deleted item stamped with the deleting user and the UTC time, and removes such records
 * by Id through the registry context's DeletedItem set. Create needs context.CurrentUser; without
 * it nothing is added or saved and only a message is returned. Both methods set Success to true
 * only when SaveChangesAsync reports at least one written row.
 */
using System.Data;
using System.Data.Entity;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.DeletedItems;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.DeletedItems
{
    public class DeletedItemsRepository : IDeletedItemsRepository
    {
        public DeletedItemsRepository(IRegistryContext context)
        {
            this.context = context;
            // The set is fetched once here and shared by Create and Delete.
            dbSet = context.Set<Talmevik.Data.Common.DeletedItems.DeletedItem>();
        }

        protected IRegistryContext context { get; set; }
        protected DbSet<Talmevik.Data.Common.DeletedItems.DeletedItem> dbSet { get; set; }

        public async Task<OperationResult> Create(Talmevik.Data.Common.DeletedItems.DeletedItem item)
        {
            var returnResult = new OperationResult();
            if (context.CurrentUser == null)
                returnResult.Message = "Could not create item.  A current user is required";
            else
            {
                // Deleted and DeletedBy are overwritten here, so any values the caller supplied
                // are discarded.
                item.Deleted = System.DateTime.UtcNow;
                item.DeletedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
                dbSet.Add(item);

                try
                {
                    // A save that writes zero rows is reported with a generic message instead of
                    // an exception.
                    if (await context.SaveChangesAsync() > 0)
                        returnResult.Success = true;
                    else
                        returnResult.Message = "Could not create item";
                }
                catch (DataException ex)
                {
                    // The message comes from the deepest exception up to two levels down, e.g. a
                    // DataException wrapping an update error that wraps a SQL error yields the SQL
                    // error text.
                    if (ex.InnerException != null)
                    {
                        if (ex.InnerException.InnerException != null)
                            returnResult.Message = ex.InnerException.InnerException.Message;
                        else
                            returnResult.Message = ex.InnerException.Message;
                        return returnResult;
                    }

                    returnResult.Message = ex.Message;
                }
            }
            return returnResult;
        }

        public async Task<OperationResult> Delete(int id)
        {
            var returnResult = new OperationResult();
            var item = await dbSet.FindAsync(id);
            if (item == null)
                returnResult.Message = "Item not found";
            else
            {
                dbSet.Remove(item);
                // Unlike Create, exceptions from saving are not caught here and reach the caller.
                returnResult.Success = await context.SaveChangesAsync() > 0;
            }
            return returnResult;
        }
    }
}

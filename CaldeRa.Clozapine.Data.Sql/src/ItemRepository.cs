/*
 * Adds writes to the generic read repository for entities that carry creation and modification
 * stamps. Create and Update first call the ResolveLookups hook, then set a UTC timestamp and the
 * acting user, looked up in the context's RegistryUsers by the context's CurrentUser Id, and save
 * through the shared context. Create turns database and validation failures into Message and
 * AdditionalMessages on the returned result, while the Delete methods catch nothing. Log only
 * builds a SecurityEvent without saving it, and SaveChanges saves whatever the context is
 * tracking.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Data.Entity;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.SecurityEvents;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;

/*
 * Class: ItemRepository<T>
 * Description: A generic base repository class for entity management.
 * An entity must have the following in order to use:
 *   A class of type T
 *   A set of type T on the database context (IRegistryContext in base class constructor)
 *   Implement IStampable because we always track creation and modification
 */

namespace CaldeRa.Clozapine.Data.Sql
{
    public class ItemRepository<T> : ItemReadRepository<T>, IItemRepository<T> where T : class, IStampable
    {
        public ItemRepository(IRegistryContext context) : base(context) { }


        public virtual async Task<ItemResult<T>> Create(T item)
        {
            var returnResult = new ItemResult<T>();


            try
            {
                // Checked before any work, so with no current user the item is neither resolved
                // nor added, and the result returns with Success unset.
                if (this.context.CurrentUser == null)
                {
                    returnResult.Message = "Could not create item.  A current user is required";
                    return returnResult;
                }

                // Runs before stamping and Add so a subclass can adjust the item's related lookups
                // first; the base version does nothing.
                await this.ResolveLookups(item);

                item.Created = DateTime.UtcNow;
                // The user is fetched through this context instead of assigning CurrentUser
                // directly: Add marks untracked related objects as Added too, so the tracked copy
                // from FindAsync keeps the context from trying to insert the user again.
                item.CreatedBy = await this.context.RegistryUsers.FindAsync(this.context.CurrentUser.Id);

                // Item is set before saving, so a failed save still returns the unsaved entity
                // alongside the message.
                returnResult.Item = dbSet.Add(item);

                // SaveChangesAsync returns the number of entries written; zero means nothing
                // reached the database.
                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Success = true;
                }
                else
                {
                    returnResult.Message = "Could not create item";
                }
            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbvx)
            {
                returnResult.Message = dbvx.Message;

                foreach (var ems in dbvx.EntityValidationErrors)
                {
                    foreach (var ve in ems.ValidationErrors)
                    {
                        var em = string.Format("{0}: {1}", ve.PropertyName, ve.ErrorMessage);
                        returnResult.AdditionalMessages.Add(em);
                    }
                }
            }
            catch (System.Data.DataException dex)
            {
                if (dex.InnerException != null)
                {
                    if (dex.InnerException.InnerException != null)
                    {
                        returnResult.Message = dex.InnerException.InnerException.Message;
                    }
                    else
                    {
                        returnResult.Message = dex.InnerException.Message;
                    }
                }
                else
                {
                    returnResult.Message = dex.Message;
                }
            }

            return returnResult;
        }

        public virtual async Task<OperationResult> Delete(T item)
        {
            OperationResult returnResult = new OperationResult();

            // Attach lets a detached instance be marked for removal; if the context already tracks
            // a different instance with the same key, Attach throws, and nothing here catches it.
            dbSet.Attach(item);
            dbSet.Remove(item);
            if (await context.SaveChangesAsync() > 0)
            {
                returnResult.Success = true;
            }
            else
            {
                returnResult.Message = "Could not delete item";
            }

            return returnResult;
        }

        public virtual async Task<OperationResult> Delete(int id)
        {
            OperationResult returnResult = new OperationResult();

            // A missing id returns "Item not found" without calling SaveChangesAsync.
            var item = dbSet.Find(id);
            if (item != null)
            {
                dbSet.Remove(item);
                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Success = true;
                }
                else
                {
                    returnResult.Message = "Could not delete item";
                }
            }
            else
            {
                returnResult.Message = "Item not found";
            }

            return returnResult;
        }

        public virtual async Task<ItemResult<T>> Update(T item)
        {
            ItemResult<T> returnResult = new ItemResult<T>();

            // Unlike Create there is no CurrentUser check here: the Id lookup below needs the
            // current user set before Update is called.
            await this.ResolveLookups(item);

            item.LastModified = DateTime.UtcNow;
            item.LastModifiedBy = await this.context.RegistryUsers.FindAsync(this.context.CurrentUser.Id);
            // Marking the entry Modified writes all its scalar properties, so Created and every
            // other field on the passed item are saved as they stand; the item has to carry the
            // full stored values, not only the changed ones.
            context.Entry(item).State = EntityState.Modified;

            try
            {

                // Success is set even when zero entries are written; Item is filled only when
                // something was saved, so a caller can tell the two cases apart by Item being
                // null.
                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Item = item;
                }

                returnResult.Success = true;

            }
            catch (System.Data.DataException dex)
            {
                // Validation failures land here too, being DataExceptions, but only one message
                // from the exception chain is kept, with no per-property AdditionalMessages as
                // Create gives.
                if (dex.InnerException != null)
                {
                    if (dex.InnerException.InnerException != null)
                    {
                        returnResult.Message = dex.InnerException.InnerException.Message;
                    }
                    else
                    {
                        returnResult.Message = dex.InnerException.Message;
                    }
                }
                else
                {
                    returnResult.Message = dex.Message;
                }
            }

            return returnResult;
        }

        /// <summary>
        /// Only builds the event: nothing is added to a set or saved, so the caller has to persist
        /// the returned item. ActingUser is null when the context has no current user; the target
        /// user is used exactly as passed.
        /// </summary>
        public virtual async Task<ItemResult<SecurityEvent>> Log(SecurityEventType securityEvent, string eventDetails, RegistryUser user)
        {
            ItemResult<SecurityEvent> returnResult = new ItemResult<SecurityEvent>();

            returnResult.Item = new SecurityEvent();
            returnResult.Item.Logged = DateTime.UtcNow;
            returnResult.Item.EventDetails = eventDetails;
            returnResult.Item.SecurityEventType = securityEvent;
            returnResult.Item.ActingUser = this.context.CurrentUser == null ? null : await this.context.RegistryUsers.FindAsync(this.context.CurrentUser.Id);
            returnResult.Item.TargetUser = user;

            return returnResult;
        }


        /// <summary>
        /// No-op by default; Create and Update await it before stamping.
        /// </summary>
        protected virtual async Task ResolveLookups(T item)
        {
        }


        /// <summary>
        /// Saves every pending change the context tracks, not only item, which serves just as the
        /// returned value. As in Update, Success is true even when zero entries are written, while
        /// validation failures get per-property messages as in Create.
        /// </summary>
        protected virtual async Task<ItemResult<T>> SaveChanges(T item)
        {
            ItemResult<T> returnResult = new ItemResult<T>();

            try
            {
                if (await context.SaveChangesAsync() > 0)
                {
                    returnResult.Item = item;
                }

                returnResult.Success = true;

            }
            catch (System.Data.Entity.Validation.DbEntityValidationException dbvx)
            {
                returnResult.Message = dbvx.Message;

                foreach (var ems in dbvx.EntityValidationErrors)
                {
                    foreach (var ve in ems.ValidationErrors)
                    {
                        var em = string.Format("{0}: {1}", ve.PropertyName, ve.ErrorMessage);
                        returnResult.AdditionalMessages.Add(em);
                    }
                }
            }
            catch (System.Data.DataException dex)
            {
                if (dex.InnerException != null)
                {
                    if (dex.InnerException.InnerException != null)
                    {
                        returnResult.Message = dex.InnerException.InnerException.Message;
                    }
                    else
                    {
                        returnResult.Message = dex.InnerException.Message;
                    }
                }
                else
                {
                    returnResult.Message = dex.Message;
                }
            }

            return returnResult;
        }

    }
}

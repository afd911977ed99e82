/*
 * Stores and lists HL7 message dumps through the shared registry context. Each write adds, marks
 * or removes the entity and reports Success when the save reports at least one changed row.
 * ReadAllIndex builds one filtered query, counts it for the total, then returns one page of it,
 * newest first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.HL7Messages
{
  class HL7MessagesRepository : ItemReadRepository<Hl7MessageDump>, IHl7MessagesRepository
  {
    /// <summary>
    /// The context and entity set are set here so the write methods and queries use this context's
    /// set of message dumps.
    /// </summary>
    public HL7MessagesRepository(IRegistryContext context) : base(context)
    {
      this.context = context;
      dbSet = context.Set<Hl7MessageDump>();
    }

    /// <summary>
    /// Base ordering is by received time.
    /// </summary>
    protected override Func<Hl7MessageDump, object> SortKey => m => m.Recieved;

    // Hl7MessageDump is not IStampable, so its writes carry no Created/LastModified stamps.
    public virtual async Task<ItemResult<Hl7MessageDump>> Create(Hl7MessageDump item)
    {
      dbSet.Add(item);
      return new ItemResult<Hl7MessageDump> { Item = item, Success = await context.SaveChangesAsync() > 0 };
    }

    public virtual async Task<ItemResult<Hl7MessageDump>> Update(Hl7MessageDump item)
    {
      // Marking the whole entity Modified writes every column, so the item must carry its full
      // current values.
      context.Entry(item).State = EntityState.Modified;
      return new ItemResult<Hl7MessageDump> { Item = item, Success = await context.SaveChangesAsync() > 0 };
    }

    public virtual async Task<OperationResult> Delete(Hl7MessageDump item)
    {
      // Attaching first puts a detached item under tracking so Remove can delete it.
      dbSet.Attach(item);
      dbSet.Remove(item);
      return new OperationResult { Success = await context.SaveChangesAsync() > 0 };
    }

    public virtual async Task<OperationResult> Delete(int id)
    {
      // Find checks entities already tracked by the context before querying the database.
      var item = dbSet.Find(id);
      if (item == null)
        return new OperationResult { Message = "Item not found" };
      dbSet.Remove(item);
      return new OperationResult { Success = await context.SaveChangesAsync() > 0 };
    }

    protected override IQueryable<Hl7MessageDump> GetBaseListQuery()
    {
      return dbSet.AsQueryable();
    }

    public virtual PagedListResult<Hl7MessageDump> ReadAllIndex(int page, int pageSize, ListSortDirection sortDirection,
      string searchMessageType, DateTime ReceivedDate)
    {
      var returnValue = new PagedListResult<Hl7MessageDump>
      {
        Page = page,
        PageSize = pageSize
      };

      GetBaseListQuery();
      GetBaseListQuery();

      // Newest first by Recieved. Page is 1-based, so page 3 with pageSize 20 skips 40 rows.
      // The filters below run in the database before the page is taken.
      var query = GetBaseListQuery();
      var filtered = query;
      // These set a half-open one-day window: a ReceivedDate of 14:30 on some day matches from
      // that day's midnight up to, but not including, the next midnight.
      var receivedDay = ReceivedDate.Date;
      var nextDay = receivedDay.AddDays(1);

      if (!string.IsNullOrWhiteSpace(searchMessageType) || ReceivedDate != DateTime.MinValue)
      {
        if (!string.IsNullOrWhiteSpace(searchMessageType))
        {
          // Each filter is built from the unfiltered query, so a later branch replaces an earlier
          // one; the combined branch below handles both filters at once.
          filtered = query.Where(p => p.Content.ToUpper().Contains(searchMessageType.ToUpper()));
        }

        // Comparing short date strings treats any date on the DateTime.MinValue day as no date
        // filter.
        if (ReceivedDate.ToShortDateString() != DateTime.MinValue.ToShortDateString())
        {
          filtered = query.Where(p => p.Recieved >= receivedDay && p.Recieved < nextDay);
        }

        if (ReceivedDate != DateTime.MinValue && !string.IsNullOrWhiteSpace(searchMessageType))
        {
          filtered = query.Where(p => p.Recieved >= receivedDay && p.Recieved < nextDay && p.Content.ToUpper().Contains(searchMessageType.ToUpper()));
        }
      }

      // This counts every row matching the filters, not just the returned page.
      returnValue.TotalResults = filtered.Count();
      returnValue.List = filtered.OrderByDescending(p => p.Recieved).Skip(pageSize * (page - 1)).Take(pageSize).ToList();

      returnValue.Success = true;

      return returnValue;
    }
  }
}

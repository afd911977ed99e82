using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using CaldeRa.Talmevik.Data.Common.Hl7Messages;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.HL7Messages
{
  class HL7MessagesRepository : IHl7MessagesRepository
  {
    protected IRegistryContext context { get; set; }

    protected DbSet<Hl7MessageDump> dbSet { get; set; }

    public HL7MessagesRepository(IRegistryContext context)
    {
      this.context = context;
      dbSet = context.Set<Hl7MessageDump>();
    }

    protected virtual IQueryable<Hl7MessageDump> GetBaseListQuery()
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
      // ToList runs the query here, so the filters below work in memory on this page only.
      var query = dbSet.OrderByDescending(p => p.Recieved).Skip(pageSize * (page - 1)).Take(pageSize).ToList();

      if (!string.IsNullOrWhiteSpace(searchMessageType) || ReceivedDate != DateTime.MinValue)
      {
        if (!string.IsNullOrWhiteSpace(searchMessageType))
        {
          // Upper-casing both sides makes the content match case-insensitive.
          returnValue.List = query.Where(p => p.Content.ToUpper().Contains(searchMessageType.ToUpper())).ToList();
        }

        if (ReceivedDate.ToShortDateString() != DateTime.MinValue.ToShortDateString())
        {
          returnValue.List = query.Where(p => p.Recieved.Equals(ReceivedDate)).ToList();
        }

        // When both a text and a date are given, this result replaces the two single-filter lists
        // set above.
        if (ReceivedDate != DateTime.MinValue && !string.IsNullOrWhiteSpace(searchMessageType))
        {
          returnValue.List = query.Where(p => p.Recieved.Equals(ReceivedDate) && p.Content.ToUpper().Contains(searchMessageType.ToUpper())).ToList();
        }
      }
      else if (sortDirection == ListSortDirection.Ascending)
      {
        returnValue.List = query;
      }
      else
      {
        returnValue.List = query;
      }

      // This counts the returned list, not every row in the table.
      returnValue.TotalResults = returnValue.List.Count();

      returnValue.Success = true;

      return returnValue;
    }
  }
}

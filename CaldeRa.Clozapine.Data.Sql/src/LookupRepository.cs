/*
 * Generic Entity Framework repository for lookup entities that wraps each read in a result object
 * carrying the data, a success flag and a message. Every read queries the context's set for T, and
 * list and page reads use no-tracking queries.
 */
using System.Data.Entity;
using System.Linq;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Lookups;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql
{
	public class LookupRepository<T> : ILookupRepository<T> where T : Lookup
	{
		protected IRegistryContext context { get; set; }

		protected DbSet<T> dbSet { get; set; }


		public LookupRepository(IRegistryContext context)
		{
			this.context = context;
			// The set is fetched once here and reused by every read method.
			dbSet = context.Set<T>();
		}


		public ItemResult<T> Read(int id)
		{
			ItemResult<T> result = new ItemResult<T>
			{
				Item = dbSet.Find(id)
			};

			// A missing id leaves Success unset and only sets the message.
			if (result.Item != null)
			{
				result.Success = true;
			}
			else
			{
				result.Message = "Item not found";
			}

			return result;
		}


		public ListResult<T> ReadAll()
		{
			ListResult<T> result = new ListResult<T>
			{
				List = dbSet.AsNoTracking().ToList()
			};

			if (result.List != null)
			{
				result.Success = true;
			}
			else
			{
				result.Message = "No items";
			}

			return result;
		}


		public PagedListResult<T> ReadPage(int page, int pageSize)
		{
			// Pages are 1-based: page 3 with pageSize 10 skips 20 rows and returns rows 21–30,
			// ordered by Id.
			PagedListResult<T> result = new PagedListResult<T>
			{
				Page = page,
				PageSize = pageSize,
				TotalResults = dbSet.Count(),
				List = dbSet.AsNoTracking()
					.OrderBy(t => t.Id)
					.Skip(pageSize*(page - 1))
					.Take(pageSize)
					.ToList(),
				Success = true
			};

			return result;
		}


		public PagedListResult<T> ReadPage(string search, int page, int pageSize)
		{
			PagedListResult<T> result = new PagedListResult<T>
			{
				Page = page,
				PageSize = pageSize
			};

			var items = dbSet.AsNoTracking()
				.Where(t => t.LookupName.Contains(search) || t.Description.Contains(search));
			// Counting the filtered query makes TotalResults report matches rather than the whole
			// table.
			result.TotalResults = items.Count();

			result.List = (from t in items
				orderby t.Id
				select t)
				.Skip(pageSize*(page - 1))
				.Take(pageSize)
				.ToList();
			result.Success = true;

			return result;
		}
	}
}

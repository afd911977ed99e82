/*
 * Stores and reads DrabeTro applications through Entity Framework, using the context, dbSet and
 * SaveChanges inherited from ItemRepository. Read paths use no-tracking queries with eager
 * includes. Update, UpdateDirectorReview, AddComment and UpdatePatientId work on tracked entities
 * and point lookups at rows fetched from the same context before saving. DateTime.MinValue in
 * CompleteDate or DirectorReviewed means "not completed" or "not reviewed", and the workflow
 * follows that marker: an application is edited while open, then completed, then reviewed once.
 * ReadNextId issues sequential SP or RM identifiers, and the paged readers split applications into
 * awaiting review and recently reviewed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Brands;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.DiagnosisCodes;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.Prescribers;
using CaldeRa.Talmevik.Data.Common.RegistryUsers;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Data.Common.DrabeTros;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Patients;

namespace CaldeRa.Clozapine.Data.Sql.DrabeTros
{
    public class DrabeTrosRepository : ItemRepository<DrabeTro>, IDrabeTrosRepository
    {
        public DrabeTrosRepository(IRegistryContext ctx) : base(ctx)
        {
        }

        /// <summary>
        /// Gives CompleteDate to the base class as the key that DrabeTro items are sorted by.
        /// </summary>
        protected override Func<DrabeTro, object> SortKey
        {
            get { return v => v.CompleteDate; }
        }

        /// <summary>
        /// Builds the list query from scratch when baseQuery is null. The query is no-tracking and
        /// loads Patient, Facility and Prescriber, which are the fields a list row needs. Rows are
        /// ordered by CompleteDate ascending, so open applications (MinValue) come first, and ties
        /// put the newest Created first.
        /// </summary>
        protected override IQueryable<DrabeTro> GetBaseListQuery()
        {
            if (baseQuery == null)
            {
                return dbSet.AsNoTracking()
                    .Include(v => v.Patient)
                    .Include(v => v.Facility)
                    .Include(v => v.Prescriber)
                    .OrderBy(v => v.CompleteDate)
                    .ThenByDescending(v => v.Created);
            }
            return baseQuery;
        }

        private IQueryable<DrabeTro> baseQuery { get; set; }

        /// <summary>
        /// Loads one application with its whole graph for display, including the prescriber's DEAs
        /// and facilities and each comment's author. The query is no-tracking, so changes to the
        /// result are not saved. SingleOrDefaultAsync returns null for an unknown id, and that sets
        /// the "Item not found" message. Success is set only when a row is found.
        /// </summary>
        public override async Task<ItemResult<DrabeTro>> ReadAsync(int id)
        {
            var returnResult = new ItemResult<DrabeTro>()
            {
                Item = await dbSet.AsNoTracking().Include(a => a.Patient).Include(a => a.PatientSex)
                    .Include(a => a.ClozapineHistory).Include(a => a.PrimaryDiagnosis).Include(a => a.Brand)
                    .Include(a => a.MonitoringFrequency).Include(a => a.Facility).Include(a => a.Prescriber)
                    .Include(a => a.Prescriber.Deas).Include(a => a.SelectedDea)
                    .Include(a => a.Prescriber.Facilities.Select(f=> f.Facility)).Include(a => a.HistoricalDurationUnits)
                    .Include(a => a.CreatedBy).Include(a => a.LastModifiedBy).Include(a => a.DirectorReviewedBy)
                    .Include(a => a.Comments).Include(a => a.Comments.Select(c => c.CreatedBy))
                    .SingleOrDefaultAsync(v => v.Id == id)
            };
            if (returnResult.Item == null)
            {
                returnResult.Message = "Item not found";
            }
            else
            {
                returnResult.Success = true;
            }
            return returnResult;
        }

        /// <summary>
        /// Explicitly loads navigation properties for an entity the context already tracks. Order
        /// matters here. Prescriber must be loaded before its Deas and Facilities collections can
        /// be reached, and Comments must be loaded before each comment's CreatedBy.
        /// </summary>
        protected override async Task LoadReferencesAsync(DrabeTro item)
        {
            var entry = context.Entry(item);
            await entry.Reference("Patient").LoadAsync();
            await entry.Reference("PatientSex").LoadAsync();
            await entry.Reference("ClozapineHistory").LoadAsync();
            await entry.Reference("PrimaryDiagnosis").LoadAsync();
            await entry.Reference("Brand").LoadAsync();
            await entry.Reference("MonitoringFrequency").LoadAsync();
            await entry.Reference("Facility").LoadAsync();
            await entry.Reference("Prescriber").LoadAsync();
            // With no prescriber there is no entry to load the DEAs and facilities from, so that
            // step is skipped.
            if (item.Prescriber != null)
            {
                await context.Entry(item.Prescriber).Collection("Deas").LoadAsync();
                await context.Entry(item.Prescriber).Collection("Facilities").LoadAsync();
                // Facilities holds link rows, so each row's Facility reference is loaded one at a
                // time, with one query per row.
                foreach (var f in item.Prescriber.Facilities)
                {
                    await context.Entry(f).Reference("Facility").LoadAsync();
                }
            }
            await entry.Reference("HistoricalDurationUnits").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
            await entry.Reference("DirectorReviewedBy").LoadAsync();
            await entry.Collection("Comments").LoadAsync();
            foreach (var m in item.Comments)
            {
                await context.Entry(m).Reference("CreatedBy").LoadAsync();
            }
        }

        /// <summary>
        /// This is the synchronous counterpart of LoadReferencesAsync, with the same loading steps
        /// and order.
        /// </summary>
        protected override void LoadReferences(DrabeTro item)
        {
            var entry = context.Entry(item);
            entry.Reference("Patient").Load();
            entry.Reference("PatientSex").Load();
            entry.Reference("ClozapineHistory").Load();
            entry.Reference("PrimaryDiagnosis").Load();
            entry.Reference("MonitoringFrequency").Load();
            entry.Reference("Brand").Load();
            entry.Reference("Facility").Load();
            entry.Reference("Prescriber").Load();
            if (item.Prescriber != null)
            {
                context.Entry(item.Prescriber).Collection("Deas").Load();
                context.Entry(item.Prescriber).Collection("Facilities").Load();
                foreach (var f in item.Prescriber.Facilities)
                {
                    context.Entry(f).Reference("Facility").Load();
                }
            }
            entry.Reference("HistoricalDurationUnits").Load();
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();
            entry.Collection("Comments").Load();
            foreach (var ph in item.Comments)
            {
                context.Entry(ph).Reference("CreatedBy").Load();
            }
        }

        /// <summary>
        /// Adds no behaviour of its own and passes straight to the base Create.
        /// </summary>
        public override async Task<ItemResult<DrabeTro>> Create(DrabeTro item)
        {
            return await base.Create(item);
        }

        /// <summary>
        /// Copies the editable fields from a detached item onto the tracked row. Each lookup is
        /// replaced by the entity the context finds by id. Assigning a detached object to a tracked
        /// row's navigation would make Entity Framework treat it as a new row on save. Fails with a
        /// message when the row cannot be read, or when it already has a CompleteDate.
        /// </summary>
        public override async Task<ItemResult<DrabeTro>> Update(DrabeTro item)
        {
            var returnResult = new ItemResult<DrabeTro>();
            var curResult = await ReadAttachedAsync(item.Id);
            if (!curResult.Success)
            {
                returnResult.Message = "Invalid DrabeTro";
                return returnResult;
            }
            // A non-MinValue CompleteDate means the application was finalised, so completed rows
            // are read-only here. Because CompleteDate is copied from the incoming item below, one
            // Update can itself complete the application.
            if (curResult.Item.CompleteDate != DateTime.MinValue)
            {
                returnResult.Message = "Completed applications cannot be updated";
                return returnResult;
            }
            var cur = curResult.Item;
            cur.CompleteDate = item.CompleteDate;
            cur.DailyDose = item.DailyDose;
            cur.HistoricalDuration = item.HistoricalDuration;
            cur.HistoricalStartDate = item.HistoricalStartDate;
            cur.HistoricalStopReason = item.HistoricalStopReason;
            cur.Patient = await context.Patients.FindAsync(item.Patient?.Id);
            cur.PatientDateOfBirth = item.PatientDateOfBirth;
            cur.PatientEthnicity = item.PatientEthnicity;
            cur.PatientName = item.PatientName;
            cur.PatientRace = item.PatientRace;
            cur.PatientSex = await context.Set<Gender>().FindAsync(item.PatientSex?.Id);
            cur.PatientSsn = item.PatientSsn;
            cur.PatientZipCode = item.PatientZipCode;
            cur.Prescriber = await context.Prescribers.FindAsync(item.Prescriber?.Id);
            cur.Facility = await context.Facilities.FindAsync(item.Facility?.Id);
            cur.HistoricalFacility = await context.Facilities.FindAsync(item.HistoricalFacility?.Id);
            cur.ClozapineHistory = await context.Set<ClozapineUsageHistory>().FindAsync(item.ClozapineHistory?.Id);
            cur.PrimaryDiagnosis = await context.DiagnosisCodes.FindAsync(item.PrimaryDiagnosis?.Id);
            cur.Brand = await context.Set<Brand>().FindAsync(item.Brand?.Id);
            // SelectedDea is found by DEA Number, not by Id. The first match by Number wins, and a
            // null SelectedDea clears the link.
            if (item.SelectedDea != null)
            {
                cur.SelectedDea = await context.Set<Dea>()
                    .FirstOrDefaultAsync(p => p.Number == item.SelectedDea.Number);
            }
            else
            {
                cur.SelectedDea = null;
            }
            cur.MonitoringFrequency =
                await context.Set<MonitoringFrequency>().FindAsync(item.MonitoringFrequency?.Id);
            cur.SpecialConditionBenignEthnicNeutropenia = item.SpecialConditionBenignEthnicNeutropenia;
            cur.SpecialConditionChemotherapy = item.SpecialConditionChemotherapy;
            cur.SpecialConditionHospice = item.SpecialConditionHospice;
            cur.SpecialConditionOther = item.SpecialConditionOther;
            cur.TestResultAnc = item.TestResultAnc;
            cur.TestResultDate = item.TestResultDate;
            cur.TestResultWbc = item.TestResultWbc;
            // The editor is taken from the context's current user, not from the incoming item, so
            // callers cannot set LastModifiedBy.
            cur.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            cur.TalmevikId = item.TalmevikId;
            cur.HistoricalDurationUnits =
                await context.Set<DurationUnit>().FindAsync(item.HistoricalDurationUnits?.Id);
            cur.LastModified = DateTime.UtcNow;
            return await SaveChanges(cur);
        }

        /// <summary>
        /// Rebinds each lookup on a new item to the context's own tracked row before the base class
        /// saves it. Lookups are null-checked before use. Patient, Facility, Prescriber, Brand and
        /// PrimaryDiagnosis are also swapped only when their Id is above zero; otherwise the object
        /// passed in is left as it is.
        /// </summary>
        protected override async Task ResolveLookups(DrabeTro item)
        {
            if (item.PrimaryDiagnosis != null && item.PrimaryDiagnosis.Id > 0)
            {
                // ReSharper disable once PossibleNullReferenceException
                item.PrimaryDiagnosis = await context.DiagnosisCodes.FindAsync(item.PrimaryDiagnosis.Id);
            }
            if (item.Facility != null && item.Facility.Id > 0)
            {
                item.Facility = await context.Facilities.FindAsync(item.Facility.Id);
            }
            if (item.HistoricalDurationUnits != null)
            {
                item.HistoricalDurationUnits = await context.Set<DurationUnit>().FindAsync(item.HistoricalDurationUnits.Id);
            }
            if (item.MonitoringFrequency != null)
            {
                item.MonitoringFrequency = await context.Set<MonitoringFrequency>().FindAsync(item.MonitoringFrequency.Id);
            }
            if (item.Patient != null && item.Patient.Id > 0)
            {
                item.Patient = await context.Patients.FindAsync(item.Patient.Id);
            }
            if (item.PatientSex != null)
            {
                // ReSharper disable once PossibleNullReferenceException
                item.PatientSex = await context.Genders.FindAsync(item.PatientSex.Id);
            }
            if (item.Prescriber != null && item.Prescriber.Id > 0)
            {
                item.Prescriber = await context.Prescribers.FindAsync(item.Prescriber.Id);
            }
            if (item.SelectedDea != null)
            {
                // As in Update, the DEA is matched by its Number, so that no copy is inserted.
                var deaNumber = item.SelectedDea.Number;
                item.SelectedDea = await context.Set<Dea>().FirstOrDefaultAsync(p => p.Number == deaNumber);
            }
            if (item.ClozapineHistory != null)
            {
                // ReSharper disable once PossibleNullReferenceException
                item.ClozapineHistory = await context.Set<ClozapineUsageHistory>()
                    .FindAsync(item.ClozapineHistory.Id);
            }
            if (item.Brand != null && item.Brand.Id > 0)
            {
                item.Brand = await context.Set<Brand>().FindAsync(item.Brand.Id);
            }
        }

        /// <summary>
        /// Builds the next identifier from the highest existing TalmevikId that contains the
        /// prefix. The digits after the two-character prefix are parsed and incremented. Example:
        /// if the top SP id is "SP00041", then 41 becomes 42 and the result is "SP00042". With no
        /// prior id, next stays 1 and the result is "RM00001" or "SP00001".
        /// </summary>
        public async Task<ItemResult<string>> ReadNextId(bool specialConditions)
        {
            var returnResult = new ItemResult<string>();
            var prefix = specialConditions ? "SP" : "RM";
            // The ordering is on strings, which matches numeric order only because ids are
            // zero-padded to a fixed width by the format below.
            var cur = await dbSet.AsNoTracking().OrderByDescending(v => v.TalmevikId)
                .FirstOrDefaultAsync(v => v.TalmevikId.Contains(prefix) && v.TalmevikId != "");
            var next = 1;
            if (cur != null && cur.TalmevikId.Length > 2)
            {
                if (Int32.TryParse(cur.TalmevikId.Substring(2), out next))
                {
                    next++;
                }
            }
            // D5 pads the number to five digits, for example 7 becomes "00007".
            returnResult.Item = string.Format("{0}{1:D5}", prefix, next);
            returnResult.Success = true;
            return returnResult;
        }

        /// <summary>
        /// Lists completed applications that have not yet been reviewed by a director, oldest
        /// completion first. Page is 1-based: page 3 with pageSize 20 skips 40 rows. TotalResults
        /// counts the whole filtered set before paging.
        /// </summary>
        public async Task<PagedListResult<DrabeTro>> ReadPendingReviews(int page, int pageSize)
        {
            var returnResult = new PagedListResult<DrabeTro>
            {
                Page = page,
                PageSize = pageSize
            };
            var query = dbSet.AsNoTracking().Include(a => a.Patient).Include(a => a.Facility)
                .Where(a => a.DirectorReviewed == DateTime.MinValue && a.CompleteDate != DateTime.MinValue);
            returnResult.TotalResults = await query.CountAsync();
            returnResult.List =
                await query.OrderBy(a => a.CompleteDate).Skip(pageSize * (page - 1)).Take(pageSize).ToListAsync();
            returnResult.Success = true;
            return returnResult;
        }

        /// <summary>
        /// Lists applications reviewed within the last 30 days, measured from the current UTC time,
        /// newest review first. Paging is 1-based in the same way as ReadPendingReviews.
        /// </summary>
        public async Task<PagedListResult<DrabeTro>> ReadCompletedReviews(int page, int pageSize)
        {
            var returnResult = new PagedListResult<DrabeTro>
            {
                Page = page,
                PageSize = pageSize
            };
            // DirectorReviewed is written with DateTime.UtcNow, so the cut-off is also taken in
            // UTC to keep the comparison in one time base.
            var minDate = DateTime.UtcNow.AddDays(-30);
            var query = dbSet.AsNoTracking().Include(a => a.Patient).Include(a => a.Facility)
                .Where(a => a.DirectorReviewed != DateTime.MinValue && a.DirectorReviewed > minDate);
            returnResult.TotalResults = await query.CountAsync();
            returnResult.List =
                await query.OrderByDescending(a => a.DirectorReviewed).Skip(pageSize * (page - 1)).Take(pageSize)
                    .ToListAsync();
            returnResult.Success = true;
            return returnResult;
        }

        /// <summary>
        /// Records a director's review on a tracked application. The application must be completed
        /// and not yet reviewed, so a review happens once and only after completion. The reviewer
        /// is the context's current user, and the time is stored in UTC.
        /// </summary>
        public async Task<ItemResult<DrabeTro>> UpdateDirectorReview(int appId)
        {
            var returnResult = new ItemResult<DrabeTro>();
            var curResult = await ReadAttachedAsync(appId);
            if (!curResult.Success)
            {
                returnResult.Message = "Invalid DrabeTro";
                return returnResult;
            }
            if (curResult.Item.CompleteDate == DateTime.MinValue)
            {
                returnResult.Message = "Application must be completed before it can be reviewed";
                return returnResult;
            }
            if (curResult.Item.DirectorReviewed != DateTime.MinValue)
            {
                returnResult.Message = "Application has already been reviewed";
                return returnResult;
            }
            var cur = curResult.Item;
            cur.DirectorReviewed = DateTime.UtcNow;
            cur.DirectorReviewedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
            return await SaveChanges(cur);
        }

        /// <summary>
        /// Creates a comment on a tracked application, authored by the current user and stamped in
        /// UTC, and saves it through the parent row. FindAsync returns a tracked entity, so the new
        /// comment is saved as a new row with the application. The comment is returned only when
        /// the save succeeds; otherwise the save's message is passed on.
        /// </summary>
        public async Task<ItemResult<DrabeTroComment>> AddComment(int appId, string comment)
        {
            var returnResult = new ItemResult<DrabeTroComment>();
            var app = await dbSet.FindAsync(appId);
            if (app == null)
            {
                returnResult.Message = "Invalid application Id";
            }
            else
            {
                var appComment = new DrabeTroComment()
                {
                    Application = app,
                    Comment = comment,
                    Created = DateTime.UtcNow,
                    CreatedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id)
                };
                app.Comments.Add(appComment);
                var saveResult = await SaveChanges(app);
                if (saveResult.Success)
                {
                    returnResult.Success = true;
                    returnResult.Item = appComment;
                }
                else
                {
                    returnResult.Message = saveResult.Message;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Re-points a saved application to another patient by id and saves the tracked row. The
        /// save result's message is passed on when the save fails.
        /// </summary>
        public async Task<ItemResult<DrabeTro>> UpdatePatientId(int appId, int patientId)
        {
            var returnResult = new ItemResult<DrabeTro>();
            var app = await dbSet.FindAsync(appId);
            if (app == null)
            {
                returnResult.Message = "Invalid application Id";
            }
            else
            {
                app.Patient = await context.Patients.FindAsync(patientId);
                var saveResult = await SaveChanges(app);
                if (saveResult.Success)
                {
                    returnResult.Success = true;
                    returnResult.Item = app;
                }
                else
                {
                    returnResult.Message = saveResult.Message;
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Success here means an open application, with CompleteDate still MinValue, already exists
        /// for this SSN. Completed applications with the same SSN do not count.
        /// </summary>
        public OperationResult SsnExists(string ssn)
        {
            var result = new OperationResult
            {
                Success = dbSet.Any(p => p.PatientSsn == ssn && p.CompleteDate == DateTime.MinValue)
            };
            return result;
        }

        /// <summary>
        /// Returns false both for an unknown id and for an application that is still open.
        /// </summary>
        public bool ApplicationIsComplete(int id)
        {
            return dbSet.Any(p => p.Id == id && p.CompleteDate != DateTime.MinValue);
        }

        /// <summary>
        /// Synchronous paged list that starts from GetBaseListQuery. Paging is 1-based, and
        /// TotalResults is counted after the search filter is applied but before paging.
        /// </summary>
        public PagedListResult<DrabeTro> ReadAppPage(int page, int pageSize, ListSortDirection sortDirection, string search)
        {
            var returnResult = new PagedListResult<DrabeTro>
            {
                Page = page,
                PageSize = pageSize
            };
            var baseQuery = GetBaseListQuery();
            // The search text matches the patient's last name or SSN.
            if (!string.IsNullOrWhiteSpace(search))
            {
                baseQuery = baseQuery.Where(v => v.PatientName.Last.Contains(search) || v.PatientSsn.Contains(search));
            }
            returnResult.TotalResults = baseQuery.Count();
            // Both directions start from the same base query; descending reverses its order.
            returnResult.List = sortDirection == ListSortDirection.Ascending
                ? baseQuery.Skip(pageSize*(page - 1)).Take(pageSize).ToList()
                : baseQuery.OrderByDescending(v => v.CompleteDate).ThenBy(v => v.Created)
                    .Skip(pageSize*(page - 1)).Take(pageSize).ToList();
            returnResult.Success = true;
            return returnResult;
        }
    }
}

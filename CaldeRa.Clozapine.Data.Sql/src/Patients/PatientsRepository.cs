/*
 * Stores and retrieves Patient records through an Entity Framework context, adding patient search,
 * lookups, duplicate checks and save rules to the generic ItemRepository. ReadPage turns search
 * text into a filtered query held in baseQuery, which GetBaseListQuery returns in place of its
 * default query until ReadPage clears it again. Create and Update both run Validate, which checks
 * SSN, REMS ID and TALMEVIK ID in turn through the matching Exists methods before anything is
 * saved. Update copies a fixed set of fields onto a tracked record from GetAttachedOriginal, while
 * ReadForDelete loads a patient with every child collection and their references.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Clozapine.Data.Sql.Patients
{
    /// <summary>
    /// Patient repository built on ItemRepository; base members such as dbSet, context, SaveChanges
    /// and the three-argument ReadPage come from the base class and are used here as given.
    /// </summary>
    public class PatientsRepository : ItemRepository<Patient>, IPatientsRepository
    {
        /// <summary>
        /// Holds the filtered query built by the searching ReadPage; while it is non-null,
        /// GetBaseListQuery returns it instead of the default query, so it must be reset to null
        /// after each search.
        /// </summary>
        private IQueryable<Patient> baseQuery { get; set; }

        public PatientsRepository(IRegistryContext context)
            : base(context)
        { }

        protected override Func<Patient, object> SortKey
        {
            get
            {
                // Orders patients by last name only, so two patients with the same last name have
                // no defined order between them.
                return p => p.PatientName.Last.ToString();
            }
        }

        /// <summary>
        /// Replaces the Gender, TreatmentStatus and FileLocation objects on the item with the
        /// instances the context finds by Id; each of the three must be non-null on entry, or
        /// reading its Id throws.
        /// </summary>
        protected override async Task ResolveLookups(Patient item)
        {
            item.Gender = await context.Genders.FindAsync(item.Gender.Id);
            item.TreatmentStatus = await context.TreatmentStatus.FindAsync(item.TreatmentStatus.Id);
            item.FileLocation = await context.FileLocations.FindAsync(item.FileLocation.Id);
        }

        protected override IQueryable<Patient> GetBaseListQuery()
        {
            // The null-coalescing operator binds before the Include chain, so both Includes apply
            // only to the default query; a stored search query keeps just its own Include of
            // TreatmentStatus and does not bring in Gender.
            return baseQuery ?? dbSet
                .AsNoTracking()                
                .Include(p => p.TreatmentStatus)
                .Include(p => p.Gender);
        }

        /// <summary>
        /// Loads the patient's single-valued references one at a time through its context entry,
        /// each awaited before the next starts; LoadReferences below does the same work
        /// synchronously, and both need an item the context can track.
        /// </summary>
        protected override async Task LoadReferencesAsync(Patient item)
        {
            var entry = context.Entry(item);
            await entry.Reference("Gender").LoadAsync();
            await entry.Reference("TreatmentStatus").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();
            await entry.Reference("FileLocation").LoadAsync();
        }

        /// <summary>
        /// Synchronous twin of LoadReferencesAsync, loading the same five references in the same
        /// order.
        /// </summary>
        protected override void LoadReferences(Patient item)
        {
            var entry = context.Entry(item);
            entry.Reference("Gender").Load();
            entry.Reference("TreatmentStatus").Load();
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();
            entry.Reference("FileLocation").Load();
        }

        /// <summary>
        /// Loads the patient's direct references, then each child collection, then the references
        /// of every child row, so a caller gets the whole patient graph; unlike LoadReferencesAsync
        /// it does not load FileLocation.
        /// </summary>
        protected async Task LoadReferencesForDeleteAsync(Patient item)
        {
            var entry = context.Entry(item);
            await entry.Reference("Gender").LoadAsync();
            await entry.Reference("TreatmentStatus").LoadAsync();
            await entry.Reference("CreatedBy").LoadAsync();
            await entry.Reference("LastModifiedBy").LoadAsync();

            // Each collection must be loaded before its foreach, since the loop reads the
            // navigation property and would otherwise walk an empty or unloaded collection.
            await entry.Collection("TestResults").LoadAsync();
            foreach (var result in item.TestResults)
            {
                await context.Entry(result).Reference("CreatedBy").LoadAsync();
                await context.Entry(result).Reference("LastModifiedBy").LoadAsync();
            }

            await entry.Collection("Diagnoses").LoadAsync();
            foreach (var diagnosis in item.Diagnoses)
            {
                await context.Entry(diagnosis).Reference("Code").LoadAsync();
                await context.Entry(diagnosis).Reference("CreatedBy").LoadAsync();
                await context.Entry(diagnosis).Reference("DiagnosedBy").LoadAsync();
                await context.Entry(diagnosis).Reference("LastModifiedBy").LoadAsync();
            }

            await entry.Collection("ClozapineTreatments").LoadAsync();
            foreach (var reg in item.ClozapineTreatments)
            {
                await context.Entry(reg).Reference("CreatedBy").LoadAsync();
                await context.Entry(reg).Reference("Facility").LoadAsync();
                await context.Entry(reg).Reference("LastModifiedBy").LoadAsync();
                await context.Entry(reg).Reference("MonitoringFrequency").LoadAsync();
                await context.Entry(reg).Reference("Prescriber").LoadAsync();
                await context.Entry(reg).Reference("PrimaryDiagnosis").LoadAsync();
                await context.Entry(reg).Reference("StopCode").LoadAsync();
                await context.Entry(reg).Reference("TreatmentContinuation").LoadAsync();
                await context.Entry(reg).Reference("TreatmentRationale").LoadAsync();
                await context.Entry(reg).Reference("TreatmentStatus").LoadAsync();
            }

            await entry.Collection("Prescriptions").LoadAsync();
            foreach (var scripts in item.Prescriptions)
            {
                await context.Entry(scripts).Reference("CreatedBy").LoadAsync();
                await context.Entry(scripts).Reference("DispensedAt").LoadAsync();
                await context.Entry(scripts).Reference("DispensedBy").LoadAsync();
                await context.Entry(scripts).Reference("LastModifiedBy").LoadAsync();
                await context.Entry(scripts).Reference("Medication").LoadAsync();
                await context.Entry(scripts).Reference("Prescriber").LoadAsync();
            }

            await entry.Collection("SpecialConditions").LoadAsync();
            foreach (var condition in item.SpecialConditions)
            {
                await context.Entry(condition).Reference("CreatedBy").LoadAsync();
                await context.Entry(condition).Reference("LastModifiedBy").LoadAsync();
            }
        }

        /// <summary>
        /// Synchronous twin of LoadReferencesForDeleteAsync, loading the same collections and
        /// references in the same order.
        /// </summary>
        protected void LoadReferencesForDelete(Patient item)
        {
            var entry = context.Entry(item);
            entry.Reference("Gender").Load();
            entry.Reference("TreatmentStatus").Load();
            entry.Reference("CreatedBy").Load();
            entry.Reference("LastModifiedBy").Load();

            entry.Collection("TestResults").Load();
            foreach (var result in item.TestResults)
            {
                context.Entry(result).Reference("CreatedBy").Load();
                context.Entry(result).Reference("LastModifiedBy").Load();
            }

            entry.Collection("Diagnoses").Load();
            foreach (var diagnosis in item.Diagnoses)
            {
                context.Entry(diagnosis).Reference("Code").Load();
                context.Entry(diagnosis).Reference("CreatedBy").Load();
                context.Entry(diagnosis).Reference("DiagnosedBy").Load();
                context.Entry(diagnosis).Reference("LastModifiedBy").Load();
            }

            entry.Collection("ClozapineTreatments").Load();
            foreach (var reg in item.ClozapineTreatments)
            {
                context.Entry(reg).Reference("CreatedBy").Load();
                context.Entry(reg).Reference("Facility").Load();
                context.Entry(reg).Reference("LastModifiedBy").Load();
                context.Entry(reg).Reference("MonitoringFrequency").Load();
                context.Entry(reg).Reference("Prescriber").Load();
                context.Entry(reg).Reference("PrimaryDiagnosis").Load();
                context.Entry(reg).Reference("StopCode").Load();
                context.Entry(reg).Reference("TreatmentContinuation").Load();
                context.Entry(reg).Reference("TreatmentRationale").Load();
                context.Entry(reg).Reference("TreatmentStatus").Load();
            }

            entry.Collection("Prescriptions").Load();
            foreach (var scripts in item.Prescriptions)
            {
                context.Entry(scripts).Reference("CreatedBy").Load();                
                context.Entry(scripts).Reference("DispensedAt").Load();
                context.Entry(scripts).Reference("DispensedBy").Load();
                context.Entry(scripts).Reference("LastModifiedBy").Load();
                context.Entry(scripts).Reference("Medication").Load();
                context.Entry(scripts).Reference("Prescriber").Load();
            }

            entry.Collection("SpecialConditions").Load();
            foreach (var condition in item.SpecialConditions)
            {
                context.Entry(condition).Reference("CreatedBy").Load();
                context.Entry(condition).Reference("LastModifiedBy").Load();
            }
        }

		/// <summary>
		/// Read a page of patients who match the search criteria. SearchText can be a (partial) SSN of at least 4 digits,
		/// a patient's last name, or "last, first"
		/// </summary>
        public PagedListResult<Patient> ReadPage(int page, int pageSize, string searchText, ListSortDirection sortDir)
        {
            // A fresh result is returned unchanged, apart from a possible message, when the search
            // is rejected before the query runs.
            var result = new PagedListResult<Patient>();
            // Cleared only for a too-short numeric search, which skips the query and returns just
            // the message.
            bool perform = true;
            if (!string.IsNullOrWhiteSpace(searchText))
            {
                // Search for SSN
                int test;
                // Input that parses as an int is taken as an SSN fragment, so "1234" searches
                // SSNs; "123-45" fails to parse and falls through to the name search, as does any
                // digit string too large for an int, such as "9999999999".
                if (int.TryParse(searchText, out test))
                {
                    // Length is counted on the raw text, so "0123" passes with 4 characters while
                    // "123" is rejected.
                    if (searchText.Length < 4)
                    {
                        result.Message = "Please enter at least 4 characters of the patient's SSN";
                        perform = false;
                    }
                    else
                    {
                        // Contains matches the digits anywhere in the stored SSN, so "6789" finds
                        // every SSN holding that sequence.
                        baseQuery = dbSet.AsNoTracking().Include(p => p.TreatmentStatus)
                            .Where(p=>p.Ssn.Contains(searchText))
                            ;
                    }
                }
                //Search for name
                else
                {
                    // "Smith, Jo" splits into "Smith" and " Jo"; text without a comma yields a
                    // single element and is matched whole as a last name.
                    var names = searchText.Split(',');
                    if (names.Length == 1)
                    {
                        // The single-name search matches the untrimmed search text, so any leading
                        // or trailing spaces become part of the last-name match.
                        baseQuery = dbSet.AsNoTracking().Include(p => p.TreatmentStatus)
                        .Where(p => p.PatientName.Last.Contains(searchText))
                        ;
                    }
                    else
					{
						// Only the first two comma-separated parts are used, so "a,b,c" searches
						// last name "a" and first name "b".
						var lastName = names[0].Trim();
						var firstName = names[1].Trim();
						baseQuery = dbSet.AsNoTracking().Include(p => p.TreatmentStatus)
						.Where(p => p.PatientName.Last.Contains(lastName) && p.PatientName.First.Contains(firstName))
						;
					}
                }
            }
            // The stored baseQuery reaches the query through GetBaseListQuery; when no search text
            // is given, baseQuery stays unset and the default query is used.
            if (perform)
            {
                result = ReadPage(page, pageSize, sortDir);
            }
            // Reset on every path, including the rejected one, so a later ReadItem or plain
            // listing does not reuse this search filter.
            baseQuery = null;
            return result;
        }

        /// <summary>
        /// This method is used to confirm the SSN of a patient does not already exist in the database
        /// </summary>
        /// <returns>an OperationResult indicationg whether or not the SSN exists</returns>
        public OperationResult SsnExists(string ssn)
        {
            // Success here means the SSN is already in the table, not that an operation succeeded;
            // SsnIsDuplicate relies on that meaning.
            var result = new OperationResult {
                Success = dbSet.Any(p => p.Ssn == ssn)
            };

            return result;
        }

        /// <summary>
        /// Used to confirm the RemsID is not a duplicate
        /// </summary>
        public OperationResult RemsIdExists(string remsId)
        {
            // As with SsnExists, Success is true when the REMS ID is already present.
            var result = new OperationResult {
                Success = dbSet.Any(p => p.RemsId == remsId)
            };

            return result;
        }

        /// <summary>
        /// Used to confirm the TalmevikId doesn not already exist in the DB
        /// </summary>
        public OperationResult TalmevikIdExists(string talmevikId)
        {
            // As with SsnExists, Success is true when the TALMEVIK ID is already present.
            var result = new OperationResult {
                Success = dbSet.Any(p => p.TalmevikId == talmevikId)
            };

            return result;
        }

        /// <summary>
        /// This method reads a single patient by a valid ssn
        /// </summary>
        public async Task<ItemResult<Patient>> ReadItem(string ssn)
        {
            var returnResult = new ItemResult<Patient>();

            if (!string.IsNullOrWhiteSpace(ssn))
            {
                var query = GetBaseListQuery();
                // Dashes are removed before an exact match, so "123-45-6789" is looked up as
                // "123456789"; other formatting characters are kept.
                ssn = ssn.Replace("-", "");
                // Runs through GetBaseListQuery, so the result is untracked and carries
                // TreatmentStatus and Gender as long as no search filter is stored in baseQuery.
                var item = await query.FirstOrDefaultAsync(p => p.Ssn == ssn);
                if (item == null)
                {
                    returnResult.Message = "Patient not found";
                }
                else
                {
                    returnResult.Success = true;
                    returnResult.Item = item;
                }
            }

            // For blank input the result is returned with no message and Success left unset.
            return returnResult;
        }

        /// <summary>
        /// Reads a patient for deletion and loads all the collections
        /// </summary>
        public async Task<ItemResult<Patient>> ReadForDelete(int id)
        {
            var returnResult = new ItemResult<Patient>();

            // FindAsync returns an entity the context tracks, which the explicit loads in
            // LoadReferencesForDeleteAsync need in order to run.
            returnResult.Item = await dbSet.FindAsync( id);

            if(returnResult.Item!=null)
            {
				await LoadReferencesForDeleteAsync(returnResult.Item);
				returnResult.Success = true;
			}
            else
            {
                returnResult.Message = "Item\u00A0not\u00A0found";
            }
            return returnResult;
        }

        /// <summary>
        /// Overridden to only copy the editable fields
        /// Checks if patient actually exists AND that no unique field becomes a duplicate
        /// </summary>
        public override async Task<ItemResult<Patient>> Update(Patient item)
        {
            var returnResult = new ItemResult<Patient>();

            if (item == null)
            {
                returnResult.Message = "Invalid patient";
            }
            else
            {
                // The original is loaded tracked, so assigning to its properties below is what
                // SaveChanges writes; the incoming item itself is never attached.
                var original = await GetAttachedOriginal(item.Id);
                if (original == null)
                {
                    returnResult.Message = "Invalid Patient";
                }
                else
                {
                        // Validate compares against the stored values, so a field left unchanged
                        // is not reported as a duplicate of its own row.
                        var validateResult = await Validate(original, item);
                        if (!validateResult.Success)
                        {
                            returnResult.Message = validateResult.Message;
                        }
                        else
                        {
							//We are hard coding these properties instead of using Value to prevent a Trojan Horse injection.
							original.DateOfBirth = item.DateOfBirth;
							// Only these listed fields are copied; audit fields such as CreatedBy
							// and any child collections on the incoming item are ignored.
							original.DateOfDeath = item.DateOfDeath;
							original.TalmevikId = item.TalmevikId;
							original.PatientName.First = item.PatientName.First;
							original.PatientName.Middle = item.PatientName.Middle;
							original.PatientName.Last = item.PatientName.Last;
							original.Race = item.Race;
							original.Ethnicity = item.Ethnicity;
							original.RemsId = item.RemsId;
							original.Ssn = item.Ssn;
							original.ZipCode = item.ZipCode;

							
							// A null TreatmentStatus clears the stored status, while a null Gender
							// or FileLocation below leaves the stored value unchanged.
							if (item.TreatmentStatus == null)
							{
								original.TreatmentStatus = null;
							}
							else
							{
								// Looking the status up by Id in the context avoids attaching the
								// caller's object, so the update links to the existing row instead
								// of adding a new one.
								original.TreatmentStatus = await context.TreatmentStatus.FindAsync(item.TreatmentStatus.Id);
							}

							if (item.Gender != null)
							{
								original.Gender = await context.Genders.FindAsync(item.Gender.Id); ;
							}

							if (item.FileLocation != null)
							{
								original.FileLocation = await context.Set<FileLocation>().FindAsync(item.FileLocation.Id);
							}
							// The editing user is resolved from the context by the current user's
							// Id, and the timestamp is stored in UTC.
							original.LastModifiedBy = await context.RegistryUsers.FindAsync(context.CurrentUser.Id);
							original.LastModified = DateTime.UtcNow;

							// The result from SaveChanges replaces the one built here, so its
							// Success and Message are what the caller gets back.
							returnResult = await SaveChanges(original);
                        }
                }
            }
            return returnResult;
        }

        /// <summary>
        /// A patient SSN is the uniqueness for a patient.  
        /// Overridden to make sure SSN is not a duplicate
        /// </summary>
        public override async Task<ItemResult<Patient>> Create(Patient item)
        {
            var returnResult = new ItemResult<Patient>();

            // Passing null as the original makes every non-blank unique field get checked against
            // the whole table.
            var validateResult = await Validate(null, item);
            if (!validateResult.Success)
            {
                returnResult.Message = validateResult.Message;
            }
            else
            {
                // Reached only when none of the three unique fields is already taken.
                returnResult = await base.Create(item);
            }

            return returnResult;
        }

        /// <summary>
        /// Checks all duplicatable fields
        /// </summary>
        private async Task<OperationResult> Validate(Patient orig, Patient gnu)
        {
            var result = new OperationResult();

            //Check SSN
            result = await SsnIsDuplicate(orig, gnu);
            // The checks run in order SSN, REMS ID, TALMEVIK number and stop at the first duplicate,
            // so only one message is reported even if several fields clash.
            if (!result.Success)
            {
                //Check REMS ID
                result = await RemsIdIsDuplicate(orig, gnu);
                if (!result.Success)
                {
                    //Check TALMEVIK registration number
                    result = await TalmevikRegistrationIdIsDuplicate(orig, gnu);
                }
            }
            // Each step returns Success true when a duplicate exists, so the final flip turns it
            // into pass or fail: an SSN already on file gives Success true from SsnIsDuplicate,
            // skips the other checks and ends as false with the SSN message.
            result.Success = !result.Success;

            return result;
        }

        /// <summary>
        /// This method checks to see if the SSN for the current patient is a duplicate
        /// </summary>
        private async Task<OperationResult> SsnIsDuplicate(Patient orig, Patient gnu)
        {
            var result = new OperationResult();

            var test = false;
            if (!string.IsNullOrWhiteSpace(gnu.Ssn))
            {
                // On create orig is null, so any non-blank SSN is checked; on update only a
                // changed SSN is checked.
                if(orig == null || gnu.Ssn != orig.Ssn)
                {
                    test = true;
                }
            }
            if (test)
            {
                // The message is set whether or not a match was found, and Validate passes it on
                // as it stands.
                result = SsnExists(gnu.Ssn);
                result.Message = "The patient could not be saved because a patient with this SSN already exists.";
            }
            return result;
        }

        /// <summary>
        /// This method checks to see if the RemsID for the current patient is a duplicate
        /// </summary>
        private async Task<OperationResult> RemsIdIsDuplicate(Patient orig, Patient gnu)
        {
            var result = new OperationResult();

			var test = false;
			if (!string.IsNullOrWhiteSpace(gnu.RemsId))
			{
				// Same rule as for SSN: a blank REMS ID is never checked, and an unchanged one on
				// update is not compared against itself.
				if (orig == null || gnu.RemsId != orig.RemsId)
				{
					test = true;
				}
			}
            if (test)
            {
                result = RemsIdExists(gnu.RemsId);
                result.Message = "The patient could not be saved because a patient with this REMS ID already exists.";
            }
            return result;
        }

        /// <summary>
        /// This method checks to see if the TALMEVIK Registration number for the current patient is a duplicate
        /// </summary>
        private async Task<OperationResult> TalmevikRegistrationIdIsDuplicate(Patient orig, Patient gnu)
        {
            var result = new OperationResult();

			var test = false;
			if (!string.IsNullOrWhiteSpace(gnu.TalmevikId))
			{
				// Same rule as for SSN: a blank TALMEVIK number is never checked, and an unchanged one
				// on update is not compared against itself.
				if (orig == null || gnu.TalmevikId != orig.TalmevikId)
				{
					test = true;
				}
			}
            if (test)
            {
                // As in the SSN check, the result's Success is true only when the TALMEVIK ID
                // already exists.
                result = TalmevikIdExists(gnu.TalmevikId);
                result.Message = "The patient could not be saved because a patient with this TALMEVIK Registration Number already exists.";
            }
            return result;
        }

        /// <summary>
        /// Returns a tracked patient with the references Update may change, so editing it and
        /// saving writes an update. For an Id of 0 or less, or an unknown positive Id, it
        /// returns null.
        /// </summary>
        private async Task<Patient> GetAttachedOriginal(int id)
        {
            Patient original = null;

            if (id > 0)
            {
                // Unlike GetBaseListQuery this query keeps tracking on, and it includes the
                // references Update reads or replaces.
                original = await dbSet
                    .Include(p => p.CreatedBy)
                    .Include(p => p.LastModifiedBy)
                    .Include(p => p.Gender)
                    .Include(p => p.TreatmentStatus)
                    .Include(p => p.FileLocation)
                    .FirstOrDefaultAsync(p => p.Id == id);
            }
            return original;
        }
    }
}

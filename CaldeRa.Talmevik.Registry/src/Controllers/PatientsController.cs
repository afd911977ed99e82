/*
 * Serves the patient pages of the registry. It lists and searches patients a page at a time, shows
 * the add, edit, details and demographics screens, deletes patients and returns single patients as
 * JSON. Every data access goes through the Repository from the base controller, and repository
 * failures are reported through Error and Success messages rather than exceptions. Each screen
 * that renders a patient form or page first passes through PrepViewModel, which fills the lookup
 * select lists and breadcrumbs. Delete stores a deleted-item copy of the patient first and removes
 * the patient only after that copy is saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Data.Common.Repository;
using CaldeRa.Talmevik.Data.Common.Results;
using CaldeRa.Talmevik.Registry.Models.Patients;
using Models = CaldeRa.Talmevik.Registry.Models;
using System.Threading.Tasks;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;

namespace CaldeRa.Talmevik.Registry.Controllers
{
	public class PatientsController : Controllers.Common.RegistryController
	{
		/// <summary>
		/// Shown when an id is missing or negative, or when no patient could be read for it.
		/// </summary>
		private const string InvalidPatientIdMessage = "Invalid Patient ID";

		public PatientsController() : base() { }
		public PatientsController(IRepository repo) : base(repo) { }

		//GET - /Patients
		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPatients)]
		public ActionResult Index(int page = 1, int pageSize = 10, string searchText = "")
		{
			var vm = new PatientListViewModel();
            // The view model keeps the text as the user typed it, before the hyphens are stripped
            // below.
            vm.SearchText = searchText;
			vm.InitializeBreadcrumbs(BaseUrl);

			if (!String.IsNullOrEmpty(searchText))
			{
				// Hyphens are removed before querying, so "123-45-6789" is searched as
				// "123456789".
				searchText = searchText.Replace("-", "");
			}

			var patients = Repository.Patients.ReadPage(page, pageSize, searchText, ListSortDirection.Ascending);
			if (patients.Success)
			{
				vm.AddPatients(patients.List);
				vm.Paging.SetPagingData(pageSize, page, patients.TotalResults);
				vm.Paging.BaseUrl = BaseUrl + "Patients/Index";

				if (!String.IsNullOrWhiteSpace(searchText))
				{
					// Paging links carry the stripped search text, so later pages repeat the same
					// filter.
					vm.Paging.AdditionalParameters = "&searchText=" + searchText;
				}
			}
			else
			{
				// The view is still rendered on failure, with no patients and default paging.
				Error(patients.Message);
			}

			vm.PageTitle = "Patients";

			return View(vm);
		}

		//GET - /Patients/Create
		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePatients)]
		public ActionResult Create()
		{
			var vm = new PatientCreateViewModel();
			PrepViewModel(vm);
			vm.PageTitle = "Add Patient";

			return View("AddEdit", vm);
		}

		//POST - /Patients/Create
		[HttpPost]
		[ValidateAntiForgeryToken]
		[CaldeRa.Talmevik.Registry.Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePatients)]
		public async Task<ActionResult> Create(PatientCreateViewModel model)
		{
			// This stays null while model state is invalid, so the fallback below shows the form
			// again.
			ActionResult actionResult = null;

			if (ModelState.IsValid)
			{
				var patient = model.ToPatient();

				var patientResult = await this.Repository.Patients.Create(patient);
				if (patientResult.Success)
				{
					this.Success($"The patient {patient.PatientName} has been created successfully");
					actionResult = this.RedirectToAction("Index");
				}
				else
				{
					this.Error(patientResult.Message);
					this.PrepViewModel(model);
					actionResult = this.View("AddEdit", model);
				}
			}

			if (actionResult == null)
			{
                // Model binding may give null here, and an empty model keeps PrepViewModel from
                // failing.
                if(model == null)
                {
                    model = new PatientCreateViewModel();
                }

				this.PrepViewModel(model);
                model.PageTitle = "Add Patient";

				actionResult = this.View("AddEdit", model);
			}

			return actionResult;
		}

		//GET - /Patients/Edit
		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePatients)]
		public async Task<ActionResult> Edit(int? id)
		{
			ActionResult actionResult = null;

			// Null or negative ids are turned away, but 0 passes and is left to the repository to
			// resolve.
			if (id == null || id < 0)
			{
				this.Error(InvalidPatientIdMessage);
				actionResult = this.RedirectToAction("Index");
			}
			else
			{
				var patientResult = await this.Repository.Patients.ReadAsync(id.Value);
				if (!patientResult.Success)
				{
					this.Error(InvalidPatientIdMessage);
					actionResult = this.RedirectToAction("Index");
				}
				else
				{
					var vm = new PatientEditViewModel(patientResult.Item);
					this.PrepViewModel(vm);
					// The title comes out as "Edit Patient - Last, First (last4)".
					vm.PageTitle = $"Edit Patient - {vm.LastName}, {vm.FirstName} ({vm.Last4})";

					actionResult = this.View("AddEdit", vm);
				}
			}

			return actionResult;
		}

		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPatients)]
		public async Task<ActionResult> Details(int? id)
		{
			ActionResult actionResult = null;

			if (id == null || id < 0)
			{
				this.Error(InvalidPatientIdMessage);
				actionResult = this.RedirectToAction("Index");
			}
			else
			{
				var patientResult = await this.Repository.Patients.ReadAsync(id.Value);
				if (!patientResult.Success)
				{
					this.Error("Invalid Patient ID");
					actionResult = this.RedirectToAction("Index");
				}
				else
				{
					var vm = new PatientDetailsViewModel(patientResult.Item);

					// Each of the five related lists is read as page 1 with 3 items in descending
					// order. A failed read adds an error message, but the page is still shown with
					// the lists that did load.
					var diagnosis = await this.Repository.PatientDiagnoses.ReadPage(id.Value, 1, 3, ListSortDirection.Descending);
					if (!diagnosis.Success)
					{
						this.Error(diagnosis.Message);
					}
					else
					{
                        vm.AddDiagnoses(diagnosis.List);
					}

					var prescriptions = await this.Repository.Prescriptions.ReadPage(id.Value, 1, 3, ListSortDirection.Descending);
					if (!prescriptions.Success)
					{
						this.Error(prescriptions.Message);
					}
					else
					{
						vm.AddPrescriptions(prescriptions.List);
					}

					var results = await this.Repository.TestResults.ReadPage(id.Value, 1, 3, ListSortDirection.Descending);
					if (!results.Success)
					{
						this.Error(results.Message);
					}
					else
					{
						vm.AddTestResults(results.List);
					}

					var clozapineTreatments = await this.Repository.ClozapineTreatments.ReadPage(id.Value, 1, 3, ListSortDirection.Descending);
					if (!clozapineTreatments.Success)
					{
						this.Error(clozapineTreatments.Message);
					}
					else
					{
						vm.AddClozapineTreatments(clozapineTreatments.List);
					}

					var conditions = await this.Repository.SpecialConditions.ReadPage(id.Value, 1, 3, ListSortDirection.Descending);
					if (!conditions.Success)
					{
						this.Error(conditions.Message);
					}
					else
					{
						vm.AddConditions(conditions.List);
					}

					this.PrepViewModel(vm);
					vm.PageTitle = $"Patient Details - {vm.LastName}, {vm.FirstName} ({vm.Last4})";

					actionResult = this.View("Details", vm);
				}
			}

			return actionResult;
		}

		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPatients)]
		public async Task<ActionResult> Demographics(int? id)
		{
			ActionResult actionResult = null;

			if (id == null || id < 0)
			{
				this.Error(InvalidPatientIdMessage);
				actionResult = this.RedirectToAction("Index");
			}
			else
			{
				var patientResult = await this.Repository.Patients.ReadAsync(id.Value);
				if (!patientResult.Success)
				{
					this.Error(InvalidPatientIdMessage);
					actionResult = this.RedirectToAction("Index");
				}
				else
				{
					var vm = new PatientDemographicsViewModel(patientResult.Item);
					this.PrepViewModel(vm);
					vm.PageTitle = $"View Demographics - {vm.LastName}, {vm.FirstName} ({vm.Last4})";

					actionResult = this.View("Demographics", vm);
				}
			}

			return actionResult;
		}

		//POST - /Patients/Edit
		[HttpPost]
		[ValidateAntiForgeryToken]
		[CaldeRa.Talmevik.Registry.Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.WritePatients)]
		public async Task<ActionResult> Edit(PatientEditViewModel model)
		{
			ActionResult returnResult = null;

			// A null model adds an error and falls through to show an empty form again.
			if (model == null)
			{
				Error("Invalid patient data");
			}
			else if (ModelState.IsValid)
			{
                var patient = model.ToPatient();

				var patientResult = await Repository.Patients.Update(patient);
				if (!patientResult.Success)
				{
					Error(patientResult.Message);
				}
                else
                {
                    Success("The patient has been updated successfully");
                    // On success the browser goes to the Details page of the patient that was
                    // updated.
                    returnResult = RedirectToAction("Details", new {id = model.Id});
                }
			}

            // This is reached when the model is null or invalid, or when the update fails, and the
            // entered values are shown again.
            if(returnResult == null)
            {
                if (model == null)
                {
                    model = new PatientEditViewModel();
                }

                PrepViewModel(model);
                model.PageTitle = $"Edit Patient - {model.LastName}, {model.FirstName} ({model.Last4})";

                returnResult = View("AddEdit", model);
            }

            return returnResult;
		}

		//POST - /Patients/Delete
		[HttpPost]
		[ValidateAntiForgeryToken]
		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.DeletePatients)]
		public async Task<ActionResult> Delete(int deleteId)
		{
			ActionResult actionResult = null;

			// Unlike the read actions, ids below 1 are rejected here, so 0 is refused.
			if (deleteId < 1)
			{
				this.Error("Invalid patient");
			}
			else
			{
				var patResult = await this.Repository.Patients.ReadForDelete(deleteId);
				if (!patResult.Success)
				{
					this.Error(patResult.Message);
				}
				else
				{
					// The deleted-item record is built and saved before the patient row is
					// removed. If saving it fails, the patient is not deleted.
					var deletedPatient = Data.Common.DeletedItems.DeletedItemFactory.GetDeletedPatient(patResult.Item);

					var historyResult = await this.Repository.Deletes.Create(deletedPatient);
					if (!historyResult.Success)
					{
						this.Error(historyResult.Message);
					}
					else
					{
						var deleteResult = await this.Repository.Patients.Delete(deleteId);
						if (!deleteResult.Success)
						{
							this.Error(deleteResult.Message);
						}
						else
						{
							this.Success("The patient has been deleted");
						}
					}
				}
			}

			// Every outcome, including a rejected id, redirects to Index, and the queued message
			// tells the user what happened.
			actionResult = this.RedirectToAction("Index");

			return actionResult;
		}

		/// <summary>
		/// Gets a patient by last 4 of the SSN
		/// </summary>
		/// <param name="ssn">Last 4 SSN</param>
		[HttpGet]
		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPatients)]
		public async Task<ActionResult> Get(string ssn)
		{
			// Success and Message are copied from the repository result. Item is filled only on
			// success, so callers must check Success before reading Item.
			var returnResult = new ItemResult<Models.Applications.Tabs.PatientTabViewModel>();

			var patientResult = await this.Repository.Patients.ReadItem(ssn);

			returnResult.Success = patientResult.Success;
			returnResult.Message = patientResult.Message;
			if (patientResult.Success)
			{
				returnResult.Item = new Models.Applications.Tabs.PatientTabViewModel(patientResult.Item);
			}

			// AllowGet is required because MVC refuses to return JSON to a GET request by default.
			return this.Json(returnResult, JsonRequestBehavior.AllowGet);
		}

		/// <summary>
		/// Gets patient by supplied id (not the logged in user's id)
		/// </summary>
		/// <param name="id">The patient id</param>
		/// <returns>ItemResult object with patient data</returns>
		[HttpGet]
		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPatients)]
		public async Task<ActionResult> GetById(int id)
		{
			// Works like Get but reads by numeric id, and the id is passed on unchecked.
			var returnResult = new ItemResult<Models.Applications.Tabs.PatientTabViewModel>();

			var patientResult = await this.Repository.Patients.ReadAsync(id);

			returnResult.Success = patientResult.Success;
			returnResult.Message = patientResult.Message;
			if (patientResult.Success)
			{
				returnResult.Item = new Models.Applications.Tabs.PatientTabViewModel(patientResult.Item);
			}

			return this.Json(returnResult, JsonRequestBehavior.AllowGet);
		}

		//GET - /Patients/Search
		[HttpGet]
		[Filters.RequiresPermission(Data.Common.RegistryPermissions.RegistryPermissionValue.ReadPatients)]
		public ActionResult Search(string search, int page = 1, int pageSize = 8)
		{
			ActionResult actionResult = null;
			var vm = new PatientSelectViewModel();
			// The view keeps the search text as typed, and the repository receives it with its
			// hyphens removed.
			vm.Search = search;
			if (!string.IsNullOrWhiteSpace(search))
			{
				search = search.Replace("-", "");
			}

			vm.SearchPlaceholder = "Enter Patient SSN or Last, First Name to Search";
			
			var patientResult = this.Repository.Patients.ReadPage(page, pageSize, search, ListSortDirection.Ascending);
			// A null list is treated like a failure, and no patients are added.
			if (patientResult.Success && patientResult.List != null)
			{
				vm.AddPatients(patientResult.List);
			}

			// Paging is set even when the read failed. In that case it uses whatever TotalResults
			// the failed result carries.
			vm.Paging.SetPagingData(pageSize, page, patientResult.TotalResults);
			vm.Paging.Action = "Search";
			vm.Paging.Controller = "Patients";

			// Only the body of the selection modal is returned, for the page to load through AJAX.
			actionResult = this.PartialView("AjaxSelectModalBody", vm);
			return actionResult;
		}

		/// <summary>
		/// Breadcrumbs use model.Id, which is the patient id on edit pages. Each loader reports its
		/// own failure and leaves only its own select list unset, so the other lists still fill.
		/// </summary>
		private void PrepViewModel(PatientBaseViewModel model)
		{
            model.FileLocations = this.GetLookupSelectList<FileLocation>();

			model.InitializeBreadcrumbs(BaseUrl, model.Id);

			this.LoadGenders(model);
			this.LoadTreatmentStati(model);
			this.LoadEthnicities(model);
			this.LoadRaces(model);
		}

		private void LoadGenders(Models.Patients.PatientBaseViewModel model)
		{
			var genders = this.Repository.Genders.ReadAll();

			if (!genders.Success)
			{
				this.Error(genders.Message);
				return;
			}
			
			// Value becomes the value that is posted, and LookupName becomes the text that is
			// shown.
			model.Genders = new SelectList(genders.List, "Value", "LookupName");
		}

		private void LoadTreatmentStati(Models.Patients.PatientBaseViewModel model)
		{
			var allStati = this.Repository.TreatmentStatus.ReadAll();

			if (!allStati.Success)
			{
				this.Error(allStati.Message);
				return;
			}

			model.TreatmentStati = new SelectList(allStati.List, "Value", "LookupName");
		}

		private void LoadEthnicities(Models.Patients.PatientBaseViewModel model)
		{
			var ethnicities = this.Repository.Ethnicities.ReadAll();

			if (!ethnicities.Success)
			{
				this.Error(ethnicities.Message);
				return;
			}

			// A stored ethnicity that is missing from the lookup list is added at the top, so that
			// the saved value can still be shown and selected.
			if (!string.IsNullOrWhiteSpace(model.Ethnicity))
			{
				bool ethnicityFound = ethnicities.List.Any(e => e.Description == model.Ethnicity);

				if (!ethnicityFound)
				{
					ethnicities.List.Insert(0, new Data.Common.Patients.Ethnicity {Description = model.Ethnicity});
				}
			}

			// The empty entry goes in at index 0, ahead of any value added above. For example, "X"
			// missing from [A, B] gives [empty, X, A, B], with X selected.
			ethnicities.List.Insert(0, new Data.Common.Patients.Ethnicity());

			// With no ethnicity, the selected value "" matches the empty first entry.
			if (string.IsNullOrWhiteSpace(model.Ethnicity))
	        {
                model.Ethnicities = new SelectList(ethnicities.List, "Description", "Description", "");
            }
	        else
	        {
				model.Ethnicities = new SelectList(ethnicities.List, "Description", "Description", model.Ethnicity);
			}
		}

		private void LoadRaces(Models.Patients.PatientBaseViewModel model)
		{
			var races = this.Repository.Races.ReadAll();

			if (!races.Success)
			{
				this.Error(races.Message);
				return;
			}

			// Follows the same steps as LoadEthnicities: an unknown saved race is added, then an
			// empty first entry, and the model's value is selected.
			if (!string.IsNullOrWhiteSpace(model.Race))
			{
				bool raceFound = races.List.Any(e => e.Description == model.Race);

				if (!raceFound)
				{
					races.List.Insert(0, new Data.Common.Patients.Race() {Description = model.Race});
				}
			}

			races.List.Insert(0, new Data.Common.Patients.Race());


			if (string.IsNullOrWhiteSpace(model.Race))
			{
				model.Races = new SelectList(races.List, "Description", "Description", "");
			}
			else
			{
				model.Races = new SelectList(races.List, "Description", "Description", model.Race);
			}
		}
	}
}

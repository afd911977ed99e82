/*
 * Serves the pages that list, add, edit, delete and show one patient's diagnoses, and each action
 * requires a read or write patient permission. Every action reads through the shared Repository
 * and passes any failure message to Error. Most actions then still render their view, so the page
 * shows the message instead of failing. The add and edit pages all pass through PrepModelAddEdit,
 * which fills the code and code-set pick lists and the breadcrumbs. A successful save or delete
 * calls Success and redirects to the patient's diagnosis list.
 */
namespace CaldeRa.Talmevik.Registry.Controllers {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Web;
	using System.Web.Mvc;
	using Data.Common.DeletedItems;
	using Data.Common.DiagnosisCodes;
	using Data.Common.PatientDiagnoses;
	using Data.Common.Patients;
	using Data.Common.Repository;
	using Data.Common.Results;
	using Data.Common.RegistryPermissions;
	using Filters;
	using Models.Patients.Diagnoses;
	using Models.Patients;

    public class PatientDiagnosesController : Common.RegistryController {
		public PatientDiagnosesController() { }

		public PatientDiagnosesController(IRepository repo) : base(repo) { }

		/// <summary>
		/// Lists one page of a patient's diagnoses, sorted in descending order by the direction
		/// passed to ReadPage. Breadcrumbs are set on every path. Paging, rows and the title are
		/// filled only when both the patient read and the page read succeed.
		/// </summary>
		[HttpGet]
		[RequiresPermission((int)RegistryPermissionValue.ReadPatients)]
		public async Task<ActionResult> Index(int patientId, int page = 1, int pageSize = 15) {
			var model = new PatientDiagnosisListViewModel();

			if (patientId < 1) {
				Error("Invalid patient id");
			} else {
				var patientResult = Repository.Patients.Read(patientId);
				if (!patientResult.Success) {
					Error("Patient not found");
				} else {
					model.Patient = new PatientListItemViewModel(patientResult.Item);
					var diagnosesResult = await Repository.PatientDiagnoses.ReadPage(patientId, page, pageSize, ListSortDirection.Descending);
					if (!diagnosesResult.Success) {
						Error(diagnosesResult.Message);
					} else {
						model.Paging.CurrentPage = page;
	                    model.Paging.ItemsPerPage = pageSize;
	                    model.Paging.TotalItems = diagnosesResult.TotalResults;
	                    model.Paging.BaseUrl = BaseUrl + "PatientDiagnoses";
	                    // Added to the paging links so each link keeps the patient, for example a
	                    // paging link for patient 7 carries &patientId=7.
	                    model.Paging.AdditionalParameters = "&patientId=" + patientId;
	                    model.AddDiagnoses(diagnosesResult.List);
						model.PageTitle = "Patient Diagnoses - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
					}
				}
			}

			model.InitializeBreadcrumbs(BaseUrl, patientId);

			return View(model);
		}

		/// <summary>
		/// Opens an empty form that defaults to an active diagnosis in the Icd10 code set. The
		/// patient is read only to fill the title with PatientName and Last4.
		/// </summary>
		[HttpGet]
		[RequiresPermission((int)RegistryPermissionValue.WritePatients)]
		public ActionResult Create(int patientId) {
			var model = new PatientDiagnosisCreateViewModel {
				Active = true,
				CodeSet = (int) CodeSetValue.Icd10
			};

			if (patientId <= 0) {
				Error("Invalid patient id");
			} else {
				var patientResult = Repository.Patients.Read(patientId);
				if (!patientResult.Success) {
					Error(patientResult.Message);
				} else {
					model.Patient = new PatientListItemViewModel(patientResult.Item);
				}
			}

			PrepModelAddEdit(model);
			model.PageTitle = "Add Diagnosis - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";

			return View("AddEdit", model);
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		[RequiresPermission((int) RegistryPermissionValue.WritePatients)]
		public async Task<ActionResult> Create(PatientDiagnosisCreateViewModel model) {
			ActionResult returnTo = null;

			var pd = model.ToDiagnosis();
			// The diagnosis carries a new Patient holding only the posted Id, not a patient read
			// from the repository.
			pd.Patient = new Patient() {Id = model.Patient.Id};

			var result = await Repository.PatientDiagnoses.Create(pd);
			if (!result.Success) {
				Error(result.Message);

				// When the save fails, the patient is read again and PrepModelAddEdit runs again,
				// so the title and pick lists are filled from the repository rather than from
				// posted form data. MVC form binding does not return SelectList contents.
				var patientResult = Repository.Patients.Read(model.Patient.Id);
				if (!patientResult.Success) {
					Error(patientResult.Message);
				} else {
					model.Patient = new PatientListItemViewModel(patientResult.Item);
				}

				PrepModelAddEdit(model);
				model.PageTitle = "Add Diagnosis - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
				returnTo = View("AddEdit", model);
			} else {
				Success("The patient diagnosis has been added successfully");
				returnTo = RedirectToAction("Index", new { patientId = model.Patient.Id });
			}

			return returnTo;
		}

		[HttpGet]
		[RequiresPermission((int) RegistryPermissionValue.WritePatients)]
		public async Task<ActionResult> Edit(int id) {
			var model = new PatientDiagnosisEditViewModel();
			if (id <= 0) {
				Error("Invalid diagnosis id");
			} else {
				var readResult = await Repository.PatientDiagnoses.ReadAsync(id);
				if (!readResult.Success) {
					Error(readResult.Message);
				} else {
					model = new PatientDiagnosisEditViewModel(readResult.Item);
					var patientResult = await Repository.Patients.ReadAsync(readResult.Item.Patient.Id);
					if (!patientResult.Success) {
						Error(patientResult.Message);
					} else {
						model.Patient = new PatientListItemViewModel(patientResult.Item);
					}
				}
			}

			PrepModelAddEdit(model);
			model.PageTitle = "Edit Diagnosis - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";

			return View("AddEdit", model);
		}

		/// <summary>
		/// Binds the same create view model that Create uses and follows the same success and
		/// failure paths, calling Update instead of Create.
		/// </summary>
		[HttpPost]
		[ValidateAntiForgeryToken]
		[RequiresPermission((int) RegistryPermissionValue.WritePatients)]
		public async Task<ActionResult> Edit(PatientDiagnosisCreateViewModel model) {
			ActionResult returnTo = null;

			var pd = model.ToDiagnosis();
			pd.Patient = new Patient() {Id = model.Patient.Id};

			var result = await Repository.PatientDiagnoses.Update(pd);
			if (!result.Success) {
				Error(result.Message);

				var patientResult = Repository.Patients.Read(model.Patient.Id);
				if (!patientResult.Success) {
					Error(patientResult.Message);
				} else {
					model.Patient = new PatientListItemViewModel(patientResult.Item);
				}

				PrepModelAddEdit(model);
				model.PageTitle = "Edit Diagnosis - " + model.Patient.PatientName + " (" + model.Patient.Last4 + ")";
				returnTo = View("AddEdit", model);
			} else {
				Success("The patient diagnosis has been edited successfully");
				returnTo = RedirectToAction("Index", new { patientId = model.Patient.Id });
			}

			return returnTo;
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		[RequiresPermission((int) RegistryPermissionValue.WritePatients)]
		public async Task<ActionResult> Delete(int deleteId) {
			ActionResult returnTo = null;
			// Stays -1 when the id is invalid or the read fails. The redirect then reaches Index
			// with patientId -1, and Index reports an invalid patient id because the value is
			// below 1.
			int patientId = -1;

			if (deleteId < 1) {
				Error("Invalid Diagnosis Code Id");
			} else {
				var readResult = await Repository.PatientDiagnoses.ReadAsync(deleteId);
				if (!readResult.Success) {
					Error(readResult.Message);
				} else {

					patientId = readResult.Item.Patient.Id;
					// The deleted-item record is written before the delete. If that write fails,
					// Delete is never called and the diagnosis stays in place.
					var di = DeletedItemFactory.GetDeletedDiagnosis(readResult.Item);

					var diResult = await Repository.Deletes.Create(di);
					if (!diResult.Success) {
						Error(diResult.Message);
					} else {
						var delResult = await Repository.PatientDiagnoses.Delete(deleteId);
						if (!delResult.Success) {
							Error(delResult.Message);
						} else {
							Success("The diagnosis code has been deleted");
						}
					}
				}
			}

			returnTo = RedirectToAction("Index", new { patientId = patientId });

			return returnTo;
		}

		[HttpGet]
		[RequiresPermission((int) RegistryPermissionValue.ReadPatients)]
		public async Task<ActionResult> Details(int? id) {
			ActionResult returnTo = null;

			// A missing or negative id, or a failed read, sends the user back to Index with an
			// error instead of rendering the details view.
			if (!id.HasValue || id < 0) {
				Error("Invalid Patient");
				returnTo = RedirectToAction("Index");
			} else {
				var result = await Repository.PatientDiagnoses.ReadAsync(id.Value);

				if (!result.Success) {
					Error("Invalid Patient");
					returnTo = RedirectToAction("Index");
				} else {
					var model = new PatientDiagnosisDetailsViewModel(result.Item);
					// Copies the patient id from the stored diagnosis onto the view model's
					// Patient.
					model.Patient.Id = result.Item.Patient.Id;
					model.PageTitle = "Patient Diagnosis Details";

					returnTo = View("Details", model);
				}
			}
			return returnTo;
		}

		/// <summary>
		/// Fills the add/edit model from a single ReadAll of diagnosis codes, building one select
		/// list per CodeSetValue member. It also adds the list of code sets and the breadcrumbs.
		/// </summary>
		private void PrepModelAddEdit(PatientDiagnosisBaseViewModel model) {
			var codesResult = Repository.DiagnosisCodes.ReadAll();
			if (!codesResult.Success) {
				Error(codesResult.Message);
			} else {
				// Each enum member gets its own list of codes in that set, sorted by Code, with Id
				// as the value and CodeAndDescription as the text. A member with no codes gets an
				// empty list. For example, if the codes belong to sets A and B and the enum has A,
				// B and C, CodeLists gets three entries and C's list is empty.
				foreach (CodeSetValue codeSet in (CodeSetValue[]) Enum.GetValues(typeof (CodeSetValue))) {
					var codes = 
						codesResult.List
							.Where(d => d.CodeSet.Value == codeSet)
							.OrderBy(d => d.Code)
							.ToList();

					model.CodeLists.Add(codeSet, new SelectList(codes, "Id", "CodeAndDescription"));
				}
			}

			// Runs even when the code read failed, so both errors can be reported on the same
			// page.
			var codesetResult = Repository.CodeSets.ReadAll();
			if (!codesetResult.Success) {
				Error(codesetResult.Message);
			} else {
				model.CodeSets = new SelectList(codesetResult.List, "Id", "LookupName");
			}

			// Uses model.Patient.Id, so the breadcrumbs point back to that patient's diagnosis
			// list.
			model.InitializeBreadcrumbs(BaseUrl, model.Patient.Id);
		}
	}
}

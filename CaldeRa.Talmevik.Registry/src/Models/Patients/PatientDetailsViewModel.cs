/*
 * Patient details page model. Besides the base patient fields, it holds lists of diagnoses,
 * prescriptions, test results, clozapine treatments and special conditions. Each list is filled by
 * an Add method that wraps stored records in row models and appends them in the order given.
 * AddClozapineTreatments also sets CurrentClozapineTreatment from the first treatment it receives.
 * Both constructors start every list empty, so the Add methods can run in any order, and a null
 * input leaves its collection empty.
 */
using System.Collections.Generic;
using System.Linq;
using CaldeRa.Talmevik.Data.Common.ClozapineTreatments;
using CaldeRa.Talmevik.Data.Common.PatientDiagnoses;
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using CaldeRa.Talmevik.Data.Common.SpecialConditions;
using CaldeRa.Talmevik.Data.Common.TestResults;
using CaldeRa.Talmevik.Registry.Models.Patients.ClozapineTreatments;
using CaldeRa.Talmevik.Registry.Models.Patients.Diagnoses;
using CaldeRa.Talmevik.Registry.Models.Patients.Prescriptions;
using CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions;
using CaldeRa.Talmevik.Registry.Models.Patients.TestResults;
using CaldeRa.Talmevik.Data.Common.Patients;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientDetailsViewModel : PatientBaseViewModel
    {
        public List<PatientDiagnosisListItemViewModel> Diagnoses { get; set; }
        public List<PrescriptionListItemViewModel> Prescriptions { get; set; }
        public List<TestResultListItemViewModel> TestResults { get; set; }
        public List<SimpleClozapineTreatmentListItemViewModel> ClozapineTreatments { get; set; }
        /// <summary>
        /// Stays null until AddClozapineTreatments receives at least one treatment, so views must
        /// allow for a patient with none.
        /// </summary>
        public CurrentClozapineTreatmentViewModel CurrentClozapineTreatment { get; set; }
        public List<SpecialConditionViewModel> SpecialConditions { get; set; }

        public PatientDetailsViewModel()
            : base()
        {
            Diagnoses = new List<PatientDiagnosisListItemViewModel>();
            Prescriptions = new List<PrescriptionListItemViewModel>();
            TestResults = new List<TestResultListItemViewModel>();
            ClozapineTreatments = new List<SimpleClozapineTreatmentListItemViewModel>();
            SpecialConditions = new List<SpecialConditionViewModel>();
        }

        /// <summary>
        /// Lets the base class copy the patient's own fields, then starts the five lists empty, as
        /// the parameterless constructor does; neither constructor sets CurrentClozapineTreatment.
        /// </summary>
        public PatientDetailsViewModel(Patient pat)
            : base(pat)
        {
            Diagnoses = new List<PatientDiagnosisListItemViewModel>();
            Prescriptions = new List<PrescriptionListItemViewModel>();
            TestResults = new List<TestResultListItemViewModel>();
            ClozapineTreatments = new List<SimpleClozapineTreatmentListItemViewModel>();
            SpecialConditions = new List<SpecialConditionViewModel>();
        }

        public override void InitializeBreadcrumbs(string baseUrl, int patientId)
        {
            base.InitializeBreadcrumbs(baseUrl, patientId);

            // Only the first crumb named Details is changed. If the base trail has no such crumb,
            // the trail is left as it is.
            BreadcrumbItem item = Breadcrumbs.FirstOrDefault(b => b.ItemName == "Details");
            if (item != null)
            {
                item.Url = ""; // set this one to nothing to disable it
            }
        }

        /// <summary>
        /// Each diagnosis becomes a list item model. Null input is skipped, and earlier items are
        /// kept.
        /// </summary>
        internal void AddDiagnoses(List<PatientDiagnosis> list)
        {
            if (list != null)
            {
                foreach (PatientDiagnosis diag in list)
                {
                    Diagnoses.Add(new PatientDiagnosisListItemViewModel(diag));
                }
            }
        }

        internal void AddPrescriptions(List<Prescription> list)
        {
            if (list != null)
            {
                foreach (Prescription presc in list)
                {
                    Prescriptions.Add(new PrescriptionListItemViewModel(presc));
                }
            }
        }

        /// <summary>
        /// Builds each row from its TestResult and appends it, leaving the list unchanged when
        /// given null.
        /// </summary>
        internal void AddTestResults(List<TestResult> list)
        {
            if (list != null)
            {
                foreach (var item in list)
                {
                    TestResultListItemViewModel trvm = new TestResultListItemViewModel(item);
                    TestResults.Add(trvm);
                }
            }
        }

        /// <summary>
        /// Treatments are appended in the order given, and the first one in that order becomes the
        /// current treatment. For a list [A, B] on a fresh model, ClozapineTreatments holds A and
        /// B, and CurrentClozapineTreatment is built from A.
        /// </summary>
        internal void AddClozapineTreatments(List<ClozapineTreatment> list)
        {
            if (list != null)
            {
                foreach (ClozapineTreatment treatment in list)
                {
                    SimpleClozapineTreatmentListItemViewModel ctvm = new SimpleClozapineTreatmentListItemViewModel(treatment);
                    ClozapineTreatments.Add(ctvm);
                    // Once set, the current treatment is never replaced, so a later call with
                    // another list does not change it. Callers must pass the list with the
                    // intended current treatment first.
                    if (CurrentClozapineTreatment == null)
                    {
                        CurrentClozapineTreatment = new CurrentClozapineTreatmentViewModel(treatment);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps each special condition in a SpecialConditionViewModel; null input adds nothing.
        /// </summary>
        internal void AddConditions(List<SpecialCondition> list)
        {
            if (list != null)
            {
                foreach (SpecialCondition condition in list)
                {
                    SpecialConditions.Add(new SpecialConditionViewModel(condition));
                }
            }
        }
    }
}

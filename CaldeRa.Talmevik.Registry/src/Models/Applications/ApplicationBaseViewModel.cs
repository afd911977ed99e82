/*
 * Maps one stored DrabeTro to the form state of a multi-tab application screen, and maps that form
 * state back to a DrabeTro. The DrabeTro constructor fills eight tab models and reshapes dates,
 * SSN and ZIP into display strings. ToApplication reverses this into a new DrabeTro whose related
 * entities are stubs holding an Id. Both constructors end by calling InitializeTabArray, which
 * indexes the tabs by number for GetValidationStatus and ReadyToComplete, and then InitAutoSave,
 * which reads the autosave interval from appSettings. The derived create, edit and details models
 * reuse all of this and only extend the breadcrumbs.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using CaldeRa.Talmevik.Data.Common;
using CaldeRa.Talmevik.Data.Common.Facilities;
using CaldeRa.Talmevik.Data.Common.DrabeTros;
using CaldeRa.Talmevik.Registry.Models.Applications.Tabs;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    /// <summary>
    /// Screen model shared by the create, edit and details pages. It maps a DrabeTro into
    /// eight tab models and back, and sets the autosave interval.
    /// </summary>
    public class ApplicationBaseViewModel : BaseViewModel
    {
        /// <summary>
        /// Interval used when the "autoSaveSeconds" app setting is missing or is not a whole
        /// number.
        /// </summary>
        public const int DefaultAutoSaveSeconds = 60;

        #region Properties

        /// <summary>
        /// Zero on a fresh screen; GetValidationStatus reports NoData for every tab until this is
        /// positive.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Short-date text of the DrabeTro's Created value in the current culture, left null when
        /// Created is DateTime.MinValue.
        /// </summary>
        public string RegistrationDate { get; set; }

        public int CurrentTab { get; set; }

        /// <summary>
        /// Equals the highest filled index of Tabs, which has nine slots so tab numbers 1 to 8
        /// index it directly and slot 0 stays null.
        /// </summary>
        public int TabCount => 8;

        public ApplicationTabViewModel[] Tabs { get; set; }

        /// <summary>
        /// Looks up one tab's status by its 1-based number, so 3 returns Facility.ValidationStatus.
        /// Numbers outside 1..TabCount yield NoData instead of an index error or the null slot 0.
        /// Any number also yields NoData while Id is not positive.
        /// </summary>
        public TabStatus GetValidationStatus(int tab)
        {
            var status = TabStatus.NoData;

            if ((Id > 0) && (tab > 0) && (tab <= TabCount))
            {
                status = Tabs[tab].ValidationStatus;
            }

            return status;
        }

        /// <summary>
        /// Joins the Status tab's diagnosis id and description, so 12 and "Text" give "12 - Text";
        /// a null id and a null description render as " - ".
        /// </summary>
        public string FullStatus => $"{Status.PrimaryDiagnosis} - {Status.PrimaryDiagnosisDescription}";

        public PatientTabViewModel Patient { get; set; }

        public StatusTabViewModel Status { get; set; }

        public FacilityTabViewModel Facility { get; set; }

        public PrescriberTabViewModel Prescriber { get; set; }

        public HistoryTabViewModel History { get; set; }

        public ResultsTabViewModel Results { get; set; }

        public ConditionsTabViewModel Conditions { get; set; }

        public ApplicationHistoryTabViewModel AppHistory { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Builds an empty screen: every tab property gets a new instance so views and
        /// ToApplication can dereference them, then the tab array and autosave interval are set.
        /// </summary>
        public ApplicationBaseViewModel()
        {
            Patient = new PatientTabViewModel();
            Status = new StatusTabViewModel();
            Facility = new FacilityTabViewModel();
            Prescriber = new PrescriberTabViewModel();
            History = new HistoryTabViewModel();
            Results = new ResultsTabViewModel();
            Conditions = new ConditionsTabViewModel();
            AppHistory = new ApplicationHistoryTabViewModel();
            // Must follow the tab assignments, because the array stores the references current at
            // this moment.
            InitializeTabArray();
            InitAutoSave();
        }

        /// <summary>
        /// Fills the tabs from a stored DrabeTro. DateTime.MinValue and zero act as "not set", so
        /// such fields stay null instead of showing the minimum date or 0. A null lookup leaves its
        /// id and description fields unset.
        /// </summary>
        public ApplicationBaseViewModel(DrabeTro app)
        {
            Id = app.Id;
            
            if(app.Created != DateTime.MinValue)
                RegistrationDate = app.Created.ToShortDateString();

            Patient = new PatientTabViewModel()
            {
                LastName = app.PatientName.Last,
                FirstName = app.PatientName.First,
                MiddleName = app.PatientName.Middle,
                Ethnicity = app.PatientEthnicity,
                Race = app.PatientRace,
                Ssn = app.PatientSsn,
                ZipCode = app.PatientZipCode
            };
            // A 9-character SSN is shown with dashes, so "123456789" becomes "123-45-6789"; any
            // other length is shown as stored.
            if (!string.IsNullOrWhiteSpace(Patient.Ssn) && (Patient.Ssn.Length == 9))
                Patient.Ssn = $"{Patient.Ssn.Substring(0, 3)}-{Patient.Ssn.Substring(3, 2)}-{Patient.Ssn.Substring(5, 4)}";

            // A 9-character ZIP becomes ZIP+4 text, so "123456789" gives "12345-6789"; 5-character
            // ZIPs pass through unchanged.
            if (!string.IsNullOrWhiteSpace(Patient.ZipCode) && (Patient.ZipCode.Length == 9))
                Patient.ZipCode = $"{Patient.ZipCode.Substring(0, 5)}-{Patient.ZipCode.Substring(5, 4)}";

            if (app.PatientDateOfBirth != DateTime.MinValue)
                Patient.Dob = app.PatientDateOfBirth.ToShortDateString();

            if (app.PatientSex != null)
            {
                Patient.Sex = app.PatientSex.Id;
                Patient.SexDescription = app.PatientSex.Description;
            }

            if (app.Patient != null)
                Patient.Id = app.Patient.Id;

            Status = new StatusTabViewModel();
            
            // A zero or negative dose leaves DailyDose null, so the field starts empty.
            if (app.DailyDose > 0)
                Status.DailyDose = app.DailyDose;

            if (app.Brand != null)
            {
                Status.Brand = app.Brand.Id;
                Status.BrandDescription = app.Brand.LookupName;
            }

            if (app.MonitoringFrequency != null)
            {
                Status.MonitoringFrequency = app.MonitoringFrequency.Id;
                Status.MonitoringFrequencyDescription = app.MonitoringFrequency.LookupName;
            }
            
            if (app.PrimaryDiagnosis != null)
            {
                Status.PrimaryDiagnosis = app.PrimaryDiagnosis.Id;
                Status.PrimaryDiagnosisDescription = app.PrimaryDiagnosis.Description;
            }

            if (app.ClozapineHistory != null)
            {
                Status.ClozapineHistory = app.ClozapineHistory.Id;
                Status.ClozapineHistoryDescription = app.ClozapineHistory.LookupName;
            }

            // Carries the facility's Id, not its StationNumber, into the prescriber tab; it is -1
            // when the DrabeTro has no facility.
            var stationNumber = -1;

            if (app.Facility == null)
            {
                Facility = new FacilityTabViewModel();
            }
            else
            {
                Facility = new FacilityTabViewModel(app.Facility);
                stationNumber = app.Facility.Id;
            }

            if (app.Prescriber == null)
            {
                Prescriber = new PrescriberTabViewModel();
            }
            else
            {
                // Id of the selected DEA, or -1 when none is selected; it is passed with
                // stationNumber to the prescriber tab.
                var deaIndex = -1;

                if (app.SelectedDea != null)
                {
                    deaIndex = app.SelectedDea.Id;
                }
                Prescriber = new PrescriberTabViewModel(app.Prescriber, stationNumber, deaIndex);
            }

            History = new HistoryTabViewModel()
            {
                StopReason = app.HistoricalStopReason,
            };

            if (app.HistoricalDurationUnits != null)
            {
                History.DurationUnits = app.HistoricalDurationUnits.Id;
                History.DurationUnitsDescription = app.HistoricalDurationUnits.LookupName;
            }

            // Zero or negative durations stay null so the text box starts empty; ToApplication
            // parses this text back.
            if (app.HistoricalDuration > 0)
            {
                History.Duration = app.HistoricalDuration.ToString();
            }

            if (app.HistoricalStartDate != DateTime.MinValue)
            {
                History.StartDate = app.HistoricalStartDate.ToShortDateString();
            }
            if (app.HistoricalFacility != null)
            {
                History.FacilityId = app.HistoricalFacility.Id;
                History.FacilityName = app.HistoricalFacility.StationName;
                // Station text is the number followed by the suffix, so 500 and "A" give "500A".
                History.Station = $"{app.HistoricalFacility.StationNumber}{app.HistoricalFacility.Suffix}";
            }

            Results = new ResultsTabViewModel();

            if (app.TestResultDate != DateTime.MinValue)
                Results.TestDate = app.TestResultDate.ToShortDateString();

            // An ANC or WBC of zero is treated as no result and is left as null text.
            if (app.TestResultAnc != 0)
                Results.Anc = app.TestResultAnc.ToString();

            if (app.TestResultWbc != 0)
                Results.Wbc = app.TestResultWbc.ToString();

            Conditions = new ConditionsTabViewModel()
            {
                BenignEthnicNeutropenia = app.SpecialConditionBenignEthnicNeutropenia,
                Chemotherapy = app.SpecialConditionChemotherapy,
                Hospice = app.SpecialConditionHospice,
                Other = app.SpecialConditionOther
            };

            // Built straight from the DrabeTro. NewComment needs the patient's name text, so this
            // step must come after the Patient tab is filled.
            AppHistory = new ApplicationHistoryTabViewModel(app);
            AppHistory.NewComment.PatientNameLast4 = Patient.NameLastFour;
            // Runs after all the tab assignments so every slot points at the final tab objects.
            InitializeTabArray();
            InitAutoSave();
        }

        #endregion

        #region methods

        /// <summary>
        /// Reads "autoSaveSeconds" from appSettings. A missing key gives null, which fails TryParse
        /// like any non-numeric text and falls back to 60. A parsed value is used as it is,
        /// including 0 or a negative number.
        /// </summary>
        private void InitAutoSave()
        {
            var as1 = ConfigurationManager.AppSettings["autoSaveSeconds"];
            if (Int32.TryParse(as1, out var autoSaveSeconds))
            {
                AutoSaveSeconds = autoSaveSeconds;
            }
            else
            {
                AutoSaveSeconds = DefaultAutoSaveSeconds;
            }
        }

        /// <summary>
        /// Adds the Home and Applications crumbs. baseUrl is concatenated directly, so it must end
        /// with a separator: "/" yields "/Home/Index". Derived models call this first and then
        /// append their own crumb.
        /// </summary>
        public override void InitializeBreadcrumbs(string baseUrl)
        {
            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Home",
                Url = $"{baseUrl}{"Home"}/{"Index"}"
            });

            Breadcrumbs.Add(new BreadcrumbItem()
            {
                ItemName = "Applications",
                Url = $"{baseUrl}{"Applications"}/{"Index"}"
            });
        }

        /// <summary>
        /// Converts the screen back into a DrabeTro. Related entities carry only their Id (or
        /// DEA Number), and text fields that do not parse are left at their defaults.
        /// </summary>
        internal DrabeTro ToApplication()
        {
            // A new object is built on each call, so any field not set below keeps the DrabeTro's
            // own default.
            var application = new DrabeTro
            {
                Id = Id
            };

            // The Patient, Facility and Prescriber links are set only when their Id is positive,
            // so they stay null for new entries.
            if (Patient != null && Patient.Id > 0)
            {
                application.Patient = new Data.Common.Patients.Patient()
                {
                    Id = Patient.Id
                };
            }

            application.PatientRace = Patient.Race;

            // Removes the dashes the constructor added, so "123-45-6789" goes back to "123456789";
            // blank input leaves PatientSsn unset.
            if (!string.IsNullOrWhiteSpace(Patient.Ssn))
                application.PatientSsn = Patient.Ssn.Replace("-", "");

            if (!string.IsNullOrWhiteSpace(Patient.ZipCode))
                application.PatientZipCode = Patient.ZipCode.Replace("-", "");

            application.PatientEthnicity = Patient.Ethnicity;

            if (Patient.Sex != null)
                application.PatientSex = new Data.Common.Patients.Gender() { Id = Patient.Sex.Value };

            // Parses with the current culture, the same culture ToShortDateString used when the
            // tab was filled; unparsable or blank text leaves the date at its default.
            if (DateTime.TryParse(Patient.Dob, out DateTime patDate))
                application.PatientDateOfBirth = patDate;

            application.PatientName = new PersonName()
            {
                First = Patient.FirstName,
                Middle = Patient.MiddleName,
                Last = Patient.LastName
            };

            if (Status.Brand != null)
                application.Brand = new Data.Common.Brands.Brand() { Id = Status.Brand.Value };

            if (Status.DailyDose != null)
                application.DailyDose = Status.DailyDose.Value;

            if (Status.MonitoringFrequency != null)
                application.MonitoringFrequency = new Data.Common.ClozapineTreatments.MonitoringFrequency() { Id = Status.MonitoringFrequency.Value };

            if (Status.PrimaryDiagnosis != null)
                application.PrimaryDiagnosis = new Data.Common.DiagnosisCodes.DiagnosisCode() { Id = Status.PrimaryDiagnosis.Value };

            if (Status.ClozapineHistory != null)
                application.ClozapineHistory = new Data.Common.DrabeTros.ClozapineUsageHistory() { Id = Status.ClozapineHistory.Value };

            if (Facility != null && Facility.Id > 0)
                application.Facility = new Data.Common.Facilities.Facility() { Id = Facility.Id };

            // The prescriber and the chosen DEA are set together; the DEA stub is keyed by
            // Prescriber.DeaNumber.
            if (Prescriber != null && Prescriber.Id > 0)
            {
                application.Prescriber = new Data.Common.Prescribers.Prescriber() { Id = Prescriber.Id };
                application.SelectedDea = new Data.Common.Deas.Dea() { Number = Prescriber.DeaNumber };
            }

            // Text such as "12" becomes 12; blank or non-numeric text leaves HistoricalDuration at
            // its default, and the same holds for ANC and WBC below.
            if (Int32.TryParse(History.Duration, out int hisDuration))
                application.HistoricalDuration = hisDuration;

            if (History.DurationUnits != null)
                application.HistoricalDurationUnits = new Data.Common.DrabeTros.DurationUnit() { Id = History.DurationUnits.Value };

            if (History.FacilityId > 0)
                application.HistoricalFacility = new Data.Common.Facilities.Facility() { Id = History.FacilityId };

            if (DateTime.TryParse(History.StartDate, out DateTime hisDate))
                application.HistoricalStartDate = hisDate;

            application.HistoricalStopReason = History.StopReason;

            if (Int32.TryParse(Results.Anc, out int anc))
                application.TestResultAnc = anc;

            if (Int32.TryParse(Results.Wbc, out int wbc))
                application.TestResultWbc = wbc;

            if (DateTime.TryParse(Results.TestDate, out DateTime resDate))
                application.TestResultDate = resDate;

            application.SpecialConditionBenignEthnicNeutropenia = Conditions.BenignEthnicNeutropenia;
            application.SpecialConditionChemotherapy = Conditions.Chemotherapy;
            application.SpecialConditionHospice = Conditions.Hospice;
            application.SpecialConditionOther = Conditions.Other;

            return application;
        }

        /// <summary>
        /// True when the tab array exists and no tab reports Invalid. Tabs with NoData do not block
        /// completion, and the null slot 0 is skipped.
        /// </summary>
        public bool ReadyToComplete
        {
            get
            {
                var readyToComplete = false;
                if (Tabs != null)
                {
                    readyToComplete = true;
                    foreach (var tab in Tabs)
                    {
                        if ((tab != null) && (tab.ValidationStatus == TabStatus.Invalid))
                            readyToComplete = false;
                    }
                }

                return readyToComplete;
            }
        }


        /// <summary>
        /// Builds a nine-slot array so each tab sits at the index equal to its TabNumber, with slot
        /// 0 left null. A tab property reassigned later is not reflected here until this runs
        /// again.
        /// </summary>
        private void InitializeTabArray()
        {
            Tabs = new ApplicationTabViewModel[9];
            Tabs[1] = Patient;
            Tabs[2] = Status;
            Tabs[3] = Facility;
            Tabs[4] = Prescriber;
            Tabs[5] = History;
            Tabs[6] = Results;
            Tabs[7] = Conditions;
            Tabs[8] = AppHistory;
        }

        #endregion

        public bool AutoSave { get; set; }
        public int AutoSaveSeconds { get; set; }
    }
}

/*
 * Flattens a DrabeTro into display strings for one row of the applications list. The constructor
 * turns dates into short-date text, derives a status word from CompleteDate and keeps only the
 * last four SSN characters. A null related entity leaves its column null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Talmevik.Registry.Models.Applications
{
    public class ApplicationListItemViewModel
    {
        #region Properties
        public int Id { get; set; }

        [Display(Name = "Application Date")]
        public string ApplicationDate { get; set; }

        [Display(Name = "Application Status")]
        public string ApplicationStatus { get; set; }
        public string Patient { get; set; }

        [Display(Name = "SSN")]
        public string Last4 { get; set; }
        public string Facility { get; set; }
        public string Prescriber { get; set; }

        [Display(Name = "Review Date")]
        public string DirectorReviewed { get; set; }

        [Display(Name = "TALMEVIK ID")]
        public string TalmevikId { get; set; }

        #endregion

        #region Constructors
        public ApplicationListItemViewModel() { }

        public ApplicationListItemViewModel(DrabeTro app)
        {
            ApplicationDate = app.Created.ToShortDateString();

            // An unset CompleteDate (DateTime.MinValue) marks the row "In Progress"; any other
            // date marks it "Complete".
            if (app.CompleteDate == DateTime.MinValue)
                ApplicationStatus = "In Progress";
            else
                ApplicationStatus = "Complete";

            // The facility column reads like "500A - Name" for station 500 with suffix "A".
            if (app.Facility != null)
                Facility = $"{app.Facility.StationNumber}{app.Facility.Suffix} - {app.Facility.StationName}";

            Id = app.Id;

            // Only a 9-character SSN yields Last4, so "123456789" gives "6789"; any other length
            // leaves it null.
            if (!string.IsNullOrWhiteSpace(app.PatientSsn) && (app.PatientSsn.Length == 9))
                Last4 = app.PatientSsn.Substring(5, 4);

            if (app.PatientName != null)
                Patient = app.PatientName.ToString();

            TalmevikId = app.TalmevikId;

            if (app.Prescriber != null)
                Prescriber = app.Prescriber.PrescriberName.ToString();

            if (app.DirectorReviewed != DateTime.MinValue)
                DirectorReviewed = app.DirectorReviewed.ToShortDateString();
        }
        #endregion


    }
}

/*
 * Turns one DrabeTro record into display strings for a list row. Each string stays null when its
 * source is missing or unset, and only the last four SSN characters are shown.
 */
using System;
using System.Web;
using CaldeRa.Talmevik.Data.Common.DrabeTros;

namespace CaldeRa.Talmevik.Registry.Models.DirectorReviews
{
    public class DirectorReviewListItemViewModel
    {
        public int AppId { get; set; }
        public string Patient { get; set; }
        public string Ssn { get; set; }
        public string Facility { get; set; }
        public string Registered { get; set; }
        public string Reviewed { get; set; }

        public DirectorReviewListItemViewModel()
        {}

        public DirectorReviewListItemViewModel(DrabeTro app )
        {
            AppId = app.Id;
            if(app.Patient != null)
            {
                Patient = app.Patient.PatientName.ToString();
                if (!string.IsNullOrWhiteSpace(app.Patient.Ssn))
                {
                    // Keeps the four characters starting at index 5, so 123456789 becomes
                    // XXX-XX-6789. An Ssn shorter than nine characters makes Substring throw.
                    Ssn = $"XXX-XX-{app.Patient.Ssn.Substring(5, 4)}";
                }
            }
            if(app.Facility != null)
            {
                Facility = app.Facility.ShortName;
            }
            // DateTime.MinValue marks an unset date here, so Registered and Reviewed stay null
            // instead of showing the minimum date.
            if(app.CompleteDate != DateTime.MinValue)
            {
                Registered = app.CompleteDate.ToString();
            }
            if(app.DirectorReviewed != DateTime.MinValue)
            {
                Reviewed = app.DirectorReviewed.ToString();
            }
        }
    }
}

/*
 * Pairs a patient with a prescription and the date of an update; it has no key attributes and no
 * audit stamps.
 */
using CaldeRa.Talmevik.Data.Common.Prescriptions;
using System;

namespace CaldeRa.Talmevik.Data.Common.Patients
{
    public class PatientUpdate
    {
        public int Id { get; set; }

        public DateTime DateOfUpdate { get; set; }              

        public Patient Patient { get; set; }

        public Prescription Prescription { get; set; }
    }
}

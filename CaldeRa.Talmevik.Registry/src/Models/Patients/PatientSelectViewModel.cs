/*
 * Fills the inherited selection List with patients, turning each Patient into one
 * SelectablePatientItem appended in input order. A null or empty list adds nothing.
 */
using System.Collections.Generic;
using CaldeRa.Talmevik.Data.Common.Patients;
using CaldeRa.Talmevik.Registry.Models.Common;

namespace CaldeRa.Talmevik.Registry.Models.Patients
{
    public class PatientSelectViewModel : AjaxSelectViewModel
    {
        public void AddPatients(List<Patient> list)
        {
            if(list != null && list.Count > 0)
            {
                foreach(Patient p in list)
                {
                    List.Add(new SelectablePatientItem(p));
                }
            }
        }
    }
}

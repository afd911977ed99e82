/*
 * Converts a special condition between its stored form and the form's two-field choice. The stored
 * form keeps only a free-text description, while the form picks either a fixed condition name or
 * Other with its own text. The constructor decides the split, and ToCondition joins it back into
 * one description.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;

namespace CaldeRa.Talmevik.Registry.Models.Patients.SpecialConditions
{
    public class SpecialConditionViewModel
    {
        /// <summary>
        /// These are the fixed choices offered on the form, and matching against them is exact and
        /// case-sensitive.
        /// </summary>
        public static string[] Conditions = new[] { "Benign Ethnic Neutropenia","Hospice","Chemotherapy","Other" };

        public int Id { get; set; }
        [Required]
        [Display(Name="Date")]
        public string ConditionDate { get; set; }
        public string Condition { get; set; }
        [Display(Name="Other Description")]
        [MaxLength(60,ErrorMessage="The maximum length is 60 characters")]
        public string OtherDescription { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }

        public SpecialConditionViewModel() { }

        public SpecialConditionViewModel(Data.Common.SpecialConditions.SpecialCondition cond) 
        {
            Id = cond.Id;
            if(cond.ConditionDate != DateTime.MinValue)
            {
                ConditionDate = cond.ConditionDate.ToShortDateString();
            }

            // A description not in the list, including null, becomes Other with the text moved to
            // OtherDescription. For example, 'Pregnancy' gives Condition Other and
            // OtherDescription Pregnancy.
            if(Conditions.Contains(cond.Description))
            {
                Condition = cond.Description;
            }
            else
            {
                Condition = "Other";
                OtherDescription = cond.Description;
            }

            Description = cond.Description;
            Active = cond.Active;
        }

        internal Data.Common.SpecialConditions.SpecialCondition ToCondition()
        {
            Data.Common.SpecialConditions.SpecialCondition cond = new Data.Common.SpecialConditions.SpecialCondition();

            cond.Id = Id;
            DateTime condDate;
            // An unparseable or blank date leaves the new condition's date at its default.
            if(DateTime.TryParse(ConditionDate, out condDate))
            {
                cond.ConditionDate = condDate;
            }

            // Choosing Other stores the free text as the description; any other choice stores the
            // choice name itself.
            if(Condition == "Other")
            {
                cond.Description = OtherDescription;
            }
            else
            {
                cond.Description = Condition;
            }

            cond.Active = Active;
            return cond;
        }
    }
}

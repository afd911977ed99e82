/*
 * Maps one ClozapineSetting between the domain model and the form. The constructor reads the
 * setting's id, its value and its name lookup, and ToSetting builds a new setting from the
 * editable fields.
 */
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.ClozapineSettings;

namespace CaldeRa.Talmevik.Registry.Models.ClozapineSettings
{
    public class ClozapineSettingsViewModel
    {
        public ClozapineSettingsViewModel()
        {
        }
        /// <summary>
        /// A null setting leaves every property at its default; a null SettingName leaves
        /// Description and SettingName null.
        /// </summary>
        public ClozapineSettingsViewModel(ClozapineSetting clozapineSetting)
        {
            if (clozapineSetting != null)
            {
                Id = clozapineSetting.Id;
                if (clozapineSetting.SettingValue != null)
                {
                    SettingValue = clozapineSetting.SettingValue;
                }
                if (clozapineSetting.SettingName != null)
                {
                    Description = clozapineSetting.SettingName.Description;
                    SettingName = clozapineSetting.SettingName.LookupName;
                }
            }
        }

        [Display(Name = "Name")]
        public string SettingName { get; set; }
        public string Description { get; set; }
        public int Id { get; set; }

        [Display(Name = "Value")]
        public string SettingValue { get; set; }

        /// <summary>
        /// Only SettingValue and Id are copied back, so the name and description shown on the form
        /// are not part of the returned setting.
        /// </summary>
        internal ClozapineSetting ToSetting()
        {
            ClozapineSetting setting = new ClozapineSetting
            {
                SettingValue = this.SettingValue,
                Id = this.Id
            };
            return setting;

        }
    }
}

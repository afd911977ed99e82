/*
 * Flattens a data-layer Contact into display strings for one row of a contact list: station
 * numbers, station cities, name, type label, email addresses and formatted phone numbers. The
 * parameterless constructor creates every list empty. The Contact constructor fills them but never
 * sets Facility, FacilityStation or Facilities, so Facilities stays null on that path.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using CaldeRa.Talmevik.Data.Common.Contacts;

namespace CaldeRa.Talmevik.Registry.Models.Contacts
{   
    public class ContactListItemViewModel
    {
        public int Id { get; set; }

        [Display(Name="Station City")]
        public string Facility { get; set; }
        
        [Display(Name="Station Number")]
        public int FacilityStation { get; set; }

        [Display(Name="Name")]
        public string Name { get; set; }

        [Display(Name = "Type")]
        public string Type { get; set; }

        public List<string> Stations { get; set; }
        public List<string> StationNumbers { get; set; }
        public List<string> Facilities { get; set; }
        
        [Display(Name = "Phone Numbers")]
        public List<string> PhoneNumbers { get; set; }
        
        [Display(Name = "Email Addresses")]
        public List<string> EmailAddresses { get; set; }
        
        public bool Active { get; set; }

        public ContactListItemViewModel() {
            PhoneNumbers = new List<string>();
            Stations = new List<string>();
            StationNumbers = new List<string>();
            Facilities = new List<string>();
            EmailAddresses = new List<string>();
        }

        /// <summary>
        /// The contact and its ContactName are read without checks, so neither may be null.
        /// </summary>
        public ContactListItemViewModel(Contact contact)
        {
            Id = contact.Id;
            Stations = new List<string>();
            StationNumbers = new List<string>();

            if (contact.Facilities != null)
            {
                foreach (Data.Common.Facilities.Facility item in contact.Facilities)
                {
                    // Facilities with a station number of zero or less are skipped. Number and
                    // suffix are joined, so 123 with suffix "A" gives "123A", and a null suffix
                    // gives "123".
                    if (item.StationNumber > 0)
                    {
                        StationNumbers.Add(string.Concat(item.StationNumber, item.Suffix));
                    }
                }
            }
            if (contact.Facilities != null)
            {
                foreach (Data.Common.Facilities.Facility station in contact.Facilities)
                {
                    // Cities are added only for facilities with an address. Stations and
                    // StationNumbers are filled by separate filters, so they can differ in length
                    // and are not index-aligned.
                    if (station.Address != null)
                    {
                        Stations.Add(string.Format("{0}", station.Address.City));
                    }
                }
            }
            
            Name = contact.ContactName.ToString();

            if (contact.ContactType != null)
            {
                Type = contact.ContactType.LookupName;
            }

            PhoneNumbers = new List<string>();
            EmailAddresses = new List<string>();
            
            if (contact.EmailAddresses != null)
            {
                foreach(Data.Common.EmailAddresses.EmailAddress email in contact.EmailAddresses)
                {
                    // Email entries with a null Address are skipped.
                    if (email.Address != null)
                    {
                        EmailAddresses.Add(email.Address);
                    }
                }
            } 
      
            // A null or empty phone list yields a single placeholder entry. A non-empty list whose
            // numbers are all null yields an empty list instead.
            if (contact.PhoneNumbers != null && contact.PhoneNumbers.Count>0)
            {
                foreach (Data.Common.PhoneNumbers.PhoneNumber item in contact.PhoneNumbers)
                {
                    if (item.Number != null)
                    {
                        // Assumes at least 10 stored digits, for example 5551234567 becomes (555)
                        // 123-4567; shorter numbers are shown as stored. This also rewrites Number on the source
                        // object, so a second pass would read the formatted text.
                        if (item.Number.Length >= 10)
                        {
                            // Characters after the tenth are dropped from the formatted value.
                            string areacode = item.Number.Substring(0, 3);
                            string prefix = item.Number.Substring(3, 3);
                            string suffix = item.Number.Substring(6, 4);
                            item.Number = string.Format("({0}) {1}-{2}", areacode, prefix, suffix);
                        }
                        // Each entry reads "<type description> - (555) 123-4567". PhoneNumberType
                        // is read without a check.
                        PhoneNumbers.Add(string.Format("{0} - {1}", item.PhoneNumberType.Description, item.Number));
                    }
                }
            }
            else
            {
                PhoneNumbers.Add(string.Format("No Phone Number(s)"));
            }
            Active = contact.Active;
            
        }
        
    }
}

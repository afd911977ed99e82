/*
 * Carries one DEA registration between the domain Dea and form fields, keeping dates as MM/dd/yyyy
 * strings and the number in upper case. ToDea parses those strings back. The two public validation
 * methods share one chain of checks: presence, length, verified-on date, first letter, an optional
 * match against LastName, and the check digit. The OperationResult from that chain carries a
 * Message for the first failure found.
 */
using System;
using System.ComponentModel.DataAnnotations;
using CaldeRa.Talmevik.Data.Common.Deas;
using CaldeRa.Talmevik.Data.Common.Results;

namespace CaldeRa.Talmevik.Registry.Models.Common
{
    public class DeaViewModel
    {
        /// <summary>
        /// Backing field for Number; the setter stores the value upper-cased.
        /// </summary>
        private string deaNumber;


        public DeaViewModel()
        {

        }
        /// <summary>
        /// DateTime.MinValue marks an unset date, so such dates leave Expiration or VerifiedOn null
        /// rather than showing 01/01/0001. The number is trimmed and then upper-cased by the Number
        /// setter.
        /// </summary>
        public DeaViewModel(Dea dea)
        {
            Id = dea.Id;
            Number = dea.Number?.Trim();
            if (dea.Expiration != DateTime.MinValue)
            {
                Expiration = dea.Expiration.ToString("MM/dd/yyyy");
            }
            if (dea.VerifiedOn != DateTime.MinValue)
            {
                VerifiedOn = dea.VerifiedOn.ToString("MM/dd/yyyy");
            }
            if (dea.Verification != null)
            {
                Status = dea.Verification.Value;
                StatusDescription = dea.Verification.LookupName;
            }
            Comment = dea.Comment?.Trim();
        }

        public int Id { get; set; }

        [Display(Name = "DEA Number")]
        public string Number
        {
            get { return deaNumber;}
            set { deaNumber = value?.ToUpper(); }
        }

        [Display(Name ="DEA Expiration")]
        public string Expiration { get; set; }
        [Display(Name = "DEA Verified On")]
        public string VerifiedOn { get; set; }

        [Display(Name="Verification")]
        public DeaVerificationStatusValue Status { get; set; }
        [Display(Name = "Verification")]
        public string StatusDescription { get; set; }
        public string Comment { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// Number and Comment are trimmed; a blank or unparsable Expiration or VerifiedOn leaves
        /// that date at the Dea default.
        /// </summary>
        public Dea ToDea()
        {
            Dea d = new Dea
            {
                Id = Id,
                Number = Number?.Trim(),
                Comment = Comment?.Trim(),
                Verification = new DeaVerificationStatus
                {
                    Value = Status
                }
            };
            DateTime date;
            if (!string.IsNullOrWhiteSpace(Expiration)
                && DateTime.TryParse(Expiration, out date))
            {
                d.Expiration = date;
            }
            if (!string.IsNullOrWhiteSpace(VerifiedOn) && DateTime.TryParse(VerifiedOn, out date))
            {
                d.VerifiedOn = date;
            }
            return (d);
        }

        /// <summary>
        /// Facility DEAs skip the last-name letter check.
        /// </summary>
        public OperationResult ValidateFacilityDea()
        {
            return Validate(false);
        }
        /// <summary>
        /// Prescriber DEAs also require the second character to match the first letter of LastName.
        /// </summary>
        public OperationResult ValidatePrescriberDea()
        {
            return Validate(true);
        }
        /// <summary>
        /// Is the second Digit equal the First Letter of the Last Name
        /// </summary>
        private OperationResult DeaValidSecondDigit(string deaNumber, string lastName)
        {
            OperationResult or = new OperationResult();

            // Compares the number's second character with the upper-cased first letter of
            // lastName; Number is already upper case through its setter, so "AS1234563" matches
            // the last name "smith".
            string secondLetter = deaNumber.Substring(1, 1);
            string firstLetterLastName = lastName.Substring(0, 1).ToUpper();

            or.Success = (secondLetter == firstLetterLastName);
            return or;
        }

        private OperationResult Validate(bool checkLastNameDigit)
        {
            OperationResult orOut = new OperationResult();
            // Checks run in order and stop at the first failing one, which sets only Message;
            // Success is set to true only when the check digit matches.
            if (string.IsNullOrWhiteSpace(Number))
            {
                orOut.Message = "The\u00A0DEA\u00A0Number\u00A0is\u00A0required.";
            }
            else if (Number.Length != 9)
            {
                orOut.Message = "The\u00A0DEA\u00A0Number\u00A0must\u00A0be\u00A09\u00A0characters\u00A0long";
            }
            else if ((Status == DeaVerificationStatusValue.VerifiedNationalDea || Status == DeaVerificationStatusValue.VerifiedVaDea)
                && string.IsNullOrWhiteSpace(VerifiedOn))
            {
                // A verified national or VA status needs a VerifiedOn value before the number
                // itself is examined.
                orOut.Message = "The verified on date is required when selecting verified";
            }
            else
            {
                char[] deaArr = Number.ToCharArray();
                // Only numbers starting with A, B or C reach the last-name and check-digit tests;
                // any other first character fails with the prefix message.
                switch (deaArr[0])
                {
                    case 'A':
                    case 'B':
                    case 'C':
                        bool isLastNameCheckGood = true;
                        if (checkLastNameDigit)
                        {
                            OperationResult secondDigitCheck = DeaValidSecondDigit(Number, LastName);
                            if (!secondDigitCheck.Success)
                            {
                                orOut.Message = "The\u00A0second\u00A0letter of the DEA Number does not match the\u00A0first\u00A0letter\u00A0in\u00A0the\u00A0Prescribers\u00A0last\u00A0name";
                                isLastNameCheckGood = false;
                            }
                        }
                        if (isLastNameCheckGood)
                        {
                            // Each character becomes its numeric value; only positions 2 to 8 are
                            // read afterwards, so the two leading letters play no part.
                            int[] deaNumArr = Array.ConvertAll(deaArr, c => (int)Char.GetNumericValue(c));
                            // Adds characters 3, 5 and 7, adds twice the sum of characters 4, 6
                            // and 8, then compares the last digit of the total with character 9.
                            // For AB1234563: 1+3+5=9, 2*(2+4+6)=24, total 33, last digit 3
                            // matches.
                            int oddTotal = deaNumArr[2] + deaNumArr[4] + deaNumArr[6];
                            int evenTotal = deaNumArr[3] + deaNumArr[5] + deaNumArr[7];
                            int evenTotalDbl2 = evenTotal * 2;
                            int totalSum = evenTotalDbl2 + oddTotal;


                            // Takes the ones digit of totalSum through its decimal text, so 33
                            // gives 3.
                            int[] totalArr = Array.ConvertAll(totalSum.ToString("0").ToCharArray(), ch => (ch - '0'));
                            int checkDigit = totalArr[totalArr.Length - 1];
                            if (checkDigit == deaNumArr[8])
                            {
                                orOut.Success = true;
                            }
                            else
                            {
                                orOut.Success = false;
                                orOut.Message = "Invalid\u00A0number\u00A0combination.";
                            }
                        }
                        break;
                    default:
                        orOut.Message = "The\u00A0DEA\u00A0Number\u00A0must\u00A0start\u00A0with\u00A0an\u00A0A,\u00A0B,\u00A0or\u00A0C.";
                        break;
                }
            }
            return orOut;
        }
    }
}

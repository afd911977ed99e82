/*
 * Lookup subclass that adds no members of its own, keeping Lookup's identifier, name and
 * description.
 */
namespace CaldeRa.Talmevik.Data.Common.RemsPharmacyEnrollments
{
	/// <summary>
	/// RemsPharmacyEnrollment holds a list of these as its AuthorizedRepresentativeCredentials.
	/// </summary>
	public class PharmacyRepresentativeCredentials : Lookup
	{
	}
}

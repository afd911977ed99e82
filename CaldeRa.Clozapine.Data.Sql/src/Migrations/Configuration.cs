/*
 * Configures Entity Framework migrations for TalmevikContext and seeds two sample HL7 messages
 * into Hl7MessageDumps.
 */
namespace CaldeRa.Clozapine.Data.Sql.Migrations
{
	using System.Data.Entity.Migrations;
	using CaldeRa.Talmevik.Data.Common.Hl7Messages;

    internal sealed class Configuration : DbMigrationsConfiguration<TalmevikContext>
    {
		public Configuration()
        {
	        // ContextKey marks this context's rows in the migration history table.
	        ContextKey = "TalmevikContext";
        }

		/// <summary>
		/// Seed runs after migrations are applied, each time the database is updated.
		/// </summary>
		protected override void Seed(TalmevikContext context)
		{
			// AddOrUpdate matches on Id, so each seed run updates rows 1 and 2 instead of
			// inserting duplicates. Processed is reset to the current local time on every run,
			// while Recieved stays fixed.
			context.Hl7MessageDumps.AddOrUpdate(x => x.Id
				, new Hl7MessageDump
				{
					Id = 1,
					Content =
						"MSH|^~\\&|YSCL-REG-SEND|500^hl7.facility.example:5001^DNS|YSCL-REG-REC|^devhost01.example:5001^DNS|20190213162936-0500||RDE^O11^RDE_O11|500 109|P^|2.5.1|||AL|AL|\r\nPID|||101043333^^^^SS~AQ11111^^^^PN~???0000008V2009^^^^NI~154^^^^PI||AMDYFHU^WLRA^^^^^L||19440201|M||2106-3^WHITE|^^^^12345|||||||||||N^NOT HISPANIC OR LATINO\r\nORC|RE||||||||201901171449-0500|||^RNZLYXPTBD^QLAHYSDYH G^^^^^^^^^^NPI\r\nRXE||^^^^CLOZAPINE 150MG DISINTEGRATING TAB  ????^NDC|150||MG||8^REGISTER NON-DUTY HR/WEEKEND (MAX 4DAY)^^???ALT RSN CODE???^???ALT RSN TEXT???||||||||150|||||||||||||||||||||||||???????^NCPDP\r\nTQ1|1\r\nRXR|PO^ORAL",
					Processed = System.DateTime.Now,
					Recieved = new System.DateTime(2019, 7, 23)
				});
			// Second sample message, upserted the same way under Id 2.
			context.Hl7MessageDumps.AddOrUpdate(x => x.Id
				, new Hl7MessageDump
				{
					Id = 2,
					Content =
						"MSH|^~\\&|YSCL-REG-SEND|500^hl7.facility.example:5001^DNS|YSCL-REG-REC|^devhost01.example:5001^DNS|20190213162625-0500||ADT^A28^ADT_A05|500 108|P^|2.5.1|||AL|NE| EVN||20190213162624-0500 \r\nPID|||101043333^^^^SS~AQ11111^^^^PN~???0000008V2009^^^^NI~154^^^^PI||AMDYFHU^WLRA^^^^^L||19440201|M||2106-3^WHITE|^^^^12345|||||||||||N^NOT HISPANIC OR LATINO\r\nROL||UP|^Prescribing Physician|AA1234543^RNZLYXPTBD^QLAHYSDYH G^^^^^^^^^^DEA~^RNZLYXPTBD^QLAHYSDYH G^^^^^^^^^^NPI \r\nPV1||I \r\nOBX|1|ST|^PTSTAT||A||||||F \r\nOBX|2|CE|^DISPENSE FREQUENCY||14 Days||||||F \r\nOBX|3|ST|^WBC||||||||F||| \r\nOBX|4|ST|^ANC||||||||F||| \r\nOBX|5|CE|^Facility DEA number||AS1234563||||||F \r\nOBX|6|ST|^SITELOC||500||||||F||||||||||||SAMPLE CLINIC|SAMPLE MEDICAL CENTER^1 MAIN ST.^SPRINGFIELD^NEW YORK^12345-0000",
					Processed = System.DateTime.Now,
					Recieved = new System.DateTime(2019, 5, 14)
				});
		}
    }
}

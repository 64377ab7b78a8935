/*
 * Club codes: finances level, contract transfer and loan status, logo customisation byte, and
 * scouting range from 1 to 7.
 */
using Norvatec.Framework.Extensions;
using Norvatec.Framework.GameObjects.Relations.Enums;

namespace Norvatec.Framework.GameObjects
{
	enum FinancesType
	{
		None = 0,
		Basic = 1,
		Full = 2
	}

    public enum ContractTransferStatus
    {
        /// <summary>
        /// Members are single bits except LoanNone, which is 0; the enum has no [Flags] attribute,
        /// and bit value 32 has no member.
        /// </summary>
        TransListed = 1<<0,
        TransNone	= 1<<2,
        TransByRequ = 1<<3,
        TransNotForSale = 1<<4,
        LoanNone	= 0,
        Loan		= 1<<1,
        LoanNotFor	= 1<<6,
    }

	enum ClubLogoStatus : byte
	{
		UnknownButAllowsCustomization = 0x00,
		UnknownButAllowsCustomization1 = 0x01,
		DoesNotAllowCustomization = 0x03,
	}

    public enum ScoutingRange
	{
		NoScouting = 1,
		Division = 2,
		SurroundingDivisions = 3,
		Nation = 4,
		Region = 5,
		Continent = 6,
		World = 7,
	}
}

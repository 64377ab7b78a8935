using System.Linq;

namespace Norvatec.Mvvm.ViewModels.Clubs
{
    internal partial class TacticalAttributesViewModel
    {
        /// <summary>
        /// Reads the club's tactical attributes. The four selected formations are the items of
        /// AvailableFormations whose index the attributes store, or null for an index outside it.
        /// </summary>
        public void LoadView()
        {
            tacticalAttributes = club.TacticalAttributes;
            if (tacticalAttributes == null)
            {
                return;
            }

            Attacking = tacticalAttributes.Attacking;
            Depth = tacticalAttributes.Depth;
            Directness = tacticalAttributes.Directness;
            Flamboyancy = tacticalAttributes.Flamboyancy;
            Flexibility = tacticalAttributes.Flexibility;
            FreeRoles = tacticalAttributes.FreeRoles;
            Marking = tacticalAttributes.Marking;
            Offside = tacticalAttributes.Offside;
            Passing = tacticalAttributes.Passing;
            SittingBack = tacticalAttributes.SittingBack;
            Tempo = tacticalAttributes.Tempo;
            UseOfPlaymaker = tacticalAttributes.UseOfPlaymaker;
            Width = tacticalAttributes.Width;

            SelectedPreferredFormation = AvailableFormations.FirstOrDefault(IsPreferredFormation);
            SelectedSecondPreferredFormation = AvailableFormations.FirstOrDefault(IsSecondPreferredFormation);
            SelectedDefensiveFormation = AvailableFormations.FirstOrDefault(IsDefensiveFormation);
            SelectedAttackingFormation = AvailableFormations.FirstOrDefault(IsAttackingFormation);
        }

        /// <summary>
        /// Writes the tactical values and the selected formations back. The values are stored as
        /// bytes, so only their low 8 bits are kept; a formation left unselected is not written.
        /// </summary>
        public string SaveViewChanges()
        {
            if (tacticalAttributes == null)
            {
                return string.Empty;
            }

            tacticalAttributes.Attacking = (byte)Attacking;
            tacticalAttributes.Depth = (byte)Depth;
            tacticalAttributes.Directness = (byte)Directness;
            tacticalAttributes.Flamboyancy = (byte)Flamboyancy;
            tacticalAttributes.Flexibility = (byte)Flexibility;
            tacticalAttributes.FreeRoles = (byte)FreeRoles;
            tacticalAttributes.Marking = (byte)Marking;
            tacticalAttributes.Offside = (byte)Offside;
            tacticalAttributes.Passing = (byte)Passing;
            tacticalAttributes.SittingBack = (byte)SittingBack;
            tacticalAttributes.Tempo = (byte)Tempo;
            tacticalAttributes.UseOfPlaymaker = (byte)UseOfPlaymaker;
            tacticalAttributes.Width = (byte)Width;

            if (SelectedPreferredFormation != null)
                tacticalAttributes.PreferredFormation = (byte)SelectedPreferredFormation.Index;
            if (SelectedSecondPreferredFormation != null)
                tacticalAttributes.SecondPreferredFormation = (byte)SelectedSecondPreferredFormation.Index;
            if (SelectedDefensiveFormation != null)
                tacticalAttributes.DefensiveFormation = (byte)SelectedDefensiveFormation.Index;
            if (SelectedAttackingFormation != null)
                tacticalAttributes.AttackingFormation = (byte)SelectedAttackingFormation.Index;

            return string.Empty;
        }
    }
}

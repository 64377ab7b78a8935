/*
 * Resolves the display name once at construction from the translator, using a key built from the
 * formation id.
 */
using Norvatec.Mvvm.Localization;

namespace Norvatec.Mvvm.ViewModels.StaffMembers;

internal class FormationViewModel : ViewModel
{
    public FormationViewModel(byte formationId) : base(false)
    {
        Id = formationId;
        Name = GetFormationName(formationId);
    }

    public byte Id { get; }

    public string Name { get; }

    private string GetFormationName(byte formationId)
    {
        string translationKey = $"Formations/Formation{formationId}";
        string translatedString = Translator.Instance[translationKey];

        // Null, empty or whitespace translations fall back to a numbered label; for example, id 4
        // with no entry gives "Formation 4".
        if (string.IsNullOrWhiteSpace(translatedString))
        {
            return $"Formation {formationId}";
        }
        else
        {
            return translatedString;
        }
    }
}

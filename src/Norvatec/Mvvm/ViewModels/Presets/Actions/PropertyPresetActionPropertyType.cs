/*
 * Value kind of a property preset action, with None as default.
 */
namespace Norvatec.Mvvm.ViewModels.Presets.Actions;

public enum PropertyPresetActionPropertyType
{
    None,
    Generic,
    Boolean,
    DateTime,
    Enum
}

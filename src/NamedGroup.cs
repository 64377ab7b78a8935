/// <summary>
/// A PlayerGroup that also carries a free-text GroupName.
/// </summary>
internal class NamedGroup : PlayerGroup
{
    public string GroupName { get; set; }
}

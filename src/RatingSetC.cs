/// <summary>
/// Holds five sbyte ratings, each reachable by a named property and by a ValueNN alias in field
/// order, from Value01 for Consistency through Value05 for Versatility. Both names share one field,
/// values are stored unchecked, and all start at 0.
/// </summary>
internal class RatingSetC
{
    private sbyte _value01;
    private sbyte _value02;
    private sbyte _value03;
    private sbyte _value04;
    private sbyte _value05;

    public sbyte Consistency
    {
      get
      {
        return _value01;
      }
      set
      {
        _value01 = value;
      }
    }

    public sbyte Dirtiness
    {
      get
      {
        return _value02;
      }
      set
      {
        _value02 = value;
      }
    }

    public sbyte ImportantMatches
    {
      get
      {
        return _value03;
      }
      set
      {
        _value03 = value;
      }
    }

    public sbyte InjuryProness
    {
      get
      {
        return _value04;
      }
      set
      {
        _value04 = value;
      }
    }

    public sbyte Versatility
    {
      get
      {
        return _value05;
      }
      set
      {
        _value05 = value;
      }
    }

    // The slot names PlayerStatic fills the set by.
    public sbyte Value01 { get => Consistency; set => Consistency = value; }
    /// <summary>
    /// Setting Value02 = 7 makes Dirtiness read 7, since the alias forwards straight to that
    /// property.
    /// </summary>
    public sbyte Value02 { get => Dirtiness; set => Dirtiness = value; }
    public sbyte Value03 { get => ImportantMatches; set => ImportantMatches = value; }
    public sbyte Value04 { get => InjuryProness; set => InjuryProness = value; }
    public sbyte Value05 { get => Versatility; set => Versatility = value; }
}

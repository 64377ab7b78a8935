/// <summary>
/// Holds eight sbyte ratings in private fields, each reachable by a named property and by a ValueNN
/// alias that forwards to it in field order, from Value01 for Adaptability through Value08 for
/// Controversy. Values are stored unchecked across the full sbyte range and start at 0.
/// </summary>
internal class RatingSetF
{
    /// <summary>
    /// Each field's suffix is its alias slot; _value04 backs both Pressure and Value04.
    /// </summary>
    private sbyte _value01;
    private sbyte _value02;
    private sbyte _value03;
    private sbyte _value04;
    private sbyte _value05;
    private sbyte _value06;
    private sbyte _value07;
    private sbyte _value08;

    public sbyte Adaptability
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

    public sbyte Ambition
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

    public sbyte Loyalty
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

    public sbyte Pressure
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

    public sbyte Professional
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

    public sbyte Sportsmanship
    {
      get
      {
        return _value06;
      }
      set
      {
        _value06 = value;
      }
    }

    public sbyte Temperament
    {
      get
      {
        return _value07;
      }
      set
      {
        _value07 = value;
      }
    }

    public sbyte Controversy
    {
      get
      {
        return _value08;
      }
      set
      {
        // The value is stored as given, with no clamp or range check.
        _value08 = value;
      }
    }

    // The slot names PlayerStatic fills the set by.
    public sbyte Value01 { get => Adaptability; set => Adaptability = value; }
    public sbyte Value02 { get => Ambition; set => Ambition = value; }
    public sbyte Value03 { get => Loyalty; set => Loyalty = value; }
    /// <summary>
    /// Setting Value04 = 11 makes Pressure read 11, because the alias holds no separate copy.
    /// </summary>
    public sbyte Value04 { get => Pressure; set => Pressure = value; }
    public sbyte Value05 { get => Professional; set => Professional = value; }
    public sbyte Value06 { get => Sportsmanship; set => Sportsmanship = value; }
    public sbyte Value07 { get => Temperament; set => Temperament = value; }
    /// <summary>
    /// Controversy is slot 8, the last one in this set.
    /// </summary>
    public sbyte Value08 { get => Controversy; set => Controversy = value; }
}

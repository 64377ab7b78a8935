/// <summary>
/// Holds ten sbyte ratings in private fields, each exposed by a named property and by a ValueNN
/// alias in field order, from Value01 for Acceleration to Value10 for Strength. An alias and its
/// property share one field, values are kept without range checks, and all start at 0.
/// </summary>
internal class RatingSetE
{
    /// <summary>
    /// The suffix on each field is the slot number of its alias; _value05 backs both LeftFoot and
    /// Value05, and _value08 backs RightFoot and Value08.
    /// </summary>
    private sbyte _value01;
    private sbyte _value02;
    private sbyte _value03;
    private sbyte _value04;
    private sbyte _value05;
    private sbyte _value06;
    private sbyte _value07;
    private sbyte _value08;
    private sbyte _value09;
    private sbyte _value10;

    public sbyte Acceleration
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

    public sbyte Agility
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

    public sbyte Balance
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

    public sbyte Jumping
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

    public sbyte LeftFoot
    {
      get
      {
        return _value05;
      }
      set
      {
        // The value is kept as given, and any sbyte, negative values included, is stored without
        // clamping.
        _value05 = value;
      }
    }

    public sbyte NaturalFitness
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

    public sbyte Pace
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

    public sbyte RightFoot
    {
      get
      {
        return _value08;
      }
      set
      {
        _value08 = value;
      }
    }

    public sbyte Stamina
    {
      get
      {
        return _value09;
      }
      set
      {
        _value09 = value;
      }
    }

    public sbyte Strength
    {
      get
      {
        return _value10;
      }
      set
      {
        _value10 = value;
      }
    }

    // The slot names PlayerStatic fills the set by.
    public sbyte Value01 { get => Acceleration; set => Acceleration = value; }
    public sbyte Value02 { get => Agility; set => Agility = value; }
    public sbyte Value03 { get => Balance; set => Balance = value; }
    public sbyte Value04 { get => Jumping; set => Jumping = value; }
    public sbyte Value05 { get => LeftFoot; set => LeftFoot = value; }
    /// <summary>
    /// Setting Value06 = 14 is the same write as NaturalFitness = 14, since the alias forwards to
    /// the property.
    /// </summary>
    public sbyte Value06 { get => NaturalFitness; set => NaturalFitness = value; }
    public sbyte Value07 { get => Pace; set => Pace = value; }
    public sbyte Value08 { get => RightFoot; set => RightFoot = value; }
    public sbyte Value09 { get => Stamina; set => Stamina = value; }
    /// <summary>
    /// Value10 is the last slot; the set has no Value11.
    /// </summary>
    public sbyte Value10 { get => Strength; set => Strength = value; }
}

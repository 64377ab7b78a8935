/// <summary>
/// Holds eleven sbyte ratings in private fields, each exposed twice: by a named property and by a
/// ValueNN alias that forwards to it. Value01 maps to AerialAbility and Value11 to Throwing,
/// following the field order one to one. Values are stored without checks across the full sbyte
/// range, and all start at 0.
/// </summary>
internal class RatingSetB
{
    /// <summary>
    /// The suffix on each field equals the number of the alias that reaches it; _value04 sits
    /// behind both Eccentricity and Value04.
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
    private sbyte _value11;

    public sbyte AerialAbility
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

    public sbyte CommandOfArea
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

    public sbyte Communication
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

    public sbyte Eccentricity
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

    public sbyte Handling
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

    public sbyte Kicking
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

    public sbyte OneOnOnes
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

    public sbyte Reflexes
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

    public sbyte RushingOut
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

    public sbyte TendencyToPunch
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

    public sbyte Throwing
    {
      get
      {
        return _value11;
      }
      set
      {
        // Stores the value as given with no clamp, so assigning -1 leaves Throwing and Value11
        // both reading -1.
        _value11 = value;
      }
    }

    // The slot names PlayerStatic fills the set by.
    public sbyte Value01 { get => AerialAbility; set => AerialAbility = value; }
    /// <summary>
    /// An alias has no storage of its own, so setting Value02 = 9 is the same write as
    /// CommandOfArea = 9.
    /// </summary>
    public sbyte Value02 { get => CommandOfArea; set => CommandOfArea = value; }
    public sbyte Value03 { get => Communication; set => Communication = value; }
    public sbyte Value04 { get => Eccentricity; set => Eccentricity = value; }
    public sbyte Value05 { get => Handling; set => Handling = value; }
    public sbyte Value06 { get => Kicking; set => Kicking = value; }
    public sbyte Value07 { get => OneOnOnes; set => OneOnOnes = value; }
    public sbyte Value08 { get => Reflexes; set => Reflexes = value; }
    public sbyte Value09 { get => RushingOut; set => RushingOut = value; }
    public sbyte Value10 { get => TendencyToPunch; set => TendencyToPunch = value; }
    /// <summary>
    /// The last slot is Value11; there is no Value12 or beyond, so filling this set by slot stops
    /// at eleven.
    /// </summary>
    public sbyte Value11 { get => Throwing; set => Throwing = value; }
}

/// <summary>
/// Holds fourteen sbyte ratings, each in its own private field behind a named property and a
/// numbered ValueNN alias over the same storage. Value01 through Value14 follow field order, so
/// Value05 reads and writes FirstTouch. Nothing checks ranges: any sbyte from -128 to 127 is stored
/// as given, and a new instance reads 0 everywhere.
/// </summary>
internal class RatingSetA
{
    /// <summary>
    /// Each field backs one named property, and its numeric suffix matches the ValueNN alias that
    /// reaches it; for example, _value05 sits behind both FirstTouch and Value05.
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
    private sbyte _value12;
    private sbyte _value13;
    private sbyte _value14;

    public sbyte Corners
    {
      get
      {
        return _value01;
      }
      set
      {
        // The setter stores the value unchanged; in an unchecked context a cast such as (sbyte)200
        // arrives here already wrapped to -56, because the conversion happens at the caller.
        _value01 = value;
      }
    }

    public sbyte Crossing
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

    public sbyte Dribbling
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

    public sbyte Finishing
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

    public sbyte FirstTouch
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

    public sbyte Freekicks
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

    public sbyte Heading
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

    public sbyte LongShots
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

    public sbyte Longthrows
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

    public sbyte Marking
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

    public sbyte Passing
    {
      get
      {
        return _value11;
      }
      set
      {
        _value11 = value;
      }
    }

    public sbyte PenaltyTaking
    {
      get
      {
        return _value12;
      }
      set
      {
        _value12 = value;
      }
    }

    public sbyte Tackling
    {
      get
      {
        return _value13;
      }
      set
      {
        _value13 = value;
      }
    }

    public sbyte Technique
    {
      get
      {
        return _value14;
      }
      set
      {
        _value14 = value;
      }
    }

    // The slot names PlayerStatic fills the set by.
    public sbyte Value01 { get => Corners; set => Corners = value; }
    /// <summary>
    /// Each alias forwards to the named property rather than to the field, so any logic placed in a
    /// named setter also runs when the set is filled through its ValueNN slot.
    /// </summary>
    public sbyte Value02 { get => Crossing; set => Crossing = value; }
    public sbyte Value03 { get => Dribbling; set => Dribbling = value; }
    public sbyte Value04 { get => Finishing; set => Finishing = value; }
    public sbyte Value05 { get => FirstTouch; set => FirstTouch = value; }
    public sbyte Value06 { get => Freekicks; set => Freekicks = value; }
    public sbyte Value07 { get => Heading; set => Heading = value; }
    public sbyte Value08 { get => LongShots; set => LongShots = value; }
    public sbyte Value09 { get => Longthrows; set => Longthrows = value; }
    public sbyte Value10 { get => Marking; set => Marking = value; }
    public sbyte Value11 { get => Passing; set => Passing = value; }
    public sbyte Value12 { get => PenaltyTaking; set => PenaltyTaking = value; }
    public sbyte Value13 { get => Tackling; set => Tackling = value; }
    /// <summary>
    /// Writing Value14 = 12 and then reading Technique gives 12, because the two names are one
    /// value, not a copy.
    /// </summary>
    public sbyte Value14 { get => Technique; set => Technique = value; }
}

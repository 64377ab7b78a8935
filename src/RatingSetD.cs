/// <summary>
/// Holds fourteen sbyte ratings as private fields, each read and written through a named property
/// and through a ValueNN alias that forwards to it. The aliases follow field order, so slot 6 is
/// Vision and slot 7 is Decisions. Nothing validates input: any sbyte, negatives included, is kept
/// as given, and a fresh instance reads 0 throughout.
/// </summary>
internal class RatingSetD
{
    /// <summary>
    /// Each field's number is the alias slot that reaches it; _value06 backs Vision and Value06
    /// alike.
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

    public sbyte Aggression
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

    public sbyte Anticipation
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

    public sbyte Bravery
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

    public sbyte Composure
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

    public sbyte Concentration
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

    public sbyte Vision
    {
      get
      {
        // Vision sits in slot 6, between Concentration and Decisions, so code that fills the set
        // by slot must use that same position.
        return _value06;
      }
      set
      {
        _value06 = value;
      }
    }

    public sbyte Decisions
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

    public sbyte Determination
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

    public sbyte Flair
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

    public sbyte Leadership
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

    public sbyte OffTheBall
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

    public sbyte Positioning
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

    public sbyte Teamwork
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

    public sbyte Workrate
    {
      get
      {
        return _value14;
      }
      set
      {
        // The value is stored unchanged. An int outside -128..127 must be cast by the caller, and
        // an unchecked cast wraps, so (sbyte)130 lands as -126.
        _value14 = value;
      }
    }

    // The slot names PlayerStatic fills the set by.
    public sbyte Value01 { get => Aggression; set => Aggression = value; }
    /// <summary>
    /// Aliases hold no state: a read of Value02 is a read of Anticipation, so the two can never
    /// disagree.
    /// </summary>
    public sbyte Value02 { get => Anticipation; set => Anticipation = value; }
    public sbyte Value03 { get => Bravery; set => Bravery = value; }
    public sbyte Value04 { get => Composure; set => Composure = value; }
    public sbyte Value05 { get => Concentration; set => Concentration = value; }
    public sbyte Value06 { get => Vision; set => Vision = value; }
    public sbyte Value07 { get => Decisions; set => Decisions = value; }
    public sbyte Value08 { get => Determination; set => Determination = value; }
    public sbyte Value09 { get => Flair; set => Flair = value; }
    public sbyte Value10 { get => Leadership; set => Leadership = value; }
    public sbyte Value11 { get => OffTheBall; set => OffTheBall = value; }
    public sbyte Value12 { get => Positioning; set => Positioning = value; }
    public sbyte Value13 { get => Teamwork; set => Teamwork = value; }
    /// <summary>
    /// Workrate is slot 14, the last; the set has no slot beyond Value14.
    /// </summary>
    public sbyte Value14 { get => Workrate; set => Workrate = value; }
}

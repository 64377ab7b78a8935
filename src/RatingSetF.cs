internal class RatingSetF
{
    private sbyte _value01;
    private sbyte _value02;
    private sbyte _value03;
    private sbyte _value04;
    private sbyte _value05;
    private sbyte _value06;
    private sbyte _value07;
    private sbyte _value08;

    public sbyte Value01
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

    public sbyte Value02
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

    public sbyte Value03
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

    public sbyte Value04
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

    public sbyte Value05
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

    public sbyte Value06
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

    public sbyte Value07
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

    public sbyte Value08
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
}

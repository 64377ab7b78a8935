/*
 * Holds fifteen signed byte values as a plain record with no behaviour of its own, each stored in
 * its own private field and exposed through a matching public property. The getters return the
 * field as stored, and the setters store the given value unchanged, with no range check,
 * validation or change tracking. The record reads or writes nothing elsewhere, so values set on it
 * stay local to the instance.
 */
using Norvatec.Framework.IO;
using Newtonsoft.Json;

class SByteRecord
{
    /// <summary>
    /// Each field is an sbyte, so it holds values from -128 to 127, and a newly constructed record
    /// starts with every field at 0.
    /// </summary>
    private sbyte value1;
    private sbyte value2;
    private sbyte value3;
    private sbyte value4;
    private sbyte value5;
    private sbyte value6;
    private sbyte value7;
    private sbyte value8;
    private sbyte value9;
    private sbyte value10;
    private sbyte value11;
    private sbyte value12;
    private sbyte value13;
    private sbyte value14;
    private sbyte value15;
    /// <summary>
    /// Value1 through Value15 each map one to one onto the field with the same number, so the
    /// property number always names the matching field.
    /// </summary>
    public sbyte Value1
    {
        get
        {
            return this.value1;
        }
        set
        {
            this.value1 = value;
        }
    }
    public sbyte Value2
    {
        get
        {
            return this.value2;
        }
        set
        {
            this.value2 = value;
        }
    }
    public sbyte Value3
    {
        get
        {
            return this.value3;
        }
        set
        {
            this.value3 = value;
        }
    }
    public sbyte Value4
    {
        get
        {
            return this.value4;
        }
        set
        {
            this.value4 = value;
        }
    }
    public sbyte Value5
    {
        get
        {
            return this.value5;
        }
        set
        {
            this.value5 = value;
        }
    }
    public sbyte Value6
    {
        get
        {
            return this.value6;
        }
        set
        {
            this.value6 = value;
        }
    }
    public sbyte Value7
    {
        get
        {
            return this.value7;
        }
        set
        {
            this.value7 = value;
        }
    }
    public sbyte Value8
    {
        get
        {
            return this.value8;
        }
        set
        {
            this.value8 = value;
        }
    }
    public sbyte Value9
    {
        get
        {
            return this.value9;
        }
        set
        {
            this.value9 = value;
        }
    }
    public sbyte Value10
    {
        get
        {
            return this.value10;
        }
        set
        {
            this.value10 = value;
        }
    }
    public sbyte Value11
    {
        get
        {
            return this.value11;
        }
        set
        {
            this.value11 = value;
        }
    }
    public sbyte Value12
    {
        get
        {
            return this.value12;
        }
        set
        {
            this.value12 = value;
        }
    }
    public sbyte Value13
    {
        get
        {
            return this.value13;
        }
        set
        {
            this.value13 = value;
        }
    }
    public sbyte Value14
    {
        get
        {
            return this.value14;
        }
        set
        {
            this.value14 = value;
        }
    }
    public sbyte Value15
    {
        get
        {
            return this.value15;
        }
        set
        {
            this.value15 = value;
        }
    }
    /// <summary>
    /// The constructor sets nothing, leaving every field at its default of 0 until a property
    /// setter assigns a value.
    /// </summary>
    public SByteRecord()
    {
    }
}

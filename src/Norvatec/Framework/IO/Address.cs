/*
 * Value type wrapping a 64-bit unsigned memory address, with conversions, arithmetic, comparison,
 * equality and formatting all done on the raw ulong. Signed inputs are reinterpreted rather than
 * range-checked, and arithmetic wraps in the default unchecked context, so a negative offset moves
 * the address down.
 */
using System;

namespace Norvatec.Framework.IO
{
    public struct Address : IComparable
    {
        /// <summary>
        /// All bits set; the static IsValidPointer excludes it along with zero.
        /// </summary>
        public static readonly Address MaxValue = new Address(ulong.MaxValue);
        /// <summary>
        /// MinValue, Undefined and Zero are never assigned, so each holds zero, which both
        /// IsValidPointer checks reject.
        /// </summary>
        public static readonly Address MinValue;
        public static readonly Address Undefined;
        public static readonly Address Zero;

        private ulong _value;

        public Address(Address value) : this(value._value)
        {
        }

        public Address(ulong value)
        {
            _value = value;
        }

        /// <summary>
        /// Keeps only the low 16 bits: 0x12345 becomes 0x2345.
        /// </summary>
        public short ToInt16()
        {
            return (short)_value;
        }

        public int ToInt32()
        {
            return (int)_value;
        }

        /// <summary>
        /// Values above long.MaxValue come out negative.
        /// </summary>
        public long ToInt64()
        {
            return (long)_value;
        }

        public ulong ToUInt64()
        {
            return _value;
        }

        public UIntPtr ToUIntPtr()
        {
            UIntPtr result;
            // If the conversion throws, the error is logged with the value and rethrown unchanged;
            // this needs FrameworkLog's loggers to exist already.
            try
            {
                result = (UIntPtr)_value;
            }
            catch (Exception e)
            {
                FrameworkLog.GeneralLogger.Error(e, string.Format("Error Converting Address {0}", _value));
                throw;
            }

            return result;
        }

        public static implicit operator Address(UIntPtr value)
        {
            return new Address(value.ToUInt64());
        }

        /// <summary>
        /// Reinterprets the signed value: IntPtr -1 becomes ulong.MaxValue.
        /// </summary>
        public static implicit operator Address(IntPtr value)
        {
            return new Address((ulong)value.ToInt64());
        }

        public static implicit operator Address(ulong value)
        {
            return new Address(value);
        }

        public static implicit operator Address(long value)
        {
            return new Address((ulong)value);
        }

        public static implicit operator Address(uint value)
        {
            return new Address((ulong)value);
        }

        /// <summary>
        /// A negative int wraps: -8 becomes 0xFFFFFFFFFFFFFFF8.
        /// </summary>
        public static implicit operator Address(int value)
        {
            return new Address((ulong)value);
        }

        /// <summary>
        /// Implicit, so an Address can be used wherever a string is expected and gives decimal
        /// digits.
        /// </summary>
        public static implicit operator string(Address ptr)
        {
            return ptr._value.ToString();
        }

        /// <summary>
        /// Wraps around on overflow instead of throwing.
        /// </summary>
        public static Address operator +(Address ptr1, Address ptr2)
        {
            return new Address(ptr1._value + ptr2._value);
        }

        public static Address operator -(Address ptr1, Address ptr2)
        {
            return new Address(ptr1._value - ptr2._value);
        }

        public static bool operator ==(Address ptr1, Address ptr2)
        {
            return ptr1._value == ptr2._value;
        }

        public static bool operator !=(Address ptr1, Address ptr2)
        {
            return !(ptr1._value == ptr2._value);
        }

        public static bool operator >(Address ptr1, Address ptr2)
        {
            return ptr1._value > ptr2._value;
        }

        public static bool operator <=(Address ptr1, Address ptr2)
        {
            return ptr1._value <= ptr2._value;
        }

        public static bool operator >=(Address ptr1, Address ptr2)
        {
            return ptr1._value >= ptr2._value;
        }

        public static bool operator <(Address ptr1, Address ptr2)
        {
            return ptr1._value < ptr2._value;
        }

        /// <summary>
        /// Throws DivideByZeroException when ptr2 is zero.
        /// </summary>
        public static Address operator %(Address ptr1, Address ptr2)
        {
            return new Address(ptr1._value % ptr2._value);
        }

        public override bool Equals(object obj)
        {
            // Equal only to another boxed Address; a boxed ulong of the same value is not equal.
            return obj is Address other && _value == other._value;
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        /// <summary>
        /// Subtracting a negative long moves up: 0x100 - (-0x10) gives 0x110.
        /// </summary>
        public static Address operator -(Address ptr1, long val)
        {
            return new Address(ptr1._value - (ulong)val);
        }

        public static Address operator +(Address ptr1, long val)
        {
            return new Address(ptr1._value + (ulong)val);
        }

        /// <summary>
        /// A negative offset wraps into a subtraction: 0x100 + (-8) gives 0xF8.
        /// </summary>
        public static Address operator +(Address ptr1, int val)
        {
            return new Address(ptr1._value + (ulong)val);
        }

        public static Address operator +(Address ptr1, uint val)
        {
            return new Address(ptr1._value + val);
        }

        public static Address operator +(Address ptr1, short val)
        {
            return new Address(ptr1._value + (ulong)val);
        }

        public static Address operator +(Address ptr1, byte val)
        {
            return new Address(ptr1._value + val);
        }

        public static Address operator +(Address ptr1, sbyte val)
        {
            return new Address(ptr1._value + (ulong)val);
        }

        public static Address operator +(uint val, Address ptr1)
        {
            return new Address(ptr1._value + val);
        }

        public bool IsValidPointer()
        {
            // Nonzero and 4-byte aligned: 0x1004 passes, while 0x1002 and 0 fail.
            return _value > 0UL && _value % 4UL == 0UL;
        }

        public string ToString(string format)
        {
            return _value.ToString(format);
        }

        public string ToString(IFormatProvider provider)
        {
            return _value.ToString(provider);
        }

        public string ToString(string format, IFormatProvider provider)
        {
            return _value.ToString(format, provider);
        }

        public override string ToString()
        {
            return _value.ToString();
        }

        /// <summary>
        /// Gives the same answers as the instance check, because MaxValue is not a multiple of 4
        /// and so would fail anyway.
        /// </summary>
        public static bool IsValidPointer(Address value)
        {
            if (value > MinValue && value < MaxValue)
            {
                return value % (Address)4 == (Address)0;
            }

            return false;
        }

        public int CompareTo(object obj)
        {
            if (obj is Address other)
            {
                return _value.CompareTo(other._value);
            }

            // Any other object goes to ulong.CompareTo(object), which accepts a boxed ulong or
            // null and throws ArgumentException otherwise.
            return _value.CompareTo(obj);
        }
    }
}

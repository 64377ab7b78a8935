using System;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    ///     Class providing structure for a city.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal class City : BaseObject
    {
        /// <summary>
        ///     Constructor for the City class.
        /// </summary>
        /// <param name="address">The Address of the City.</param>
        /// <param name="gameEntity">The Database of the City (Should be the Database of the <see cref="GameObjects.Nation" />).</param>
        public City(Address address, IGameEntity gameEntity) : base(address, gameEntity)
        {
        }

        /// <summary>
        ///     Name of the city.
        /// </summary>
        public string Name => Context.Status.ReadString(Address + (int) FieldOffsets2.CityOffsets.cityName, true);

        /// <summary>
        ///     Name of the City, but with all accents replaced.
        /// </summary>
        public string SearchableNames
        {
            get
            {
                // Only a non-empty cached value short-circuits. A null or empty name is never
                // kept, so every call reads memory again. Once the cache is filled, it is not
                // refreshed if the name in memory changes later.
                if (!string.IsNullOrEmpty(searchNamesCache))
                {
                    return searchNamesCache;
                }

                searchNamesCache = Name;
                // Accents are stripped so that searches can match names typed without them.
                searchNamesCache = StringExtensions2.RemoveDiacritics(searchNamesCache);
                return searchNamesCache;
            }
        }

        /// <summary>
        ///     Unique identifier for the location, based on the RowID.
        /// </summary>
        public override int ID => Context.Status.ReadInt32(Address + (int) FieldOffsets2.CityOffsets.cityID);

        /// <summary>
        ///     Second Unique identifier for the location, based on the RowID.
        /// </summary>
        public int ID2 => Context.Status.ReadInt32(Address + (int) FieldOffsets2.CityOffsets.cityID2);

        /// <summary>
        ///     City unique row ID.
        /// </summary>
        public int RowID => Context.Status.ReadInt32(Address + (int) FieldOffsets2.CityOffsets.cityRowID);

        /// <summary>
        ///     Nation the city is located within
        /// </summary>
        public Nation Nation
        {
            // Each get builds a new Nation wrapper from the stored pointer, so two reads give
            // distinct objects over the same address.
            get => new Nation(Context.Status.ReadAddress(Address + (int) FieldOffsets2.CityOffsets.cityNationAddress), Context);
            // Unlike the setters below, this one has no null check, so value must not be null.
            set => Context.Status.WriteAddress(value.Address, Address + (int) FieldOffsets2.CityOffsets.cityNationAddress);
        }

        /// <summary>
        ///     Latitude of the City
        /// </summary>
        public float Latitude
        {
            get => Context.Status.ReadFloat(Address + (int) FieldOffsets2.CityOffsets.cityLatitude);
            set => Context.Status.WriteFloat(value, Address + (int) FieldOffsets2.CityOffsets.cityLatitude);
        }

        /// <summary>
        ///     Longitude of the City
        /// </summary>
        public float Longitude
        {
            get => Context.Status.ReadFloat(Address + (int) FieldOffsets2.CityOffsets.cityLongitude);
            set => Context.Status.WriteFloat(value, Address + (int) FieldOffsets2.CityOffsets.cityLongitude);
        }

        /// <summary>
        ///     Altitude of the city.
        /// </summary>
        public short Altitude
        {
            get => Context.Status.ReadInt16(Address + (int) FieldOffsets2.CityOffsets.cityAltitude);
            set => Context.Status.WriteInt16(value, Address + (int) FieldOffsets2.CityOffsets.cityAltitude);
        }

        /// <summary>
        ///     Number representing the size of the city in categories.
        /// </summary>
        public sbyte InhabintantsRange
        {
            get => Context.Status.ReadSByte(Address + (int) FieldOffsets2.CityOffsets.cityInhabintantsRange);
            set => Context.Status.WriteSByte(value, Address + (int) FieldOffsets2.CityOffsets.cityInhabintantsRange);
        }

        /// <summary>
        ///     How attactive the city is.
        /// </summary>
        public sbyte Atraction
        {
            get => Context.Status.ReadSByte(Address + (int) FieldOffsets2.CityOffsets.cityAtraction);
            set => Context.Status.WriteSByte(value, Address + (int) FieldOffsets2.CityOffsets.cityAtraction);
        }

        /// <summary>
        ///     LocalRegion the city is located within.
        /// </summary>
        public LocalRegion LocalRegion
        {
            get => new LocalRegion(Context.Status.ReadAddress(Address + (int) FieldOffsets2.CityOffsets.cityLocalRegionAddress), Context);
            set
            {
                // A null value is ignored and the existing pointer stays in place. This setter
                // offers no way to clear the link.
                if ( value != null)
                {
                    Context.Status.WriteAddress(value.Address, Address + (int) FieldOffsets2.CityOffsets.cityLocalRegionAddress);
                }
            }
        }

        /// <summary>
        ///     Weather
        /// </summary>
        public Weather Weather
        {
            get => new Weather(Context.Status.ReadAddress(Address + (int) FieldOffsets2.CityOffsets.cityWeatherAddress), Context);
            set
            {
                if ( value != null)
                {
                    Context.Status.WriteAddress(value.Address, Address + (int) FieldOffsets2.CityOffsets.cityWeatherAddress);
                }
            }
        }

        /// <summary>
        ///     The Language the city primarily speaks.
        /// </summary>
        public Language Language
        {
            get => new Language(Context.Status.ReadAddress(Address + (int) FieldOffsets2.CityOffsets.cityLanguageAddress), Context);
            set
            {
                if ( value != null)
                {
                    Context.Status.WriteAddress(value.Address, Address + (int) FieldOffsets2.CityOffsets.cityLanguageAddress);
                }
            }
        }

        /// <summary>
        ///     Represents the class as a string (namely, name)
        /// </summary>
        /// <returns>String of the City's name.</returns>
        public override string ToString()
        {
            // Returns Name unchanged, so displays show the raw name with its accents.
            return Name;
        }

        /// <summary>
        ///     Compares two City objects to determine their order in a sort.
        /// </summary>
        /// <param name="obj">An object reference to compare with this instance.</param>
        /// <returns>A signed number indicating the relative values of this instance and value.</returns>
        public override int CompareTo(object obj)
        {
            // obj must be a City. Any other type throws InvalidCastException, and a null obj
            // throws when rhs.Name is read.
            var rhs = (City) obj;

            // string.CompareTo is culture-sensitive, so the sort order follows the current culture
            // rather than ordinal order. A null Name on this instance throws.
            return Name.CompareTo(rhs.Name);
        }
    }
}

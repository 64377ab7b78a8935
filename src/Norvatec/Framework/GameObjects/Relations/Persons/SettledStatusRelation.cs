/*
 * Wraps a SettledStatus relation record aimed at a country, whose number slot holds a day count
 * relative to the game's current date; UntilDate converts between that count and an absolute date
 * via GameContext.CurrentDate, while NumberOf exposes the raw count.
 */
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;
using System;

namespace Norvatec.Framework.GameObjects.Relations.Persons;
using RelationType = Norvatec.Framework.GameObjects.Relations.Enums.RelationType;
using RelationObjectType = Norvatec.Framework.GameObjects.Relations.Enums.RelationObjectType;

internal sealed class SettledStatusRelation : Relation, IObjectAddress, IUntilDate, INumberOfLeftWork
{
    internal SettledStatusRelation(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
    {
    }

    public Address ObjectAddress
    {
        get => ReadObjectAddress();
        set => WriteObjectAddress(value);
    }

    internal override void ApplyConversion()
    {
        WriteNumberOrReason(0);

        WriteObjectType(ObjectType);
        WriteRelationType(Type);
        WriteLevel(0);
        WritePermanentOrNationalityInfo(0xFF);

        WriteUnknown1(0);
        WriteUnknown2(0xFF);
    }

    internal override RelationType Type => RelationType.SettledStatus;

    internal override RelationObjectType ObjectType => RelationObjectType.Country;

    public DateTime UntilDate
    {
        // A count of 0 gives the current game date and 30 gives thirty days after it.
        get => GameContext.CurrentDate.AddDays(NumberOf);
        set
        {
            TimeSpan difference = value.Subtract(GameContext.CurrentDate);
            // The cast truncates toward zero, so 10.9 days stores 10, and a date before the
            // current one stores a negative count.
            NumberOf = (short)difference.TotalDays;
        }
    }

    public short NumberOf { get => ReadNumberOrReason(); set => WriteNumberOrReason(value); }
}

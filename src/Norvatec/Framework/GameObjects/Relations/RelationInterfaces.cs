using System;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.GameObjects.Relations.Enums;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Relations;

/// <summary>A relation that points at another game object.</summary>
internal interface IObjectAddress
{
    Address ObjectAddress { get; set; }
}

/// <summary>A relation with a level (strength) byte.</summary>
internal interface ILevel
{
    byte Level { get; set; }
}

/// <summary>A relation whose level byte is read as signed.</summary>
internal interface ISignedLevel
{
    sbyte Level { get; set; }
}

/// <summary>A relation with a reason code.</summary>
internal partial interface IReason
{
    short Reason { get; set; }
}

/// <summary>A relation that counts something (games, days).</summary>
internal interface IHasNumberOf
{
    short NumberOf { get; set; }
}

/// <summary>A relation that lasts until a date.</summary>
internal interface IUntilDate
{
    DateTime UntilDate { get; set; }
}

/// <summary>A competition (un)registration.</summary>
internal partial interface IHasRegistrationType
{
    PlayerCompetitionRegistrationType RegistrationType { get; set; }
}

/// <summary>Caps and goals for another nation.</summary>
internal interface ICapsAndGoals
{
    sbyte Caps { get; set; }

    sbyte Goals { get; set; }
}

/// <summary>A relation that tells in which period of a career a person was formed.</summary>
internal interface ICanHaveFormedAtPeriod
{
    FormedAtPeriod Period { get; set; }
}

/// <summary>A relation that carries how a nationality was got.</summary>
internal interface IHaveNationalityInfo
{
    NationalityInfo NationalityInfo { get; set; }
}

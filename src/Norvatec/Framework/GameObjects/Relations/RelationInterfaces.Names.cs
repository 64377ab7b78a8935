using System;
using Norvatec.Framework.GameObjects.Relations.Enums;

namespace Norvatec.Framework.GameObjects.Relations;

internal partial interface IReason
{
    /// <summary>The enum whose members name the reason codes, as seen from a person or not.</summary>
    Type GetReasonType(bool isPerson);
}

internal partial interface IHasRegistrationType
{
    /// <summary>Whether the registration type points at national teams or at club teams.</summary>
    RelationTeamType GetTeamType(PlayerCompetitionRegistrationType registrationType);
}

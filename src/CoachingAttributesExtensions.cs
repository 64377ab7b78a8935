/*
 * Copies the fourteen coaching ratings between a CoachingAttributes game object and its view model
 * in either direction, one property at a time, with no conversion of values. The two methods
 * mirror each other, so a property added to one list needs a matching line in the other for edits
 * to survive a round trip.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Mvvm.ViewModels.StaffMembers.Attributes;

internal static class CoachingAttributesExtensions
{
    public static void CopyToViewModel(
        this CoachingAttributesViewModel coachAttributes,
        CoachingAttributes att)
    {
        // Because this is an extension method it can be called on a null view model; either null
        // argument makes the call a silent no-op that leaves the target unchanged.
        if (coachAttributes == null
            || att == null)
        {
            return;
        }

        coachAttributes.Attacking = att.Attacking;
        coachAttributes.Defending = att.Defending;
        coachAttributes.Fitness = att.Fitness;
        coachAttributes.GKDistribution = att.GKDistribution;
        coachAttributes.GKHandling = att.GKHandling;
        coachAttributes.GKShotStopping = att.GKShotStopping;
        coachAttributes.ManManagement = att.ManManagement;
        coachAttributes.Mental = att.Mental;
        coachAttributes.Player = att.Player;
        coachAttributes.Tactical = att.Tactical;
        coachAttributes.Technical = att.Technical;
        // The names differ here: the view model's WorkWithYoungsters pairs with
        // WorkingWithYoungsters on the game object.
        coachAttributes.WorkWithYoungsters = att.WorkingWithYoungsters;
        coachAttributes.DirtinessAllowance = att.DirtinessAllowance;
        coachAttributes.Versatility = att.Versatility;
    }

    public static void CopyFromViewModel(this CoachingAttributes att, CoachingAttributesViewModel coachAttributes)
    {
        if (att == null || coachAttributes == null)
        {
            return;
        }

        att.Attacking = coachAttributes.Attacking;
        att.Defending = coachAttributes.Defending;
        att.Fitness = coachAttributes.Fitness;
        att.GKDistribution = coachAttributes.GKDistribution;
        att.GKHandling = coachAttributes.GKHandling;
        att.GKShotStopping = coachAttributes.GKShotStopping;
        att.ManManagement = coachAttributes.ManManagement;
        att.Mental = coachAttributes.Mental;
        att.Player = coachAttributes.Player;
        att.Tactical = coachAttributes.Tactical;
        att.Technical = coachAttributes.Technical;
        att.WorkingWithYoungsters = coachAttributes.WorkWithYoungsters;
        att.DirtinessAllowance = coachAttributes.DirtinessAllowance;
        att.Versatility = coachAttributes.Versatility;
    }
}

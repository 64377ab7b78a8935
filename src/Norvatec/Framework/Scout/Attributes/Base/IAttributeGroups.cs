namespace Norvatec.Framework.Scout.Attributes.Base
{
    // The attribute groups of the rating settings, one T per attribute of the group (see the
    // Base*Attributes classes); nothing reads a group through these names yet.
    public interface IGoalKeeperAttributes<T> { }

    public interface IHiddenAttributes<T> { }

    public interface IMentalAttributes<T> { }

    public interface IPersonalityAttributes<T> { }

    public interface IPhysicalAttributes<T> { }

    public interface ITechnicalAttributes<T> { }
}

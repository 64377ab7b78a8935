namespace Norvatec.Framework.GameObjects
{
    /// <summary>
    /// A relation that carries the reason it was made (a reason code byte).
    /// </summary>
    internal partial interface IReasonProvider
    {
        byte Reason { get; set; }
    }

    /// <summary>
    /// A relation that can be permanent.
    /// </summary>
    internal interface IRelationPermanentHolder
    {
        RelationPermanent Permanent { get; set; }
    }
}

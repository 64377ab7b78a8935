/// <summary>
/// The sizes of the records that a new transfer copies from templates: each ends where the last
/// field of its table ends.
/// </summary>
internal sealed partial class GameIdTable
{
    internal RecordSizeTable Contract => new RecordSizeTable(Norvatec.Framework.GameObjects.BaseObject.Cc.CLASS_SIZE_NORMAL_CONTRACT);

    internal RecordSizeTable ContractOffer => new RecordSizeTable(FieldOffsets2.OfferLayout.TransferId + 4);

    internal RecordSizeTable Info => new RecordSizeTable(Transfers.Value + 4);

    internal RecordSizeTable Date => new RecordSizeTable(TransferPlayer.TransferId + 4);

    internal sealed class RecordSizeTable
    {
        internal RecordSizeTable(int size)
        {
            min_value = size;
        }

        /// <summary>The bytes a copy of the record takes.</summary>
        internal readonly int min_value;
    }
}

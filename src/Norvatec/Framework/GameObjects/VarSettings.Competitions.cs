namespace Norvatec.Framework.GameObjects
{
    internal partial class VarSettings
    {
        /// <summary>The tv matches only flag, under the name the VAR settings screen uses.</summary>
        public bool TVMatchesOnly
        {
            get => TvMatchesOnly;
            set => TvMatchesOnly = value;
        }

        /// <summary>
        /// Whether the competition uses these VAR settings rather than the database's (a byte of
        /// exactly 1 reads as true; the setter writes 1 or 0).
        /// </summary>
        public bool EnableVarDatabaseSettings
        {
            get => Context.Status.ReadByte(Address + (int)Schema.VarSettingsOffsets.EnableVarDatabaseSettings) == 1;
            set => Context.Status.WriteByte(value ? (byte)1 : (byte)0, Address + (int)Schema.VarSettingsOffsets.EnableVarDatabaseSettings);
        }
    }
}

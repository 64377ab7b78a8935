/*
 * Exposes a team-tactics record in game memory. It holds two readable and writable dates at schema
 * offsets and a read-only signed team-type byte.
 */
using System;
using System.Xml.Serialization;

namespace Norvatec.Framework.GameObjects
{
    sealed class TeamTactics : BaseObject
    {
        public TeamTactics(IO.Address address, IGameEntity memory)
            : base(address, memory)
        {
        }

        internal DateTime DateOne
        {
            get => this.Context.Status.ReadDateTime(this.Address + this.Schema.TeamTactics.DateOne, true, null);
            set => this.Context.Status.WriteDateTime(value, this.Address + this.Schema.TeamTactics.DateOne);
        }

        internal DateTime DateTwo
        {
            get => this.Context.Status.ReadDateTime(this.Address + this.Schema.TeamTactics.DateTwo, true, null);
            set => this.Context.Status.WriteDateTime(value, this.Address + this.Schema.TeamTactics.DateTwo);
        }

        /// <summary>
        /// Read with the same signed 8-bit width as Team.Type.
        /// </summary>
        internal sbyte TeamType => this.Context.Status.ReadInt8(this.Address + this.Schema.TeamTactics.TeamType);
    }
}

/*
 * Manages a competition's pointer to its video-replay settings record, exposing it as a raw
 * Address or as a VarSettings wrapper and creating the record on demand.
 */
using System;
using Norvatec.Framework.IO;
using Norvatec.Framework;

namespace Norvatec.Framework.GameObjects
{
    class CompetitionDisciplinaryRules : BaseObject
    {
        public CompetitionDisciplinaryRules(Address address, IGameEntity runtime)
            : base(address, runtime)
        {

        }


        public VarSettings Var
        {
            get { return new VarSettings(Context.Status.ReadAddress(Address + (int)Schema.CompetitionDisciplinaryRules.VideoReplaysSetting), Context); }
        }

        public Address VarAddress
        {
            get { return Context.Status.ReadAddress(Address + (int)Schema.CompetitionDisciplinaryRules.VideoReplaysSetting); }
            set { Context.Status.WriteAddress(value, Address + (int)Schema.CompetitionDisciplinaryRules.VideoReplaysSetting); }
        }

        public void InitializeVar()
        {
            // An existing non-zero pointer is left untouched, so repeated calls to InitializeVar
            // allocate at most once.
            bool varSettingsExists = this.VarAddress > Address.Zero;
            if (varSettingsExists)
            {
                return;
            }

            // Only a positive allocation result is filled with the default FromDate and Type below
            // before it is linked.
            Address varAddress = Context.Status.AllocateMemory((uint)Schema.VarSettings.Size);
            if (varAddress > Address.Zero)
            {
                VarSettings var = new VarSettings(varAddress, Context);
                var.FromDate = new DateTime(1900, 1, 1);
                var.Type = 3;
            }
            // The pointer is stored after the defaults are written, and it is stored whatever
            // AllocateMemory returned.
            this.VarAddress = varAddress;
        }
    }
}

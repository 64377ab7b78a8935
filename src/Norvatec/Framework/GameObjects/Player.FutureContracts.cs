using System.Collections.Generic;
using Norvatec.Framework.GameObjects.Contracts;

namespace Norvatec.Framework.GameObjects
{
    partial class Player
    {
        /// <summary>
        /// The player's agreed future contracts (FutureContract, read as a full contract record);
        /// empty when there is none.
        /// </summary>
        internal List<FullContract> FutureContracts
        {
            get
            {
                var list = new List<FullContract>();
                var futureContract = FutureContract;
                if (futureContract != null && !futureContract.IsNull)
                {
                    list.Add(futureContract as FullContract ?? new FullContract(futureContract.Address, (GameContext)Context));
                }

                return list;
            }
        }
    }
}

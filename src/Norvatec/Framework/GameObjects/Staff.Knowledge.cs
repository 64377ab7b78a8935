using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects
{
    partial class Staff
    {
        /// <summary>
        /// Adds to the staff member's knowledge of nations a new entry copied from the template,
        /// and returns it; null when there is no template or the game's memory gives no room.
        /// </summary>
        internal Knowledge AddKnowledge(Knowledge template)
        {
            if (template == null)
            {
                return null;
            }

            var knowledge = Knowledge;
            var hadList = knowledge.BaseAddress != Address.Zero;
            var address = knowledge.AllocateNewObject(template);
            if (address == Address.Zero)
            {
                return null;
            }

            // A staff member without a list gets the one just made.
            if (!hadList)
            {
                Context.Status.WritePointer(knowledge.BaseAddress, Address + (int)Schema.StaffFields.Knowledges);
            }

            return new Knowledge(address, Context);
        }
    }
}

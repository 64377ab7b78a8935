/*
 * Team subtype listed by Nation.Teams, adding only a constructor that forwards address and
 * context.
 */
namespace Norvatec.Framework.GameObjects
{
    internal class NationalTeam : Team
    {
        public NationalTeam(Norvatec.Framework.IO.Address address, IGameEntity context) : base(address, context)
        {
        }
    }
}

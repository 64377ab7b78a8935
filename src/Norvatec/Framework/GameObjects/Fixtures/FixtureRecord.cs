/*
 * Holds a pointer at offset 24 in the savegame stream and turns it into a Fixture instance through
 * the context's ObjectManager.
 */
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Fixtures
{
    class FixtureRecord : BaseObject
    {
        public FixtureRecord(Address memoryAddress, GameContext gameContext) : base(memoryAddress, gameContext)
        {

        }

        internal Fixture? Fixture
        {
            get
            {
                return this.GameContext.ObjectManager.GetInstance(this.GameContext.SavegameStream.ReadPointer(this.MemoryAddress + 24));
            }
        }

        public override string ToString()
        {
            var fixture = this.Fixture;
            if (fixture != null)
            {
                // Text comes from the resolved fixture's ToString; without a fixture, the record
                // reports "Null Fixture".
                return fixture.ToString()!;
            }

            return "Null Fixture";
        }
    }
}

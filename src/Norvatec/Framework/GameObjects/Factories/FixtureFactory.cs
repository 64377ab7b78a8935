/*
 * Resolves fixture objects to Fixture or FixtureResult wrappers by class name. Any vtable whose
 * name is unknown, or contains one of the ignored fragments, is rejected.
 */
using Norvatec.Framework.GameObjects.Fixtures;
using Norvatec.Framework.IO;

namespace Norvatec.Framework.GameObjects.Factories;

internal class FixtureFactory : BaseObjectFactory<Fixture>
{
    protected override Fixture? CreateFallbackInstance(Address objectAddress, Address itemVTable)
    {
        if (!itemVTable.IsValidPointer())
        {
            return null;
        }

        Fixture fixture = new(objectAddress, context);
        DateTime date = fixture.Date;
        // A date with a year before 1900, such as 1899, gives null. A fixture dated before
        // context.sja becomes a FixtureResult; otherwise the Fixture read first is kept.
        if (date.Year < 1900)
        {
            return null;
        }

        if (date < context.sja)
        {
            return new FixtureResult(objectAddress, context);
        }

        return fixture;
    }
    public FixtureFactory(GameContext gameContext)
        : base(gameContext, mustHaveValidVtableAddress: true, mustHaveKnownVTableName: true)
    {
        vtableTypes = new Dictionary<Address, Type>();
        // FIXTURE_RESULT must come first because it contains FIXTURE; with the order reversed, a
        // result would be made as a plain Fixture.
        classNameTypes = new List<KeyValuePair<string, Type>>
        {
            new KeyValuePair<string, Type>("FIXTURE_RESULT", typeof(FixtureResult)),
            new KeyValuePair<string, Type>("FIXTURE", typeof(Fixture))
        };
        objectSizeTypes = new Dictionary<int, Type>();
        // Fragments match as substrings, so names such as FIXTURE_NAME or FIXTURE_BUTTON, which
        // also contain FIXTURE, are rejected before the type lookup.
        ignoredClassNames = new HashSet<string>
        {
            "FIXTURE_NAME",
            "MANAGER_UPCOMING_FIXTURES_PANEL",
            "FIXTURE_RESULT_ICON",
            "FIXTURE_BUTTON",
            "FIXTURE_GROUP_AND_YEAR",
            "FIXTURE_RULES_CHANGES_HELPER",
            "REMOVED_RECORD",
            "NATION",
            "CONTINENT"
        };
    }
}

/*
 * Replaces a person's first, last or common name with newName by creating a new name record rather
 * than editing the shared one. The current record is copied, numbered with the next free ID and
 * linked to a newly allocated string, then added to the matching name list, and finally the person
 * is repointed to it. Memory and GameContext both read through currentName, so nothing here can
 * run before currentName is set.
 */
using System.Linq;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;

internal class PersonNameUpdate : TransferActionBase
{
    private Person person;
    private PersonName currentName;
    private string newName;
    private ScanMode2 nameType;
    private ObjectMemoryList<PersonName> nameList;

    internal override void ShowNotReadyMessage()
    {
        base.ShowNotReadyMessage();

        // Returning here keeps Memory and GameContext from being read through a null record.
        if (currentName == null)
            return;

        // An unchanged name leaves memory untouched and creates no record.
        if (currentName.Name == newName)
            return;

        // The copy gets its ID before its text is linked and before it joins the list.
        var personName = SavePlayerName();
        InsertListItem(personName);

        Address nameAddress = AllocateNameString();
        GameIdTable idTable = GameContext.Context.Definitions.IdTable;
        // Links the allocated string to the copy's text field, which sits PersonNameText bytes
        // past the copy's start.
        Memory.WritePointer(nameAddress, personName.Address + idTable.Offsets.PersonNameText);

        // The list must place the record at the copy's own address; any other address aborts the
        // update.
        if (nameList.AllocateNewObject(personName, false) != personName.Address)
            throw new RuleException("Error adding new person name");

        nameList.EnsureLoaded();
        // The person is repointed only after the new record is in the list.
        UpdateNameAddress(personName);
    }

    private Address AllocateNameString()
    {
        Address address = Memory.AllocateString(newName);
        // An address of zero or below means the allocation failed.
        if (address <= Address.Zero)
            throw new RuleException("Error adding new person name");

        return address;
    }

    private void InsertListItem(PersonName personName)
    {
        nameList.EnsureLoaded();
        // The new ID is one above the highest ID in the list, so IDs 3, 7 and 5 give the copy ID
        // 8.
        personName.ID = (nameList.Max(x => x.ID) + 1);
    }

    private PersonName SavePlayerName()
    {
        // Create a new person name by copying the current one
        GameIdTable idTable = GameContext.Context.Definitions.IdTable;
        // Copies PersonNameSize bytes, so the new record starts as an exact duplicate of the
        // current name before its fields are changed.
        Address address = ObjectCopier.Copy(Memory, currentName.Address, idTable.Offsets.PersonNameSize);
        if (address <= Address.Zero)
            throw new RuleException("Error adding new person name");

        return new PersonName(address, GameContext) {
            UnknownId1 = -1,
            UnknownShort = 0xFF40
        };
    }

    private void UpdateNameAddress(PersonName personName)
    {
        var address = personName.Address;
        // A nameType that matches none of the three kinds leaves the person unchanged.
        if (nameType == ScanMode2.First)
        {
            person.FirstNameAddress = address;
            return;
        }
        if (nameType == ScanMode2.Last)
        {
            person.LastNameAddress = address;
            return;
        }
        if (nameType == ScanMode2.Common)
            person.CommonNameAddress = address;
    }

    private PersonName FindPlayerName()
    {
        if (nameType == ScanMode2.First)
            return person.FirstNameStructure;
        if (nameType == ScanMode2.Last)
            return person.LastNameStructure;
        if (nameType == ScanMode2.Common)
            return person.CommonNameStructure;

        return null;
    }

    private ObjectMemoryList<PersonName> GetNameList()
    {
        if (nameType == ScanMode2.First)
            return GameContext.FirstNames;
        if (nameType == ScanMode2.Last)
            return GameContext.LastNames;
        if (nameType == ScanMode2.Common)
            return GameContext.CommonNames;

        return null;
    }

    private MemoryAccessor Memory
    {
        // Memory and GameContext come from the current name's context, so the new record is
        // created in that same context.
        get { return currentName.Context.Status; }
    }

    private IGameEntity GameContext
    {
        get { return currentName.Context; }
    }
}

/*
 * Builds default role-and-duty definitions and indexes them by general player position. The
 * constructor fills the definition set through SetDefaults, then files each definition under every
 * general position whose mapped roles include its role. AddOrUpdateRole merges duties into an
 * already stored equal definition rather than adding a second one.
 */
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.GameObjects.Enums;
using Norvatec.Framework.Managers;
using Norvatec.Framework.Scout.Attributes.RolesAndDuties;

namespace Norvatec.Framework.Scout.Settings.Defaults;

using PositionRole = Norvatec.Framework.GameObjects.Enums.PositionRole;
using System;
using System.Collections.Generic;
using System.Linq;

internal partial class DefaultPositionRolesAndDutiesSettings
{
    private static Norvatec.Framework.Logging.IFmrteLogger Log => FrameworkLog.Logger;

    private HashSet<RoleAndDutiesAttributes> RoleAndDutiesDefinitions { get; set; }

    
    public Dictionary<PlayerGeneralPosition, List<RoleAndDutiesAttributes>> GeneralPositionToRoleAndDutiesDefinitionsMap { get; private set; }
    
    public DefaultPositionRolesAndDutiesSettings()
    {
        try
        {
            RoleAndDutiesDefinitions = new HashSet<RoleAndDutiesAttributes>();
            GeneralPositionToRoleAndDutiesDefinitionsMap = new Dictionary<PlayerGeneralPosition, List<RoleAndDutiesAttributes>>();
            // Must run before the loop, because the position map is built once from the set;
            // definitions added later never reach it.
            SetDefaults();
            
            foreach (var item in RoleAndDutiesDefinitions)
            {
                // One definition can be listed under several positions; a position matching no
                // definition gets no key at all.
                foreach (var generalPosition in generalPositionToRolesMapper.Where(x => x.Value.Contains(item.Role)).Select(x => x.Key))
                {
                    if (GeneralPositionToRoleAndDutiesDefinitionsMap.TryGetValue(generalPosition, out var list)) 
                        list.Add(item);
                    else
                        GeneralPositionToRoleAndDutiesDefinitionsMap.Add(generalPosition, new List<RoleAndDutiesAttributes> { item });
                }
            }  
        }
        catch (Exception e)
        {
            // The exception is logged and swallowed, so the map may be left partly filled.
            Log.Error(e);
        }
    }

    private void AddOrUpdateRole(RoleAndDutiesAttributes roleAndDuties)
    {
        // Matching uses the set's equality for RoleAndDutiesAttributes; on a match the stored
        // instance keeps its identity and only gains the incoming duties.
        if (RoleAndDutiesDefinitions.TryGetValue(roleAndDuties, out var attr))
        {
            foreach (var duty in roleAndDuties.DutiesAttributes)
            {
                attr.AddDuty(duty.Key, duty.Value);
            }
        }
        else
            RoleAndDutiesDefinitions.Add(roleAndDuties);
     }
}

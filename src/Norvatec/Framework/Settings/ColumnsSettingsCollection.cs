/*
 * Keeps saved grid layouts as a list of ColumnsSettings entries keyed by string, and fills in
 * built-in defaults. Each AddOrUpdate variant looks the key up through the class's indexer, then
 * either appends a new entry or overwrites fields of the one it found. Items is the only state
 * they share. These methods add an entry only when the key is not found, so through them each key
 * gets at most one entry. SetDefaultValuesIfEmptyOrInvalid checks the known keys, and for each one
 * that needs it calls a private setter. That setter builds a fixed column list and passes it to
 * AddOrUpdate, and every change is made in place on Items.
 */
using System.Collections.Generic;

namespace Norvatec.Framework.Settings
{
    public partial class ColumnsSettingsCollection
    {
        /// <summary>
        /// The string values, not the constant names, are what AddOrUpdate writes into SettingsKey.
        /// If a value is changed, entries stored under the old string no longer share a key with
        /// the new one. The values follow no single pattern: some end in Columns, the stadium one
        /// ends in Key, and others have no suffix. Use them exactly as written.
        /// </summary>
        public const string WonderKidsNotificationKey = "WonderKidsNotificationColumns";
        public const string TeamPlayersKey = "TeamPlayersColumns";
        public const string TeamStaffKey = "TeamStaffColumns";
        public const string NationStaffKey = "NationStaffColumns";
        public const string SearchPlayersKey = "SearchPlayersColumns";
        public const string SearchStaffKey = "SearchStaffColumns";
        public const string SearchClubsKey = "SearchClubsColumns";
        public const string SearchNationsKey = "SearchNationsColumns";
        public const string SearchCompetitionKey = "SearchCompetition";
        public const string SearchAgentKey = "SearchAgent";
        public const string SearchStadiumsKey = "SearchStadiumsKey";
        public const string SearchInjuryKey = "SearchInjury";
        public const string SearchWeatherKey = "SearchWeather";
        public const string SearchMediaSourceKey = "SearchMediaSource";
        public const string SearchAwardKey = "SearchAward";
        public const string SearchOfficialKey = "SearchOfficial";
        public const string SearchCityKey = "SearchCity";
        public const string FrozenWindowPlayersKey = "FrozenWindowPlayers";
        public const string FrozenWindowStaffKey = "FrozenWindowStaff";
        public const string RetirementsKey = "Retirements";
        public const string FutureTransfersKey = "FutureTransfers";
        /// <summary>
        /// This constant, like ClubPlayersClauses below, has no Key suffix in its name but is used
        /// as a settings key in the same way as the others.
        /// </summary>
        public const string ClubTransferProposals = "ClubTransferProposals";
        public const string CompetitionStandingsKey = "CompetitionStandings";
        public const string CompetitionPrizeMoneyKey = "CompetitionPrizeMoney";
        public const string ClubPlayersClauses = "ClubPlayersClauses";
        /// <summary>
        /// Every entry read or written by this class lives in this list. The constructor starts it
        /// empty, but because it is a settable property it can be replaced whole, and nothing here
        /// checks it for null or for duplicate keys.
        /// </summary>
        public List<ColumnsSettings> Items { get; set; }

        public ColumnsSettingsCollection()
        {
            Items = new List<ColumnsSettings>();
        }

        /// <summary>
        /// Replaces all three layout fields of an existing entry, or appends a new entry holding
        /// them. A null sortSettings or an omitted writableColumns is stored as null, so an update
        /// clears any sort or writable columns that were saved before. For example, calling it with
        /// TeamPlayersColumns, a ten-name list and null leaves Sort and WritableColumns both null.
        /// The lists are stored by reference, not copied, so if the caller later edits its list,
        /// the saved entry changes too.
        /// </summary>
        public void AddOrUpdate(string key, List<string> columns, List<SortColumn> sortSettings, List<string> writableColumns = null)
        {
            // A null result means no entry exists for this key yet. Any other result is edited in
            // place, so code already holding that entry sees the new values.
            var current = this[key];
            if (current == null)
            {
                Items.Add(new ColumnsSettings
                {
                    SettingsKey = key,
                    Columns = columns,
                    Sort = sortSettings,
                    WritableColumns = writableColumns
                });
            }
            else
            {
                current.Columns = columns;
                current.Sort = sortSettings;
                current.WritableColumns = writableColumns;
            }
        }
        
        /// <summary>
        /// Changes only the column list. An existing entry keeps its Sort and WritableColumns. A
        /// new entry gets an empty Sort list rather than null, and its WritableColumns stays at its
        /// default of null.
        /// </summary>
        public void AddOrUpdateColumns(string key, List<string> columns)
        {
            var current = this[key];
            if (current == null)
            {
                Items.Add(new ColumnsSettings
                {
                    SettingsKey = key,
                    Columns = columns,
                    Sort = new List<SortColumn>()
                });
            }
            else
            {
                current.Columns = columns;
            }
        }
        
        /// <summary>
        /// Works like AddOrUpdateColumns, but for sorting. An existing entry keeps its columns. A
        /// new entry starts with an empty column list, which stays empty until AddOrUpdateColumns
        /// or AddOrUpdate sets one.
        /// </summary>
        public void AddOrUpdateSortSettings(string key, List<SortColumn> sortSettings)
        {
            var current = this[key];
            if (current == null)
            {
                Items.Add(new ColumnsSettings
                {
                    SettingsKey = key,
                    Columns = new List<string>(),
                    Sort = sortSettings
                });
            }
            else
            {
                current.Sort = sortSettings;
            }
        }
        
        /// <summary>
        /// A view's saved settings are replaced only when IsEmptyOrInvalid reports them as empty or
        /// invalid, so layouts that pass are kept. Every default here is written with a null sort,
        /// and only the competition grids get writable columns.
        /// </summary>
        public void SetDefaultValuesIfEmptyOrInvalid()
        {
            // Each check stands alone, so replacing one key has no effect on the others. A key
            // that passes keeps its saved columns, sort and writable columns untouched.
            if (IsEmptyOrInvalid(WonderKidsNotificationKey))
            {
                SetWonderKidsNotificationColumns();
            }
            
            if (IsEmptyOrInvalid(TeamPlayersKey))
            {
                SetTeamPlayersColumnSettings();
            }
            
            if (IsEmptyOrInvalid(TeamStaffKey))
            {
                SetTeamStaffColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(NationStaffKey))
            {
                SetNationStaffColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchPlayersKey))
            {
                SetSearchPlayersColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchStaffKey))
            {
                SetSearchStaffColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchClubsKey))
            {
                SetSearchClubsColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchNationsKey))
            {
                SetSearchNationsColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchCompetitionKey))
            {
                SetSearchCompetitionColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchAgentKey))
            {
                SetSearchAgentColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchStadiumsKey))
            {
                SetSearchStadiumsColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchOfficialKey))
            {
                SetSearchOfficialColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchCityKey))
            {
                SetSearchCityColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchInjuryKey))
            {
                SetSearchInjuryColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchAwardKey))
            {
                SetSearchAwardColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchMediaSourceKey))
            {
                SetSearchMediaSourceColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(SearchWeatherKey))
            {
                SetSearchWeatherColumnsSettings();
            }
            
            if (IsEmptyOrInvalid(FrozenWindowPlayersKey))
            {
                SetFrozenWindowPlayersColumnSettings();
            }
            
            if (IsEmptyOrInvalid(FrozenWindowStaffKey))
            {
                SetFrozenWindowStaffColumnSettings();
            }
            
            if (IsEmptyOrInvalid(RetirementsKey))
            {
                SetRetirementsColumnSettings();
            }
            
            if (IsEmptyOrInvalid(FutureTransfersKey))
            {
                SetFutureTransfersColumnSettings();
            }
            
            if (IsEmptyOrInvalid(ClubTransferProposals))
            {
                SetClubTransferProposalsColumnSettings();
            }
            
            // These three calls run without an IsEmptyOrInvalid check. For the player clauses
            // grid, this means every run resets its columns to PlayerName, Type and Club and
            // clears its sort and writable columns, whatever was saved before.
            SetClubPlayerClausesColumnsSettings();
            SetCompetitionStandingsColumnsSettings();
            SetCompetitionPrizeMoneyColumnsSettings();
        }
        
        private void SetSearchNationsColumnsSettings()
        {
            var columns = new List<string>
            {
                "Name",
                "Reputation",
                "Capital",
                "Continent",
                "EuroMember",
                "FIFAPosition"
            };

            // Passing null here also leaves WritableColumns null through the optional parameter,
            // so a replaced default carries neither a sort nor writable columns.
            AddOrUpdate(SearchNationsKey, columns, null);
        }
        
        private void SetSearchClubsColumnsSettings()
        {
            // Dotted names such as Nation.Name and Finances.Balance are single list entries, kept
            // as written next to the plain names.
            var columns = new List<string>
            {
                "Name",
                "Reputation",
                "FirstTeamManager",
                "Nation.Name",
                "Finances.Balance"
            };

            AddOrUpdate(SearchClubsKey, columns, null);
        }
        
        private void SetSearchStaffColumnsSettings()
        {
            var columns = new List<string>
            {
                "DisplayedName",
                "Age",
                "CA",
                "PA",
                "Contract.Club"
            };

            AddOrUpdate(SearchStaffKey, columns, null);
        }
        
        private void SetSearchPlayersColumnsSettings()
        {
            // Eleven entries, the same count as the stadium search default. The last two reach
            // into PlayerRating.
            var columns = new List<string>
            {
                "PlayerStatusInformation",
                "DisplayedName",
                "Age",
                "CA",
                "PA",
                "Nationalities",
                "Contract.Club",
                "Value",
                "Positions.PositionsDesc",
                "PlayerRating.ActualRating",
                "PlayerRating.PotentialRating"
            };

            AddOrUpdate(SearchPlayersKey, columns, null);
        }
        
        private void SetNationStaffColumnsSettings()
        {
            var columns = new List<string>
            {
                "NationalTeamJob",
                "Age",
                "DisplayedName",
                "NationalTeam",
                "Nation",
                "CA",
                "PA"
            };

            AddOrUpdate(NationStaffKey, columns, null);
        }
        
        private void SetTeamStaffColumnsSettings()
        {
            var columns = new List<string>
            {
                "ContractJob",
                "DisplayedName",
                "Age",
                "Team",
                "Nation",
                "CA",
                "PA"
            };

            AddOrUpdate(TeamStaffKey, columns, null);
        }
        
        private void SetTeamPlayersColumnSettings()
        {
            // Number comes first here, and is the only default that starts with it.
            var columns = new List<string>
            {
                "Number",
                "PlayerStatusInformation",
                "DisplayedName",
                "Positions.PositionsDesc",
                "Nationalities",
                "CA",
                "PA",
                "Age",
                "Condition",
                "Value"
            };

            AddOrUpdate(TeamPlayersKey, columns, null);
        }
        
        private void SetWonderKidsNotificationColumns()
        {
            // This list has the same two PlayerRating entries as the player search, but adds
            // AskValue and InterestedClubsString and leaves out Contract.Club.
            var columns = new List<string>
            {
                "DisplayedName",
                "Positions.PositionsDesc",
                "CA",
                "PA",
                "Age",
                "Value",
                "AskValue",
                "InterestedClubsString",
                "PlayerRating.ActualRating",
                "PlayerRating.PotentialRating"
            };

            AddOrUpdate(WonderKidsNotificationKey, columns, null);
        }
        
        /// <summary>
        /// The search defaults from here through weather all begin with ID. Defaults set earlier
        /// begin with a name or status column instead.
        /// </summary>
        private void SetSearchCompetitionColumnsSettings()
        {
            // The trailing comma after the last name is legal in a C# collection initializer and
            // adds no entry, so this list holds four names, not five.
            var columns = new List<string>
            {
                "ID",
                "Name",
                "Reputation",
                "Nation.Name",
            };

            AddOrUpdate(SearchCompetitionKey, columns, null);
        }
        
        private void SetSearchAgentColumnsSettings()
        {
            // As in the competition list, the trailing comma adds nothing: four entries.
            var columns = new List<string>
            {
                "ID",
                "DisplayedName",
                "Nation.Name",
                "NumberOfClients",
            };

            AddOrUpdate(SearchAgentKey, columns, null);
        }
        
        private void SetSearchStadiumsColumnsSettings()
        {
            var columns = new List<string>
            {
                "ID",
                "Name",
                "Owner",
                "Location",
                "Capacity",
                "SeatingCapacity",
                "UsedCapacity",
                "ExpansionCapacity",
                "IsCovered",
                "UsedByNationalTeam",
                "UsedByNationalU21Team"
            };

            AddOrUpdate(SearchStadiumsKey, columns, null);
        }
        
        private void SetSearchOfficialColumnsSettings()
        {
            var columns = new List<string>
            {
                "ID",
                "DisplayedName",
                "Nation.Name"
            };

            AddOrUpdate(SearchOfficialKey, columns, null);
        }
        
        private void SetSearchCityColumnsSettings()
        {
            var columns = new List<string>
            {
                "ID",
                "Name",
                "Nation.Name"
            };

            AddOrUpdate(SearchCityKey, columns, null);
        }
        
        private void SetSearchInjuryColumnsSettings()
        {
            // The injury, award, media source and weather defaults are identical, with just ID and
            // Name. Each setter builds its own list instance, so editing one entry's Columns does
            // not change the others.
            var columns = new List<string>
            {
                "ID",
                "Name"
            };

            AddOrUpdate(SearchInjuryKey, columns, null);
        }
        
        private void SetSearchAwardColumnsSettings()
        {
            var columns = new List<string>
            {
                "ID",
                "Name"
            };

            AddOrUpdate(SearchAwardKey, columns, null);
        }
        
        private void SetSearchMediaSourceColumnsSettings()
        {
            var columns = new List<string>
            {
                "ID",
                "Name"
            };

            AddOrUpdate(SearchMediaSourceKey, columns, null);
        }
        
        private void SetSearchWeatherColumnsSettings()
        {
            var columns = new List<string>
            {
                "ID",
                "Name"
            };

            AddOrUpdate(SearchWeatherKey, columns, null);
        }
        
        private void SetFrozenWindowPlayersColumnSettings()
        {
            // The nine columns after IsFrozen are the first nine of the player search default, in
            // the same order, without the two rating columns.
            var columns = new List<string>
            {
                "IsFrozen",
                "PlayerStatusInformation",
                "DisplayedName",
                "Age",
                "CA",
                "PA",
                "Nationalities",
                "Contract.Club",
                "Value",
                "Positions.PositionsDesc"
            };

            AddOrUpdate(FrozenWindowPlayersKey, columns, null);
        }
        
        private void SetFrozenWindowStaffColumnSettings()
        {
            // IsFrozen followed by the five staff search columns, in the same order.
            var columns = new List<string>
            {
                "IsFrozen",
                "DisplayedName",
                "Age",
                "CA",
                "PA",
                "Contract.Club"
            };

            AddOrUpdate(FrozenWindowStaffKey, columns, null);
        }
        
        private void SetRetirementsColumnSettings()
        {
            // Every column but Date is prefixed with Person., and one reaches two levels deep into
            // Person.Contract.Club. The trailing comma still leaves five entries.
            var columns = new List<string>
            {
                "Person.DisplayedName",
                "Person.Age",
                "Person.Nation",
                "Person.Contract.Club",
                "Date",
            };

            AddOrUpdate(RetirementsKey, columns, null);
        }
        
        private void SetFutureTransfersColumnSettings()
        {
            var columns = new List<string>
            {
                "DisplayedName",
                "SellerTeam",
                "BuyerTeam",
                "Value",
                "TransferDate",
                "TransferType"
            };

            AddOrUpdate(FutureTransfersKey, columns, null);
        }
        
        private void SetClubTransferProposalsColumnSettings()
        {
            // Stored under ClubTransferProposals, the constant without a Key suffix.
            var columns = new List<string>
            {
                "Type",
                "Player",
                "SellerClub",
                "BuyerClub",
                "Value"
            };

            AddOrUpdate(ClubTransferProposals, columns, null);
        }
        
        /// <summary>
        /// This setter is reached through the unconditional call at the end of
        /// SetDefaultValuesIfEmptyOrInvalid. Each run therefore overwrites the clauses entry with
        /// these three columns and a null sort, and any layout saved for ClubPlayersClauses is
        /// lost.
        /// </summary>
        private void SetClubPlayerClausesColumnsSettings()
        {
            var columns = new List<string>
            {
                "PlayerName",
                "Type",
                "Club"
            };

            AddOrUpdate(ClubPlayersClauses, columns, null);
        }
    }
}

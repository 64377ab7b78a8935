using Norvatec.Mvvm.ViewModels.Clubs;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Norvatec.Framework.GameObjects;
using Norvatec.Framework.IO;
using Norvatec.Framework.Scouting;
using Newtonsoft.Json;

internal partial class FormationCatalog
{
    /// <summary>
    /// Per-player rating lists; SelectFormationPlayers looks up a player's rating for a slot by
    /// matching ActualBestPos to the slot's position.
    /// </summary>
    public Dictionary<Address, List<PlayerPositionalRating>> RatingsByAddress;
    /// <summary>
    /// Static and shared by every instance, so it is loaded once per process and any change is seen
    /// by all catalogs.
    /// </summary>
    public static List<Formation> Formations;
    public List<KeyValuePair<string, double>> NamedScores;

    public FormationCatalog()
    {
        NamedScores = new List<KeyValuePair<string, double>>();
        // Only the first construction loads formations; later instances reuse the shared list.
        if (Formations == null)
        {
            InitTatics();
        }
    }

    public FormationCatalog(List<Player> player)
    {
        NamedScores = new List<KeyValuePair<string, double>>();
        if (Formations == null)
        {
            InitTatics();
        }
        initTeamPosRatings(player);
    }

    /// <summary>
    /// Replaces the shared list with six 11-slot formations, slot 0 always GK, then writes them to
    /// disk.
    /// </summary>
    private void BuildFormations()
    {
        Formation t;
        Formations = new List<Formation>();
        t = new Formation();
        t.TaticName = "4-4-2 Standard";
        t.FormationPositions[0] = EnumPlayerPositions.GK;
        t.FormationPositions[1] = EnumPlayerPositions.DL;
        t.FormationPositions[2] = EnumPlayerPositions.DR;
        t.FormationPositions[3] = EnumPlayerPositions.DC;
        t.FormationPositions[4] = EnumPlayerPositions.DC;
        t.FormationPositions[5] = EnumPlayerPositions.MC;
        t.FormationPositions[6] = EnumPlayerPositions.MC;
        t.FormationPositions[7] = EnumPlayerPositions.ML;
        t.FormationPositions[8] = EnumPlayerPositions.MR;
        t.FormationPositions[9] = EnumPlayerPositions.FS;
        t.FormationPositions[10] = EnumPlayerPositions.FS;
        Formations.Add(t);
        t = new Formation();
        t.TaticName = "3-4-1-2";
        t.FormationPositions[0] = EnumPlayerPositions.GK;
        t.FormationPositions[1] = EnumPlayerPositions.DC;
        t.FormationPositions[2] = EnumPlayerPositions.DC;
        t.FormationPositions[3] = EnumPlayerPositions.DC;
        t.FormationPositions[4] = EnumPlayerPositions.MC;
        t.FormationPositions[5] = EnumPlayerPositions.MC;
        t.FormationPositions[6] = EnumPlayerPositions.ML;
        t.FormationPositions[7] = EnumPlayerPositions.MR;
        t.FormationPositions[8] = EnumPlayerPositions.AMC;
        t.FormationPositions[9] = EnumPlayerPositions.FS;
        t.FormationPositions[10] = EnumPlayerPositions.FS;
        Formations.Add(t);
        t = new Formation();
        t.TaticName = "3-4-1-2";
        t.FormationPositions[0] = EnumPlayerPositions.GK;
        t.FormationPositions[1] = EnumPlayerPositions.DC;
        t.FormationPositions[2] = EnumPlayerPositions.DC;
        t.FormationPositions[3] = EnumPlayerPositions.DC;
        t.FormationPositions[4] = EnumPlayerPositions.MC;
        t.FormationPositions[5] = EnumPlayerPositions.MC;
        t.FormationPositions[6] = EnumPlayerPositions.ML;
        t.FormationPositions[7] = EnumPlayerPositions.MR;
        t.FormationPositions[8] = EnumPlayerPositions.AMC;
        t.FormationPositions[9] = EnumPlayerPositions.AMC;
        t.FormationPositions[10] = EnumPlayerPositions.FS;
        Formations.Add(t);
        t = new Formation();
        t.TaticName = "3-4-3";
        t.FormationPositions[0] = EnumPlayerPositions.GK;
        t.FormationPositions[1] = EnumPlayerPositions.DC;
        t.FormationPositions[2] = EnumPlayerPositions.DC;
        t.FormationPositions[3] = EnumPlayerPositions.DC;
        t.FormationPositions[4] = EnumPlayerPositions.MC;
        t.FormationPositions[5] = EnumPlayerPositions.MC;
        t.FormationPositions[6] = EnumPlayerPositions.ML;
        t.FormationPositions[7] = EnumPlayerPositions.MR;
        t.FormationPositions[8] = EnumPlayerPositions.FS;
        t.FormationPositions[9] = EnumPlayerPositions.FS;
        t.FormationPositions[10] = EnumPlayerPositions.FS;
        Formations.Add(t);
        t = new Formation();
        t.TaticName = "3-5-2 Defensive";
        t.FormationPositions[0] = EnumPlayerPositions.GK;
        t.FormationPositions[1] = EnumPlayerPositions.DC;
        t.FormationPositions[2] = EnumPlayerPositions.DC;
        t.FormationPositions[3] = EnumPlayerPositions.DC;
        t.FormationPositions[4] = EnumPlayerPositions.WBR;
        t.FormationPositions[5] = EnumPlayerPositions.WBL;
        t.FormationPositions[6] = EnumPlayerPositions.MC;
        t.FormationPositions[7] = EnumPlayerPositions.MC;
        t.FormationPositions[8] = EnumPlayerPositions.MC;
        t.FormationPositions[9] = EnumPlayerPositions.FS;
        t.FormationPositions[10] = EnumPlayerPositions.FS;
        Formations.Add(t);
        t = new Formation();
        t.TaticName = "3-5-2 Standard";
        t.FormationPositions[0] = EnumPlayerPositions.GK;
        t.FormationPositions[1] = EnumPlayerPositions.DC;
        t.FormationPositions[2] = EnumPlayerPositions.DC;
        t.FormationPositions[3] = EnumPlayerPositions.DC;
        t.FormationPositions[4] = EnumPlayerPositions.ML;
        t.FormationPositions[5] = EnumPlayerPositions.MC;
        t.FormationPositions[6] = EnumPlayerPositions.MC;
        t.FormationPositions[7] = EnumPlayerPositions.MC;
        t.FormationPositions[8] = EnumPlayerPositions.MR;
        t.FormationPositions[9] = EnumPlayerPositions.FS;
        t.FormationPositions[10] = EnumPlayerPositions.FS;
        Formations.Add(t);
        SaveFormations();
    }

    private void InitTatics()
    {
        // Set to an empty list before loading, so even if nothing loads the list stays non-null
        // and later constructors do not reload.
        Formations = new List<Formation>();
        LoadFormations();
    }

    private static void SaveFormations()
    {
        try
        {
            // Each formation goes to its own "<TaticName>.xml" file in this folder.
            var projectFilePath = Path.Combine(AppPaths.SettingsFolder, "Tactics");
            var serializer = new XmlSerializer(typeof(Formation));
            foreach (Formation f in Formations) {
                using (TextWriter writer = new StreamWriter(projectFilePath + "/" + f.TaticName + ".xml"))
                {
                    serializer.Serialize(writer, f);
                    writer.Close();
                }
            }
        } catch ( Exception ) { }
    }

    /// <summary>
    /// Fills each slot in currentIndex in order with the best-rated fitting player. Later slots can
    /// pull a player away from an earlier one, so slot order affects the result.
    /// </summary>
    private void SelectFormationPlayers(
        ref List<KeyValuePair<Address,short>> lineup,
        ref List<short> selectedIndex,
        List<short> currentIndex,
        Formation t,
        short gameCondition,
        IGameEntity preset
    )
    {

        foreach(short index in currentIndex)
        {
            // Address 0 means no pick. A slot with no eligible player is left out of lineup and
            // selectedIndex.
            Address selectedPlayer = (Address)0;
            double bestRating = -1.0;

            foreach (var playerPositionalRatings in RatingsByAddress)
            {
                // This player's existing lineup entries, if he is already placed.
                List<KeyValuePair<Address, short>> equalRatingPlayer = lineup.FindAll(a => a.Key == playerPositionalRatings.Key);

                // Players below the gameCondition threshold are skipped entirely, including for
                // moves.
                if (new Player(playerPositionalRatings.Key, preset).GameCondition < gameCondition)
                {
                    continue;
                }

                if (equalRatingPlayer.Count == 0)
                {
                    PlayerPositionalRating ppr = playerPositionalRatings.Value.Find(r => r.ActualBestPos == t.GetPosition(index));
                    // ">=" lets a later player in dictionary order win a tie.
                    if (ppr != null && ppr.ActualRating >= bestRating)
                    {
                        bestRating = ppr.ActualRating;
                        selectedPlayer = playerPositionalRatings.Key;
                    }
                }
                else if (!equalRatingPlayer.Exists(a => t.GetPosition(a.Value) == t.GetPosition(index)))
                {
                    PlayerPositionalRating ppr = playerPositionalRatings.Value.Find(r => r.ActualBestPos == t.GetPosition(index));
                    PlayerPositionalRating best = null;
                    if (ppr != null && ppr.ActualRating >= bestRating)
                    {
                        foreach (KeyValuePair<Address, short> entry in equalRatingPlayer)
                        {
                            PlayerPositionalRating eppr = playerPositionalRatings.Value.Find(r => r.ActualBestPos == t.GetPosition(entry.Value));
                            // One existing slot rated at or below the new one is enough to allow
                            // the move.
                            if (eppr.ActualRating <= ppr.ActualRating)
                            {
                                best = ppr;
                            }
                        }
                        if (best != null)
                        {
                            // Example: A sits in slot 5 (MC, 14) and slot 7 is ML where he rates
                            // 15. (A,5) is removed, 5 is dropped from selectedIndex so it reads as
                            // open, and A becomes the pick for slot 7.
                            List<KeyValuePair<Address, short>> oldEntries = lineup.FindAll(a => a.Key == playerPositionalRatings.Key);
                            foreach (KeyValuePair<Address, short> oldEntry in oldEntries)
                            {
                                selectedIndex.Remove(oldEntry.Value);
                            }
                            lineup.RemoveAll(a => a.Key == playerPositionalRatings.Key);
                            bestRating = best.ActualRating;
                            selectedPlayer = playerPositionalRatings.Key;
                        }
                    }
                }
            }
            if (selectedPlayer > (Address)0)
            {
                lineup.Add(new KeyValuePair<Address, short>(selectedPlayer, index));
                selectedIndex.Add(index);
            }
        }
    }
}

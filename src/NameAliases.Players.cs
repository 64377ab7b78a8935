// The relation kinds that the older relation view names, each built once from its newer copy.
global using DislikesClubRelation = Norvatec.Framework.GameObjects.Relations.Persons.DislikesClubRelation;
global using GamesPlayedRelation = Norvatec.Framework.GameObjects.Relations.Persons.GamesPlayedRelation;
global using LikesClubRelation = Norvatec.Framework.GameObjects.Relations.Persons.LikesClubRelation;
global using PlayedUEFAGameRelation = Norvatec.Framework.GameObjects.Relations.Persons.PlayedUEFAGameRelation;
global using DevelopedAtCountryRelation = Norvatec.Framework.GameObjects.Relations.Persons.DevelopedAtCountryRelation;
global using RivalNationRelation = Norvatec.Framework.GameObjects.Relations.Countries.RivalNationRelation;

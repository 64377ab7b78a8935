// The full finances record of a club, which the newer finances screens name by their base.
global using FinancesBase = Norvatec.Framework.GameObjects.Finances;

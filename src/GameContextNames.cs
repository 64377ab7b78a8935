// Names that the newer game objects use for the one game context (src/GameContext.cs).
global using IGameContext = GameContext;
global using FmGameContext = GameContext;
global using PrivadorContext = GameContext;
global using IOtpSegaGameContext = GameContext;
global using uw = GameContext;
// The relation interfaces under the other names that the relation classes use.
global using IHasObjectAddress = Norvatec.Framework.GameObjects.Relations.IObjectAddress;
global using IRelationWithObjectAddress = Norvatec.Framework.GameObjects.Relations.IObjectAddress;
global using IHasLevel = Norvatec.Framework.GameObjects.Relations.ILevel;
global using IRelationWithLevel = Norvatec.Framework.GameObjects.Relations.ILevel;
global using IRelationWithReason = Norvatec.Framework.GameObjects.Relations.IReason;
global using IRelationWithNumberOf = Norvatec.Framework.GameObjects.Relations.IHasNumberOf;
global using INumberOfLeftWork = Norvatec.Framework.GameObjects.Relations.IHasNumberOf;
global using IHasUntilDate = Norvatec.Framework.GameObjects.Relations.IUntilDate;
global using IPermanent = Norvatec.Framework.GameObjects.IRelationPermanentHolder;

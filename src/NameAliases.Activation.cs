// The one result of an activation, which the activation wizard also names as its base.
global using ActivationResultBase = Norvatec.Licensing.Models.ActivationResult;

/*
 * Base exception for game errors, optionally tied to the Stage2 it arose in; Owner stays default
 * when no stage is given.
 */
using System;
internal class GameException : Exception
{
  private Stage2 stage;

  internal Stage2 Owner
  {
    get => this.stage;
    set => this.stage = value;
  }

  internal GameException(string message)
    : base(message)
  {
    this.Owner = default(Stage2);
  }

  internal GameException(string message, Stage2 stage)
    : base(message)
  {
    this.Owner = stage;
  }
}

/// <summary>
/// A GameException that carries a numeric error code and has no owning Stage2.
/// </summary>
internal class ErrorCodeException : GameException
{
  private readonly int errorCode;

  public ErrorCodeException(string message, int errorCode)
    : base(message)
  {
    this.Owner = default(Stage2);
    this.errorCode = errorCode;
  }

  public int ErrorCode => this.errorCode;
}

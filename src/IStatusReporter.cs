/// <summary>
/// A helper that reports on the loaded game to the user's files (a dump of its records).
/// </summary>
internal interface IStatusReporter
{
}

/// <summary>
/// The format generation of an archive: the standard and extended forms and the forms of the
/// 2011, 2012 and 2020 games.
/// </summary>
internal enum ScanMode
{
	Standard,
	Extended,
	Fm2011,
	Fm2012,
	Fm2020,
}

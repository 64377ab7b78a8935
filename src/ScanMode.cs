/// <summary>
/// The kind of an archive file header, told by its header size (see FileHeader.GetKind):
/// Standard and Extended for shortlist files, Fm2011, Fm2012 and Fm2020 for data packages.
/// </summary>
internal enum ScanMode
{
    Standard,
    Extended,
    Fm2011,
    Fm2012,
    Fm2020
}

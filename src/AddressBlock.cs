/// <summary>
/// What lies at a SizedValue&lt;AddressBlock&gt;: a block of addresses, such as a pointer list.
/// </summary>
internal readonly struct AddressBlock
{
}

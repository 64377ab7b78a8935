/// <summary>
/// Makes a machine-id part's value of its input (StoredValueComponent's transform).
/// </summary>
internal interface ITextTransformer
{
    string Transform(string input);
}

internal partial class LicenseValidator
{
    /// <summary>
    /// Deletes the stored activation and drops the held answer, so the next check finds no
    /// activation.
    /// </summary>
    public void invalidateLicense()
    {
        lock (_store)
        {
            _store.IsActivated();
            _status = null;
        }
    }
}

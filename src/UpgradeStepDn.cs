using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDn : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

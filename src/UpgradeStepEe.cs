using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepEe : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

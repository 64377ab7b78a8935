using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepEg : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

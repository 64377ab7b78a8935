using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDp : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

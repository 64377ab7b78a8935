using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDs : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDr : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

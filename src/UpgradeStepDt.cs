using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDt : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

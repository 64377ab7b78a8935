using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepEf : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDu : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

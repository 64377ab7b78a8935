using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDy : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

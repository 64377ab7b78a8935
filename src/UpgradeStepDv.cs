using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDv : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

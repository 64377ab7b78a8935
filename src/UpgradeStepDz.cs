using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDz : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

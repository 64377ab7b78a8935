using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDx : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

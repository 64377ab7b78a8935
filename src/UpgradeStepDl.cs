using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDl : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

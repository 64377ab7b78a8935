using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepDk : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }
}

using System;

// ReSharper disable once CheckNamespace
internal class UpgradeStepEc : RecordBase
{
    public override Boolean IsCurrentPlatform
    {
        get
        {
            return true;
        }
    }

    public override Boolean lup
    {
        get
        {
            return true;
        }
    }
}

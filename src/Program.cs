using Norvatec.Framework.IO;

internal class ProtocolState
{
    internal readonly byte[] SeedBuffer;
    internal readonly byte[] NonceBuffer;
    internal Address LocalAddress;
    internal Address RemoteAddress;

    internal ProtocolState()
    {
        SeedBuffer = new byte[8];
        NonceBuffer = new byte[8];
    }

    /// <summary>
    /// Expects an eight-byte record and reads indexes 0 to 7 without a length check, so shorter
    /// arrays throw. Equal bytes 0, 1 and 2 give Mismatch before any other check.
    /// </summary>
    internal static ComparisonResult ValidateFrame(bool rangeOnly, byte[] frame)
    {
        if (frame[0] == frame[1] && frame[0] == frame[2])
        {
            return ComparisonResult.Mismatch;
        }

        if (rangeOnly)
        {
            // In range-only mode, byte 3 must lie in 1..4 and the other bytes are not checked.
            if (frame[3] < 1 || frame[3] > 4)
            {
                return ComparisonResult.Failure;
            }

            return ComparisonResult.Match;
        }

        if (frame[4] != 1)
        {
            return ComparisonResult.Failure;
        }


        // A full check needs byte 4 equal to 1, bytes 5 to 7 zero, and byte 3 above 4.
        if (frame[5] != 0 || frame[6] != 0 || frame[7] != 0 || frame[3] <= 4)
        {
            return ComparisonResult.Failure;
        }


        return ComparisonResult.Match;
    }

    /// <summary>
    /// Reads indexes 0 to 3 of both arrays. Only the first record is tested for equal leading
    /// bytes.
    /// </summary>
    internal static ComparisonResult CompareFrames(byte[] first, byte[] second)
    {
        if (first[0] == first[1] && first[0] == first[2])
        {
            return ComparisonResult.Mismatch;
        }

        // Byte 3 must match in both records and lie in 1..3.
        if (first[3] == second[3] && second[3] >= 1 && second[3] < 4)
        {
            if (first[1] == second[1] && first[2] == second[2])
            {
                return ComparisonResult.Match;
            }

            var firstDelta = second[1] - first[1];
            var secondDelta = second[2] - first[2];

            if (firstDelta < 0)
            {
                firstDelta *= -1;
            }

            if (secondDelta < 0)
            {
                secondDelta *= -1;
            }

            // Bytes 1 and 2 may each differ by up to 4. For example, 10 against 14 matches, but 10
            // against 15 fails.
            if (firstDelta < 5 && secondDelta < 5)
            {
                return ComparisonResult.Match;
            }

            return ComparisonResult.Failure;
        }


        return ComparisonResult.Failure;
    }

    internal enum ComparisonResult
    {
        Match = 0,
        Mismatch = 1,
        Failure = 2
    }
}

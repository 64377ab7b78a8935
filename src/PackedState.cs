/// <summary>
/// Three 32-bit words used as scratch registers while encoding and decoding fields, with byte and
/// 16-bit views of each word's low end. Setting a view replaces only those low bits and keeps the
/// rest; reading one truncates the word.
/// </summary>
internal struct PackedState {
    private uint word0;
    private uint word1;
    private uint word2;
    internal uint Word0 {
        readonly get {
            return word0;
        }
        set {
            word0 = value;
        }
    }
    internal uint Word1 {
        readonly get {
            return word1;
        }
        set {
            word1 = value;
        }
    }
    internal uint Word2 {
        readonly get {
            return word2;
        }
        set {
            word2 = value;
        }
    }
    internal ushort Word2Low16 {
        get {
            return (ushort)Word2;
        }
        set {
            // Subtracting the current low 16 bits zeroes them without a borrow, so adding value
            // fills them: Word2 0x12345678 set to 0xABCD becomes 0x1234ABCD.
            Word2 -= Word2 & 65535u;
            Word2 += value;
        }
    }
    internal byte Word2Low8 {
        get {
            return (byte)Word2;
        }
        set {
            // Same rule for the low byte: 0x12345678 set to 0xCD becomes 0x123456CD.
            Word2 -= Word2 & 255u;
            Word2 += value;
        }
    }
    internal ushort Word1Low16 {
        get {
            return (ushort)Word1;
        }
        set {
            Word1 -= Word1 & 65535u;
            Word1 += value;
        }
    }
    internal byte Word1Low8 {
        get {
            return (byte)Word1;
        }
        set {
            Word1 -= Word1 & 255u;
            Word1 += value;
        }
    }
    internal ushort Word0Low16 {
        get {
            return (ushort)Word0;
        }
        set {
            Word0 -= Word0 & 65535u;
            Word0 += value;
        }
    }
    internal byte Word0Low8 {
        get {
            return (byte)Word0;
        }
        set {
            Word0 -= Word0 & 255u;
            Word0 += value;
        }
    }
}

/*
 * Declares antlr types as fieldless sized structs: four of 4 bytes, three of them with a nested
 * 8-byte Ref; only ao is public, which C# requires of any type in a public signature.
 */
using System.Runtime.InteropServices;

namespace antlr {
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    public struct ao { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct al {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Ref { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct sk {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Ref { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct re {
        [StructLayout(LayoutKind.Sequential, Size = 8)]
        internal struct Ref { }
    }
}

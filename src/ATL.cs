/*
 * Declares ATL types as fieldless structs whose Size fixes sizeof, so Module.@new can allocate
 * them and code can read them by offset; CStringT and CComSafeArray each hold one 4-byte pointer,
 * read as an int.
 */
using System.Runtime.InteropServices;

namespace ATL {
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CSimpleStringT { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CStringT { }
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    internal struct CComSafeArray { }
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    internal struct CComVariant { }
    [StructLayout(LayoutKind.Sequential, Size = 136)]
    internal struct ps { }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    internal struct pt { }
}

// Stand-in for the C runtime (msvcr80): operator new and delete (scalar and array), malloc,
// memcpy, strlen and _mbscmp. The module keeps pointers in 4 bytes, so every block comes from one
// arena mapped below 2 GiB; blocks are zeroed and never reused, the live ones are known, and a
// freed block is filled with 0xDD, so a read after free shows.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

internal partial class Module {
    const int ArenaSize = 0x10000000;
    static nint arenaNext, arenaEnd;
    static readonly Dictionary<nint, uint> liveBlocks = new Dictionary<nint, uint>();

    [DllImport("libc")]
    static extern nint mmap(nint address, nuint length, int protection, int flags, int fd, nint offset);

    public static unsafe void* @new(uint size) {
        lock (liveBlocks) {
            // PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_FIXED_NOREPLACE.
            for (nint address = 0x10000000; arenaNext == 0 && address < 0x70000000; address += ArenaSize) {
                if (mmap(address, ArenaSize, 3, 0x100022, -1, 0) == address) {
                    arenaNext = address;
                    arenaEnd = address + ArenaSize;
                }
            }
            nint block = arenaNext;
            if (block == 0 || block + (nint)size > arenaEnd) {
                throw new OutOfMemoryException();
            }
            arenaNext += ((nint)size + 16) & ~15;
            liveBlocks.Add(block, size);
            return (void*)block;
        }
    }

    public static unsafe partial void* malloc(uint size) {
        return @new(size);
    }

    public static unsafe void* fcv(uint size) {
        return @new(size);
    }

    public static unsafe partial void delete(void* pointer) {
        lock (liveBlocks) {
            if (pointer == null) {
                return;
            }
            if (!liveBlocks.Remove((nint)pointer, out uint size)) {
                throw new InvalidOperationException("The block is not live in the heap.");
            }
            new Span<byte>(pointer, (int)size).Fill(0xDD);
        }
    }

    public static unsafe void epy(void* pointer) {
        delete(pointer);
    }

    /// <summary>
    /// The host's view of the heap: whether a block was handed out and not yet freed.
    /// </summary>
    internal static unsafe bool IsLive(void* block) {
        lock (liveBlocks) {
            return liveBlocks.ContainsKey((nint)block);
        }
    }

    public static unsafe void* memcpy(void* destination, void* source, uint count) {
        Buffer.MemoryCopy(source, destination, count, count);
        return destination;
    }

    public static unsafe uint strlen(sbyte* text) {
        uint length = 0;
        while (text[length] != 0) {
            length++;
        }
        return length;
    }

    /// <summary>
    /// Compares byte by byte, as in a single-byte code page; a null pointer reads as "".
    /// </summary>
    public static unsafe int _mbscmp(int string1, int string2) {
        for (int i = 0; ; i++) {
            int left = string1 == 0 ? 0 : ((byte*)string1)[i];
            int right = string2 == 0 ? 0 : ((byte*)string2)[i];
            if (left != right || left == 0) {
                return left - right;
            }
        }
    }
}

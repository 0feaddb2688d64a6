internal partial class Module {
    public static unsafe partial void delete(void* pointer);

    public static unsafe partial void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* control);

    public static unsafe partial int lstrlenW(ushort* text);

    /// <summary>
    /// Returns 0 on failure, which InitConversion treats as an error. Because the length passed in
    /// counts the terminator, the output is null-terminated too.
    /// </summary>
    public static unsafe partial int WideCharToMultiByte(uint codePage, uint flags, ushort* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);

    public static unsafe partial void* malloc(uint size);

    /// <summary>
    /// Postfix form: it copies the iterator into result before advancing self, so the caller gets
    /// the old position. The int parameter only selects this overload and is ignored.
    /// </summary>
    public static unsafe std.e.iterator* PostIncrement(std.e.iterator* self, std.e.iterator* result, int unused) {
        *result = *self;
        Increment(self);
        return result;
    }

    public static unsafe partial void DDX_Check(CDataExchange* pDX, int nIDC, int* value);

    public static unsafe partial void DDX_Text(CDataExchange* pDX, int nIDC, ATL.CStringT* value);

    /// <summary>
    /// Converts a null-terminated UTF-16 string into a multibyte buffer whose address is kept in
    /// the converter's first pointer-sized field. A null input stores a null pointer and converts
    /// nothing.
    /// </summary>
    public static unsafe void InitConversion(ATL.ps* converter, ushort* psz, uint nCodePage) {
        if (psz == null) {
            *((sbyte**)converter) = null;
        } else {
            int size;
            // The terminator is counted so that it is converted too. For "abc", length is 4 and
            // size is 8, allowing two bytes per UTF-16 unit.
            int length = lstrlenW(psz) + 1;
            size = length * 2;
            // Only results over 128 bytes (more than 63 characters plus the terminator) get a heap
            // buffer. Otherwise the pointer already in the converter is the destination, so the
            // caller must set it first.
            if (size > 128) {
                *((sbyte**)converter) = (sbyte*)malloc((uint)size);
                if (*((sbyte**)converter) == null) {
                    dhf(-2147024882);
                }
            }
            if (WideCharToMultiByte(nCodePage, 0u, psz, length, *((sbyte**)converter), size,
                                    null, null) == 0) {
                emd();
            }
        }
    }

    /// <summary>
    /// Allocates nBytes and stores the address in the buffer's first pointer-sized field. A null
    /// allocation makes it call dhf with an error code before the store.
    /// </summary>
    public static unsafe void AllocateBuffer(ATL.pt* buffer, uint nBytes) {
        sbyte* memory = (sbyte*)malloc(nBytes);
        if (memory == null) {
            dhf(-2147024882);
        }
        *((sbyte**)buffer) = memory;
    }

    /// <summary>
    /// Binds five controls by ID to members spaced 80 bytes apart, from offset 124 to 444; these
    /// offsets must match the dialog's layout.
    /// </summary>
    public static unsafe void SelectClassesDlgDoDataExchange(CSelectClassesDlg* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 1006, (CWnd*)(((nint)dialog) + 124));
        DDX_Control(pDX, 1004, (CWnd*)(((nint)dialog) + 204));
        DDX_Control(pDX, 1029, (CWnd*)(((nint)dialog) + 284));
        DDX_Control(pDX, 1016, (CWnd*)(((nint)dialog) + 364));
        DDX_Control(pDX, 1011, (CWnd*)(((nint)dialog) + 444));
    }

    /// <summary>
    /// Compares only the first 32-bit field of each iterator; any other state they hold does not
    /// affect the result.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool NotEqual(std.e.const_iterator* self,
                                       std.e.const_iterator* _Right) {
        return *((int*)self) != *((int*)_Right);
    }

    public static unsafe std.ea.iterator* Increment(std.ea.iterator* self) {
        dti((std.ea.const_iterator*)self);
        std.ea.iterator* result = self;
        return result;
    }

    /// <summary>
    /// Takes nothing from other and returns self unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ac* ConstructAllocator(std.ac* self, std.ac* other) {
        return self;
    }

    public static unsafe std.e.iterator* Increment(std.e.iterator* self) {
        dgr((std.e.const_iterator*)self);
        std.e.iterator* result = self;
        return result;
    }

    /// <summary>
    /// Returns self without reading _Parg, so the object carries no state from the argument.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.tb* ConstructFromArgument(std.tb* self, std.w _Parg) {
        return self;
    }

    /// <summary>
    /// Runs the node's cleanup, then frees the node only if bit 0 of flags is set, and returns the
    /// address either way. With flags 1 the returned pointer no longer refers to live memory; with
    /// flags 0 the node stays allocated.
    /// </summary>
    public static unsafe void* DeleteNode(std.aa._Node* node, uint flags) {
        eor(node);
        if ((flags & 1) != 0u) {
            delete((void*)node);
        }
        std.aa._Node* result = node;
        return (void*)result;
    }

    /// <summary>
    /// Follows the same pattern as the overload above, with DestroyNode doing the cleanup.
    /// </summary>
    public static unsafe void* DeleteNode(std.z._Node* node, uint flags) {
        DestroyNode(node);
        if ((flags & 1) != 0u) {
            delete((void*)node);
        }
        std.z._Node* result = node;
        return (void*)result;
    }

    public static unsafe void* DeleteNode(std.eg._Node* node, uint flags) {
        eot(node);
        if ((flags & 1) != 0u) {
            delete((void*)node);
        }
        std.eg._Node* result = node;
        return (void*)result;
    }

    /// <summary>
    /// Releases the string member 12 bytes into the node and leaves the node's own memory to the
    /// caller.
    /// </summary>
    public static unsafe void DestroyNode(std.z._Node* node) {
        std.z._Node* value = (std.z._Node*)(((nint)node) + 12);
        dhg((ATL.CSimpleStringT*)value);
    }

    public static unsafe void Destroy(std.ah* value) {
        dhg((ATL.CSimpleStringT*)value);
    }

    /// <summary>
    /// Adds one to the 32-bit count 4 bytes into the object and returns the same pointer, so it can
    /// be used inline. The three overloads differ only in pointer type.
    /// </summary>
    public static unsafe antlr.al.Ref* AddReference(antlr.al.Ref* reference) {
        *((int*)(((nint)reference) + 4)) = *((int*)(((nint)reference) + 4)) + 1;
        antlr.al.Ref* result = reference;
        return result;
    }

    public static unsafe antlr.sk.Ref* AddReference(antlr.sk.Ref* reference) {
        *((int*)(((nint)reference) + 4)) = *((int*)(((nint)reference) + 4)) + 1;
        antlr.sk.Ref* result = reference;
        return result;
    }

    public static unsafe antlr.re.Ref* AddReference(antlr.re.Ref* reference) {
        *((int*)(((nint)reference) + 4)) = *((int*)(((nint)reference) + 4)) + 1;
        antlr.re.Ref* result = reference;
        return result;
    }

    public static unsafe byte* GetPointer(std.ag.const_iterator* self) {
        byte* pointer = *((byte**)self);
        return pointer;
    }

    /// <summary>
    /// Stores _Ptr in the iterator's first field, which GetPointer, Increment and NotEqual for this
    /// type read, and returns self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.af.const_iterator* ConstructIterator(std.af.const_iterator* self,
                                                                  uint* _Ptr) {
        *((uint**)self) = _Ptr;
        return self;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ag.const_iterator* ConstructIterator(std.ag.const_iterator* self,
                                                                  byte* _Ptr) {
        *((byte**)self) = _Ptr;
        return self;
    }

    public static unsafe uint* GetPointer(std.af.const_iterator* self) {
        uint* pointer = *((uint**)self);
        return pointer;
    }

    /// <summary>
    /// Pointer arithmetic on uint* moves the address by 4 bytes, one element.
    /// </summary>
    public static unsafe std.af.const_iterator* Increment(std.af.const_iterator* self) {
        *((uint**)self) = (*((uint**)self)) + 1;
        std.af.const_iterator* result = self;
        return result;
    }

    /// <summary>
    /// Compares the stored addresses, so two iterators are unequal unless they point at the same
    /// element.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool NotEqual(std.af.const_iterator* self,
                                       std.af.const_iterator* _Right) {
        return *((uint**)self) != *((uint**)_Right);
    }

    public static unsafe std.ag.const_iterator* Increment(std.ag.const_iterator* self) {
        *((byte**)self) = (*((byte**)self)) + 1;
        std.ag.const_iterator* result = self;
        return result;
    }

    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool NotEqual(std.ag.const_iterator* self,
                                       std.ag.const_iterator* _Right) {
        return *((byte**)self) != *((byte**)_Right);
    }

    /// <summary>
    /// Binds eleven controls spaced 80 bytes apart, from offset 112 to 912, then exchanges two
    /// strings and two check states. IDs 1038, 1039, 1068 and 1069 are bound both as controls and
    /// as values.
    /// </summary>
    public static unsafe void SubstitutesDlgDoDataExchange(CSubstitutesDlg* dialog, CDataExchange* pDX) {
        DDX_Control(pDX, 1069, (CWnd*)(((nint)dialog) + 112));
        DDX_Control(pDX, 1068, (CWnd*)(((nint)dialog) + 192));
        DDX_Control(pDX, 1037, (CWnd*)(((nint)dialog) + 272));
        DDX_Control(pDX, 1043, (CWnd*)(((nint)dialog) + 352));
        DDX_Control(pDX, 1041, (CWnd*)(((nint)dialog) + 432));
        DDX_Control(pDX, 1040, (CWnd*)(((nint)dialog) + 512));
        DDX_Control(pDX, 1038, (CWnd*)(((nint)dialog) + 592));
        DDX_Control(pDX, 1039, (CWnd*)(((nint)dialog) + 672));
        DDX_Control(pDX, 1044, (CWnd*)(((nint)dialog) + 752));
        DDX_Control(pDX, 1004, (CWnd*)(((nint)dialog) + 832));
        DDX_Control(pDX, 1011, (CWnd*)(((nint)dialog) + 912));
        // The string members sit 4 bytes apart at 992 and 996, and the check ints follow at 1000
        // and 1004.
        DDX_Text(pDX, 1038, (ATL.CStringT*)(((nint)dialog) + 992));
        DDX_Text(pDX, 1039, (ATL.CStringT*)(((nint)dialog) + 996));
        DDX_Check(pDX, 1068, (int*)(((nint)dialog) + 1000));
        DDX_Check(pDX, 1069, (int*)(((nint)dialog) + 1004));
    }

    /// <summary>
    /// Keeps the caller's pointers, not copies of their data, at offsets 1012 to 1020. The
    /// pointed-to objects must therefore stay alive while the dialog may read them.
    /// </summary>
    public static unsafe void SubstitutesDlgSetOptions(CSubstitutesDlg* dialog,
                                                       std.dq* opNamesToSubstitute,
                                                       bool* bpUseFldPrefix,
                                                       bool* bpUseMthPrefix) {
        *((std.dq**)(((nint)dialog) + 1012)) = opNamesToSubstitute;
        *((bool**)(((nint)dialog) + 1016)) = bpUseFldPrefix;
        *((bool**)(((nint)dialog) + 1020)) = bpUseMthPrefix;
    }

}

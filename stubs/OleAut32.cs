// Stand-in for oleaut32 and ole32: BSTRs, VARIANTs, one-dimensional SAFEARRAYs of VARIANTs and
// CoUninitialize. A BSTR is a 4-byte byte length, the chars and two zero bytes, from the heap.
internal partial class Module {
    internal static int coUninitializeCalls;

    public static unsafe ushort* SysAllocStringByteLen(sbyte* source, uint length) {
        byte* block = (byte*)@new(length + 6u);
        *(uint*)block = length;
        if (source != null) {
            memcpy(block + 4, source, length);
        }
        return (ushort*)(block + 4);
    }

    public static unsafe ushort* SysAllocString(ushort* text) {
        if (text == null) {
            return null;
        }
        return SysAllocStringByteLen((sbyte*)text, (uint)lstrlenW(text) * 2u);
    }

    public static unsafe uint SysStringByteLen(ushort* bstr) {
        return bstr == null ? 0u : *(uint*)((nint)bstr - 4);
    }

    public static unsafe void SysFreeString(ushort* bstr) {
        if (bstr != null) {
            delete((void*)((nint)bstr - 4));
        }
    }

    public static unsafe void VariantInit(tagVARIANT* variant) {
        *(short*)variant = 0;
    }

    public static unsafe int VariantClear(tagVARIANT* variant) {
        // Unlike oleaut32, this frees only a VT_BSTR payload; it does not release interfaces or
        // destroy arrays.
        if (*(short*)variant == 8) {
            SysFreeString((ushort*)*(int*)((nint)variant + 8));
        }
        *(short*)variant = 0;
        return 0;
    }

    public static unsafe int VariantCopy(tagVARIANT* destination, tagVARIANT* source) {
        short vt = *(short*)source;
        // This rejects VT_ARRAY and VT_BYREF types as bad, though oleaut32 copies them, and it
        // gives copied interfaces no AddRef.
        if (vt < 0 || vt > 23 || vt == 15) {
            // DISP_E_BADVARTYPE
            return -2147352568;
        }
        VariantClear(destination);
        memcpy(destination, source, 16u);
        if (vt == 8) {
            ushort* bstr = (ushort*)*(int*)((nint)source + 8);
            *(int*)((nint)destination + 8) = bstr == null ? 0 : (int)SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
        }
        return 0;
    }

    public static unsafe int SafeArrayCopy(tagSAFEARRAY* source, int* destination) {
        tagSAFEARRAY* copy = (tagSAFEARRAY*)@new(24u);
        memcpy(copy, source, 24u);
        int count = *(int*)((nint)source + 16);
        int data = (int)@new((uint)count * 16u);
        *(int*)((nint)copy + 12) = data;
        for (int i = 0; i < count; i++) {
            VariantCopy((tagVARIANT*)(data + i * 16), (tagVARIANT*)(*(int*)((nint)source + 12) + i * 16));
        }
        *destination = (int)copy;
        return 0;
    }

    public static unsafe int SafeArrayDestroy(tagSAFEARRAY* array) {
        int data = *(int*)((nint)array + 12);
        for (int i = 0; i < *(int*)((nint)array + 16); i++) {
            VariantClear((tagVARIANT*)(data + i * 16));
        }
        delete((void*)data);
        delete(array);
        return 0;
    }

    public static void CoUninitialize() {
        coUninitializeCalls++;
    }
}

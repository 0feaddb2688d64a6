using System;
using Xunit;

// The stand-ins are process-wide, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public unsafe class ComWrapperTests {
    /// <summary>
    /// SysAllocString copies the pinned text into a heap block, so the pointer stays valid after
    /// fixed ends.
    /// </summary>
    static ushort* Bstr(string text) {
        fixed (char* chars = text) {
            return Module.SysAllocString((ushort*)chars);
        }
    }

    [Fact]
    public void VariantFromLongKeepsTheTypeAndRejectsOthers() {
        _variant_t* variant = (_variant_t*)Module.@new(16u);
        // With VT_BOOL (11), any nonzero long is expected to become VARIANT_TRUE, -1 in the short
        // at offset 8, and 0 to become VARIANT_FALSE.
        Module.dqx(variant, 5, 11);
        Assert.Equal((11, -1), (*(short*)variant, *(short*)((nint)variant + 8)));
        Module.dqx(variant, 0, 11);
        Assert.Equal(0, *(short*)((nint)variant + 8));
        foreach (ushort vt in new ushort[] { 3, 10 }) {
            Module.dqx(variant, 42, vt);
            Assert.Equal((vt, 42), (*(ushort*)variant, *(int*)((nint)variant + 8)));
        }
        // Building a VT_BSTR (8) from a long is expected to fail with E_INVALIDARG.
        Assert.Equal(unchecked((int)0x80070057), Assert.ThrowsAny<Exception>(() => Module.dqx(variant, 5, 8)).HResult);
    }

    [Fact]
    public void VariantFromVariantCopiesOrAttachesAndRejectsBadTypes() {
        tagVARIANT* source = (tagVARIANT*)Module.@new(16u);
        *(short*)source = 8;
        int bstr = (int)Bstr("abc");
        *(int*)((nint)source + 8) = bstr;
        _variant_t* copy = (_variant_t*)Module.@new(16u);
        // true asks for a copy: a new BSTR with the same text, while source keeps its type and
        // pointer.
        Module.dqx(copy, source, true);
        int copied = *(int*)((nint)copy + 8);
        Assert.NotEqual(bstr, copied);
        Assert.Equal((8, "abc", 8, bstr), (*(short*)copy, new string((char*)copied), *(short*)source, *(int*)((nint)source + 8)));

        _variant_t* attached = (_variant_t*)Module.@new(16u);
        // false attaches: the BSTR pointer moves over and source is left VT_EMPTY (0).
        Module.dqx(attached, source, false);
        Assert.Equal((8, bstr, 0), (*(short*)attached, *(int*)((nint)attached + 8), *(short*)source));

        *(short*)source = 15;
        Assert.Equal(unchecked((int)0x80020008), Assert.ThrowsAny<Exception>(() => Module.dqx(copy, source, true)).HResult);
    }

    [Fact]
    public void BstrAssignmentReleasesTheOldDataAndCopiesByByteLength() {
        _bstr_t* alone = (_bstr_t*)Module.@new(4u);
        Module.doj(alone, Bstr("abc"));
        // The holder points to a Data_t whose offset 0 holds the wide string and whose offset 8
        // holds a reference count of 1.
        int data = *(int*)alone;
        Assert.Equal((1, "abc"), (*(int*)(data + 8), new string((char*)*(int*)data)));
        Module.dwt(alone, Bstr("xyz"));
        Assert.Equal((false, "xyz"), (Module.IsLive((void*)data), new string((char*)**(int**)alone)));
        Module.dwt(alone, (ushort*)**(int**)alone);
        Assert.Equal("xyz", new string((char*)**(int**)alone));

        _bstr_t* shared = (_bstr_t*)Module.@new(4u);
        Module.doj(shared, Bstr("abc"));
        int sharedData = *(int*)shared;
        *(int*)(sharedData + 8) = 2;
        // A count of 2 marks the data as shared, so assignment only lowers it to 1 and the old
        // block stays live.
        Module.dwt(shared, Bstr("xyz"));
        Assert.Equal((true, 1, "xyz"), (Module.IsLive((void*)sharedData), *(int*)(sharedData + 8), new string((char*)**(int**)shared)));

        ushort* embedded;
        fixed (char* chars = "a\0bc") {
            // Eight bytes take all four chars of a\0bc, so the copy keeps the chars after the
            // embedded zero, where lstrlenW would stop.
            embedded = Module.SysAllocStringByteLen((sbyte*)chars, 8u);
        }
        _bstr_t.Data_t* holder = (_bstr_t.Data_t*)Module.@new(12u);
        Module.dwu(holder, embedded, true);
        ushort* copy = (ushort*)*(int*)holder;
        Assert.NotEqual((nint)embedded, (nint)copy);
        Assert.Equal((8u, 'c'), (Module.SysStringByteLen(copy), (char)copy[3]));
        Module.dwu(holder, embedded, false);
        Assert.Equal((int)embedded, *(int*)holder);
    }

    [Fact]
    public void SmartPointersRejectNonNullArgumentsAndEmptyDereference() {
        int* held = (int*)Module.@new(12u);
        // The 7s show that construction writes a null pointer rather than keeping what was in
        // memory.
        held[0] = held[1] = held[2] = 7;
        IVCCollectionPtr* collection = Module.edd((IVCCollectionPtr*)held);
        ProjectPtr* project = Module.edg((ProjectPtr*)(held + 1), 0);
        ProjectItemsPtr* items = Module.edp((ProjectItemsPtr*)(held + 2));
        _DTEPtr* dte = (_DTEPtr*)Module.@new(4u);
        Assert.Equal(0, *(int*)collection + *(int*)project + *(int*)items);
        Assert.Equal((true, false, false), (Module.edk(project, 0), Module.edl(project, 0), Module.edo(dte, 0)));
        foreach (Action call in new Action[] {
            () => Module.edf(collection), () => Module.edj(project), () => Module.edn(dte), () => Module.edr(items),
            () => Module.edg(project, 1), () => Module.edk(project, 1), () => Module.edl(project, 1),
            () => Module.edo(dte, 1), () => Module.edp(items, 1) }) {
            // E_POINTER is expected both from dereferencing a null holder and from passing a
            // nonzero pointer to these calls.
            Assert.Equal(unchecked((int)0x80004003), Assert.ThrowsAny<Exception>(call).HResult);
        }
    }

    [Fact]
    public void SmartPointerFromVariantTakesOnlyDispatch() {
        _variant_t* variant = (_variant_t*)Module.@new(16u);
        int unknown = (int)Module.@new(4u);
        *(short*)variant = 9;
        *(int*)((nint)variant + 8) = unknown;
        ProjectPtr* project = (ProjectPtr*)Module.@new(4u);
        Module.edh(project, variant);
        Assert.Equal(unknown, (int)Module.edj(project));
        *(int*)((nint)variant + 8) = 0;
        Module.edh(project, variant);
        Assert.True(Module.edk(project, 0));
        *(short*)variant = 3;
        Assert.Equal(unchecked((int)0x80020005), Assert.ThrowsAny<Exception>(() => Module.edh(project, variant)).HResult);
    }

    [Fact]
    public void SafeArrayCopyGivesElementsByLowerBoundAndFreesOnlyTheCopy() {
        int* source = (int*)Module.@new(24u);
        int elements = (int)Module.@new(48u);
        int two = (int)Bstr("two");
        *(short*)(elements + 16) = 8;
        *(int*)(elements + 24) = two;
        // The block is laid out as a 32-bit SAFEARRAY: one dimension with fFeatures 0, 16-byte
        // elements, data at offset 12, and three elements from lower bound 1.
        source[0] = 1;
        source[1] = 16;
        source[3] = elements;
        source[4] = 3;
        source[5] = 1;
        ATL.CComSafeArray* array = (ATL.CComSafeArray*)Module.@new(4u);
        Module.ecw(array, (tagSAFEARRAY*)source);
        int copy = *(int*)array;
        // Index 2 with lower bound 1 is the element at (2 - 1) * 16 = 16 bytes, the VT_BSTR set
        // above.
        int element = (int)Module.ecy(array, 2);
        int copiedTwo = *(int*)(element + 8);
        Assert.NotEqual(two, copiedTwo);
        Assert.Equal((8, "two"), (*(short*)element, new string((char*)copiedTwo)));
        Module.ecx(array);
        // A BSTR's block starts at its length prefix, 4 bytes before the chars; only the copy and
        // its BSTR are freed, and the source keeps both.
        Assert.Equal((false, false, true, 8), (Module.IsLive((void*)copy), Module.IsLive((void*)(copiedTwo - 4)), Module.IsLive((void*)(two - 4)), (int)*(short*)(elements + 16)));
        Assert.Equal(unchecked((int)0x80070057), Assert.ThrowsAny<Exception>(() => Module.ecw(array, null)).HResult);
    }
}

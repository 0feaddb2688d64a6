/*
 * Tests string, text-conversion, reference-count and proxy helpers against hand-built memory and
 * check the results byte by byte or with Module.IsLive. The CString helper builds a 4-byte
 * CStringT through Module.ecr from the Latin-1 bytes of the text plus a terminator. For null it
 * passes a null pointer, which must give an empty string.
 */
using System;
using OOJNI_NET_AddIn;
using Xunit;

public unsafe class StringTests {
    static ATL.CStringT* CString(string text) {
        fixed (byte* bytes = text == null ? null : System.Text.Encoding.Latin1.GetBytes(text + "\0")) {
            return Module.ecr((ATL.CStringT*)Module.@new(4u), (sbyte*)bytes);
        }
    }

    [Fact]
    public void CStringHoldsItsCharsAndComparesThem() {
        ATL.CStringT* abc = CString("abc");
        int chars = *(int*)abc;
        Assert.Equal("abc", new string((sbyte*)chars));
        // The string's length is kept 12 bytes before its characters; a null source must give
        // length 0 and a terminator as the first character.
        Assert.Equal(3, *(int*)(chars - 12));
        int empty = *(int*)CString(null);
        Assert.Equal(0, *(int*)(empty - 12));
        Assert.Equal(0, *(sbyte*)empty);
        // ect must report equal contents and ecu unequal ones, each against a separate copy.
        Assert.True(Module.ect(abc, CString("abc")));
        Assert.False(Module.ecu(abc, CString("abc")));
        Assert.False(Module.ect(abc, CString("abd")));
        Assert.True(Module.ecu(abc, CString("abd")));
    }

    [Fact]
    public void InitConversionUsesItsBufferUntilTooLongAndRaisesWhenTooSmall() {
        ATL.ps* converter = (ATL.ps*)Module.@new(136u);
        // The converter's first pointer starts at its own buffer at +8; short input must stay in
        // that buffer, and "héllo" with code page 0 must become one byte per character plus a
        // terminator.
        nint own = (nint)converter + 8;
        *(nint*)converter = own;
        fixed (char* text = "h\u00e9llo") {
            Module.InitConversion(converter, (ushort*)text, 0u);
        }
        Assert.Equal(own, *(nint*)converter);
        Assert.Equal(new byte[] { 0x68, 0xE9, 0x6C, 0x6C, 0x6F, 0 }, new ReadOnlySpan<byte>((void*)own, 6).ToArray());
        fixed (char* text = new string('a', 70)) {
            Module.InitConversion(converter, (ushort*)text, 0u);
        }
        // Seventy characters must move the pointer to a separate live heap block.
        Assert.NotEqual(own, *(nint*)converter);
        Assert.True(Module.IsLive((void*)*(nint*)converter));
        Module.InitConversion(converter, null, 0u);
        // Null input must set the pointer to 0.
        Assert.Equal(0, *(nint*)converter);
        *(nint*)converter = own;
        fixed (char* text = new string('\u4e2d', 60)) {
            ushort* chinese = (ushort*)text;
            // With the pointer reset to the buffer, 60 CJK characters under code page 65001 must
            // raise an exception whose HResult is 0x8007007A.
            Assert.Equal(unchecked((int)0x8007007A), Assert.ThrowsAny<Exception>(() => Module.InitConversion(converter, chinese, 65001u)).HResult);
        }

        ATL.pt* buffer = (ATL.pt*)Module.@new(8u);
        Module.AllocateBuffer(buffer, 40u);
        Assert.True(Module.IsLive((void*)*(nint*)buffer));
    }

    [Fact]
    public void AddReferenceCountsUpAndReturnsTheSameRef() {
        int* refs = (int*)Module.@new(24u);
        // Three refs lie 8 bytes apart with their counts at +4; each AddReference must return its
        // argument and raise its count from 1 to 2.
        refs[1] = refs[3] = refs[5] = 1;
        Assert.Equal((nint)refs, (nint)Module.AddReference((antlr.al.Ref*)refs));
        Assert.Equal((nint)(refs + 2), (nint)Module.AddReference((antlr.sk.Ref*)(refs + 2)));
        Assert.Equal((nint)(refs + 4), (nint)Module.AddReference((antlr.re.Ref*)(refs + 4)));
        Assert.Equal(new[] { 2, 2, 2 }, new[] { refs[1], refs[3], refs[5] });
    }

    [Fact]
    public void ProxyHoldsOneClassTreeAndSharesItsClassTable() {
        NetJavaClassProxy proxy = new NetJavaClassProxy();
        int* first = (int*)Module.@new(8u);
        first[0] = (int)Module.@new(4u);
        first[1] = 1;
        antlr.ao* tree = (antlr.ao*)Module.@new(4u);
        *(int*)tree = (int)first;
        // implement must return false here and take one reference on the tree's first block,
        // raising its count at +4 to 2.
        Assert.False(proxy.implement(tree));
        Assert.Equal(2, first[1]);
        int* second = (int*)Module.@new(8u);
        second[1] = 1;
        antlr.ao* other = (antlr.ao*)Module.@new(4u);
        *(int*)other = (int)second;
        // Implementing a second tree must drop the first reference (back to 1) and take one on the
        // new block.
        proxy.implement(other);
        Assert.Equal(1, first[1]);
        Assert.Equal(2, second[1]);
        System.Collections.Hashtable table = NetJavaClassProxy.jniClassToJavaClass;
        new NetJavaClassProxy();
        Assert.NotNull(table);
        // Building another proxy must keep the same static class table.
        Assert.Same(table, NetJavaClassProxy.jniClassToJavaClass);
    }
}

// Stand-in for kernel32: lstrlenW and WideCharToMultiByte. Code page 0 (CP_ACP) is Latin-1 here.
using System.Runtime.InteropServices;
using System.Text;

internal partial class Module {
    public static unsafe partial int lstrlenW(ushort* text) {
        int length = 0;
        while (text != null && text[length] != 0) {
            length++;
        }
        return length;
    }

    /// <summary>
    /// Unlike kernel32, this ignores the flags and default-char arguments, and a wideLength of -1
    /// throws instead of reading to the terminator.
    /// </summary>
    public static unsafe partial int WideCharToMultiByte(uint codePage, uint flags, ushort* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar) {
        Encoding encoding = codePage == 0 ? Encoding.Latin1 : codePage == 65001 ? Encoding.UTF8 : Encoding.GetEncoding((int)codePage);
        byte[] bytes = encoding.GetBytes(new string((char*)wideText, 0, wideLength));
        if (multiByteLength == 0) {
            return bytes.Length;
        }
        if (bytes.Length > multiByteLength) {
            // ERROR_INSUFFICIENT_BUFFER
            Marshal.SetLastPInvokeError(122);
            return 0;
        }
        Marshal.Copy(bytes, 0, (nint)multiByteText, bytes.Length);
        return bytes.Length;
    }
}

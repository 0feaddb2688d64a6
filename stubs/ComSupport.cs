// Stand-in for comsupp's and ATL's error raising (_com_issue_error, AtlThrow, AtlThrowLastWin32)
// and for the host's COM objects, whose QueryInterface answers every interface with the object.
using System.Runtime.InteropServices;

internal partial class Module {
    public static void _com_issue_error(int hr) {
        Marshal.ThrowExceptionForHR(hr);
    }

    public static void dhf(int hr) {
        Marshal.ThrowExceptionForHR(hr);
    }

    public static void emd() {
        dhf(unchecked((int)0x80070000) | Marshal.GetLastPInvokeError());
    }

    public static unsafe int QueryInterface(int unknown, int* result) {
        *result = unknown;
        return 0;
    }
}

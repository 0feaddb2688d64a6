/*
 * Tests run dialog data-exchange routines against fake windows from Module.CreateWindow and check
 * what they leave in Module.windows and in the dialog block. Exchange builds a parent window with
 * one child control per id, a dialog block whose +28 holds the parent, and a 16-byte exchange
 * block whose +4 points at that dialog. Each test sets the exchange's first int to 1 before the
 * pass that reads control states back into the dialog. The dialog routines find their controls by
 * id and store each control's handle in the dialog at fixed offsets.
 */
using System;
using System.Linq;
using Xunit;

public unsafe class DialogTests {
    static CDataExchange* Exchange(uint size, int[] ids, out int[] controls) {
        int window = Module.CreateWindow(0, 0);
        controls = Array.ConvertAll(ids, id => Module.CreateWindow(window, id));
        nint dialog = (nint)Module.@new(size);
        *(int*)(dialog + 28) = window;
        CDataExchange* dx = (CDataExchange*)Module.@new(16u);
        *(int*)((nint)dx + 4) = (int)dialog;
        return dx;
    }

    [Fact]
    public void GlobalFiltersLoadAndSaveRadioGroupsAndChecks() {
        CDataExchange* dx = Exchange(784u, new[] { 1053, 1054, 1055, 1056, 1057, 1058, 1059, 1060, 1061, 1062 }, out int[] c);
        // Controls 0, 2 and 4 get style 0x20000 before the first pass, and the expected check
        // states below depend on it.
        Module.windows[c[0]].Style = Module.windows[c[2]].Style = Module.windows[c[4]].Style = 0x20000;
        nint d = *(int*)((nint)dx + 4);
        // The eight ints at +752 are the dialog's values that the first pass shows in the ten
        // controls.
        new[] { 1, 0, 1, 0, 1, 0, 1, 0 }.CopyTo(new Span<int>((void*)(d + 752), 8));
        Module.drz((CGlobalFiltersDlg*)d, dx);
        Assert.Equal(new[] { 0, 1, 1, 0, 1, 0, 0, 1, 1, 0 }, Array.ConvertAll(c, h => Module.windows[h].Check));
        // Handles land in slots 80 bytes apart starting at +140, with c[9] in the first slot and
        // c[0] in the last.
        Assert.Equal(new[] { c[9], c[7], c[8], c[6], c[5], c[4], c[2], c[0] }, Enumerable.Range(0, 8).Select(i => *(int*)(d + 140 + i * 80)));
        Module.windows[c[2]].Check = 0;
        // With c[2] cleared, c[3] and c[5] checked and the exchange's first int set to 1, the
        // second pass must write the values below back into +752.
        Module.windows[c[3]].Check = Module.windows[c[5]].Check = *(int*)dx = 1;
        Module.drz((CGlobalFiltersDlg*)d, dx);
        Assert.Equal(new[] { 1, 1, 1, 0, 1, 1, 1, 0 }, new Span<int>((void*)(d + 752), 8).ToArray());
        Assert.Equal((1, 0), (Module.dsc((CGlobalFiltersDlg*)d), Module.dso((CGlobalFiltersDlg*)d, 0u, 0)));
    }

    [Fact]
    public void DialogsBindTheirControlsAndKeepTheirData() {
        var dialogs = new (uint Size, int First, int[] Ids, Action<nint, nint> Ddx)[] {
            (276u, 112, new[] { 1070, 1011 }, (d, x) => Module.dss((CImplInterfacesDlg*)d, (CDataExchange*)x)),
            (276u, 112, new[] { 1071, 1011 }, (d, x) => Module.dto((CImplMethodsDlg*)d, (CDataExchange*)x)),
            (272u, 112, new[] { 1016, 1011 }, (d, x) => Module.dxi((CJNIClassesDlg*)d, (CDataExchange*)x)),
            (524u, 124, new[] { 1006, 1004, 1029, 1016, 1011 }, (d, x) => Module.SelectClassesDlgDoDataExchange((CSelectClassesDlg*)d, (CDataExchange*)x)),
            (712u, 124, new[] { 1016, 1006, 1005, 1004, 1011, 1003 }, (d, x) => Module.dvd((CInstalledJVMs*)d, (CDataExchange*)x)),
            (1148u, 112, new[] { 1018, 1023, 1029, 1027, 1026, 1025, 1028, 1020, 1021, 1024 }, (d, x) => Module.dyy((CJVMInfoDlg*)d, (CDataExchange*)x)),
        };
        foreach (var dialog in dialogs) {
            CDataExchange* dx = Exchange(dialog.Size, dialog.Ids, out int[] c);
            nint d = *(int*)((nint)dx + 4);
            dialog.Ddx(d, (nint)dx);
            // Control i's handle must be at d + First + 28 + 80 * i; for the first dialog, control
            // 1 is at d + 220.
            Assert.Equal(c, Enumerable.Range(0, c.Length).Select(i => *(int*)(d + dialog.First + 28 + i * 80)));
        }
        nint list = (nint)Module.@new(12u), a = (nint)Module.@new(276u), b = (nint)Module.@new(276u), e = (nint)Module.@new(1148u);
        Module.dsx((CImplInterfacesDlg*)a, (std.dn*)list);
        Module.dtq((CImplMethodsDlg*)b, (std.dn*)list);
        // Both setters must store the list pointer at +272 of their dialog.
        Assert.Equal(((int)list, (int)list), (*(int*)(a + 272), *(int*)(b + 272)));
        Assert.Equal(e + 604, (nint)Module.dvl((CInstalledJVMs*)e));
        Assert.Equal((e + 920, e + 1136), ((nint)Module.dzb((CJVMInfoDlg*)e), (nint)Module.dzj((CJVMInfoDlg*)e)));
    }

    [Fact]
    public void SubstitutesShowAndSavePrefixesAndFlags() {
        CDataExchange* dx = Exchange(1024u, new[] { 1069, 1068, 1037, 1043, 1041, 1040, 1038, 1039, 1044, 1004, 1011 }, out int[] c);
        nint d = *(int*)((nint)dx + 4);
        fixed (byte* m = "m_\0"u8, g = "get\0"u8) {
            // The dialog's two strings at +992 and +996 and its flag at +1000 are set before the
            // first pass shows them.
            Module.ecr((ATL.CStringT*)(d + 992), (sbyte*)m);
            Module.ecr((ATL.CStringT*)(d + 996), (sbyte*)g);
        }
        *(int*)(d + 1000) = 1;
        Module.SubstitutesDlgDoDataExchange((CSubstitutesDlg*)d, dx);
        Assert.Equal(("m_", "get", 1, 0), (Module.windows[c[6]].Text, Module.windows[c[7]].Text, Module.windows[c[1]].Check, Module.windows[c[0]].Check));
        // old keeps the previous characters so the save pass can be checked for freeing their
        // block.
        int old = *(int*)(d + 992);
        Module.windows[c[6]].Text = "f_";
        Module.windows[c[1]].Check = 0;
        *(int*)dx = 1;
        Module.SubstitutesDlgDoDataExchange((CSubstitutesDlg*)d, dx);
        int text = *(int*)(d + 992);
        // After the save, +992 must hold "f_" with length 2 at 12 bytes before the characters, the
        // flag must be 0, and the old string's allocation must be freed.
        Assert.Equal(("f_", 2, 0, false), (new string((sbyte*)text), *(int*)(text - 12), *(int*)(d + 1000), Module.IsLive((void*)(old - 16))));
        // Arbitrary addresses are passed, since only the order in which they are stored at +1012,
        // +1016 and +1020 is checked.
        Module.SubstitutesDlgSetOptions((CSubstitutesDlg*)d, (std.dq*)old, (bool*)text, (bool*)d);
        Assert.Equal(new[] { old, text, (int)d }, new Span<int>((void*)(d + 1012), 3).ToArray());
    }

    [Fact]
    public void InvokeLaterKeepsItsCodeAndUninitializesComOnExit() {
        nint thread = (nint)Module.@new(68u), code = (nint)Module.@new(12u);
        *(byte*)(code + 8) = 1;
        // dxe must store the code pointer at +64 and clear the code's byte at +8.
        Module.dxe((CInvokeLater*)thread, (CInvokeCode*)code);
        Assert.Equal(((int)code, (byte)0), (*(int*)(thread + 64), *(byte*)(code + 8)));
        *(int*)(thread + 44) = 7;
        int calls = Module.coUninitializeCalls;
        // dxc must return the int at +44 and call CoUninitialize exactly once, as counted by
        // Module.coUninitializeCalls.
        Assert.Equal((7, calls + 1), (Module.dxc((CInvokeLater*)thread), Module.coUninitializeCalls));
    }
}

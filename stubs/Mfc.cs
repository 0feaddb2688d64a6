// Stand-in for MFC (mfc80): dialog data exchange, CWnd::FromHandle, CSplitterWnd::GetPane, focus,
// tree check boxes, CWinThread::ExitInstance, and base handlers that return what MFC returns
// without virtual dispatch. It works on the windows of the user32 stand-in.
using System;
using System.Collections.Generic;
using System.Text;

internal partial class Module {
    static readonly Dictionary<int, nint> windowObjects = new Dictionary<int, nint>();
    internal static int defaultCalls;

    static unsafe int DialogItem(CDataExchange* pDX, int nIDC) {
        int control = ChildWindow(*(int*)(*(int*)((nint)pDX + 4) + 28), nIDC);
        if (control == 0) {
            throw new NotSupportedException("The dialog has no control " + nIDC + ".");
        }
        return control;
    }

    public static unsafe partial void DDX_Control(CDataExchange* pDX, int nIDC, CWnd* control) {
        if (*(int*)((nint)control + 28) == 0) {
            int handle = DialogItem(pDX, nIDC);
            *(int*)((nint)control + 28) = handle;
            windowObjects[handle] = (nint)control;
        }
    }

    public static unsafe partial void DDX_Check(CDataExchange* pDX, int nIDC, int* value) {
        int control = DialogItem(pDX, nIDC);
        if (*(int*)pDX != 0) {
            *value = SendMessageA(control, 0xF0u, 0u, 0);
        } else {
            SendMessageA(control, 0xF1u, *value >= 0 && *value <= 2 ? (uint)*value : 0u, 0);
        }
    }

    public static unsafe void DDX_Radio(CDataExchange* pDX, int nIDC, int* value) {
        Window first = windows[DialogItem(pDX, nIDC)];
        List<Window> group = new List<Window>();
        // Unlike MFC, which counts only radio buttons, this counts every later sibling of the
        // first control, until one with WS_GROUP.
        foreach (Window window in windows.Values) {
            if (window.Parent == first.Parent && (window == first || group.Count > 0)) {
                if (window != first && (window.Style & 0x20000) != 0) {
                    break;
                }
                group.Add(window);
            }
        }
        if (*(int*)pDX != 0) {
            *value = group.FindIndex(window => window.Check != 0);
        } else {
            for (int i = 0; i < group.Count; i++) {
                group[i].Check = i == *value ? 1 : 0;
            }
        }
    }

    public static unsafe partial void DDX_Text(CDataExchange* pDX, int nIDC, ATL.CStringT* value) {
        Window control = windows[DialogItem(pDX, nIDC)];
        int data = *(int*)value;
        if (*(int*)pDX == 0) {
            control.Text = data == 0 ? "" : Encoding.Latin1.GetString((byte*)data, *(int*)(data - 12));
        } else {
            byte[] chars = Encoding.Latin1.GetBytes(control.Text);
            fixed (byte* text = chars) {
                dzo((ATL.CSimpleStringT*)value, (sbyte*)text, chars.Length);
            }
        }
    }

    public static unsafe void DDX_CBIndex(CDataExchange* pDX, int nIDC, int* index) {
        int control = DialogItem(pDX, nIDC);
        if (*(int*)pDX != 0) {
            *index = SendMessageA(control, 0x147u, 0u, 0);
        } else {
            SendMessageA(control, 0x14Eu, (uint)*index, 0);
        }
    }

    public static unsafe CWnd* euq(int hWnd) {
        if (hWnd == 0) {
            return null;
        }
        // Unlike MFC's temporary CWnd, which is freed at idle time, the object made here stays
        // mapped and has only its handle at offset 28 set.
        if (!windowObjects.TryGetValue(hWnd, out nint window)) {
            window = (nint)@new(80u);
            *(int*)(window + 28) = hWnd;
            windowObjects[hWnd] = window;
        }
        return (CWnd*)window;
    }

    public static unsafe CWnd* frx(CSplitterWnd* b, int row, int col) {
        return euq(ChildWindow(*(int*)((nint)b + 28), 0xE900 + row * 16 + col));
    }

    public static unsafe CWnd* ftc(CWnd* b) {
        int previous = focus;
        focus = *(int*)((nint)b + 28);
        return euq(previous);
    }

    public static unsafe int fsy(CTreeCtrl* b, _TREEITEM* hItem, int fCheck) {
        TreeItem item = FindWindow(*(int*)((nint)b + 28))?.TreeItems.Find(treeItem => treeItem.Handle == (int)hItem);
        if (item == null) {
            return 0;
        }
        item.Checked = fCheck != 0;
        return 1;
    }

    public static unsafe int frq(CWinThread* b) {
        return *(int*)((nint)b + 44);
    }

    public static unsafe int eqc(CDialog* b) {
        return 1;
    }

    public static unsafe int fcw(CWnd* b) {
        defaultCalls++;
        return 0;
    }

    public static unsafe int fkv(CWnd* b, int bSaveAndValidate) {
        return 1;
    }

    public static unsafe int fuj(CTreeView* b, tagCREATESTRUCTA* cs) {
        return 1;
    }
}

// Stand-in for user32 and the common controls (comctl32): windows kept in memory, with their
// parent, id, style, check state, text, combo items, tree items, posted messages and the focus.
// Making windows and items is the host's part, done here by tests and the example.
using System.Collections.Generic;

internal partial class Module {
    internal sealed class TreeItem {
        public int Handle, Parent;
        public bool Checked;
    }

    internal sealed class Window {
        public int Handle, Parent, Id, Style, Check, Selection = -1, Caret, FirstVisible;
        public string Text = "";
        public readonly List<int> ComboData = new List<int>();
        public readonly List<TreeItem> TreeItems = new List<TreeItem>();
        public readonly List<(uint Message, uint WParam, int LParam)> Posted = new List<(uint, uint, int)>();
    }

    internal static readonly Dictionary<int, Window> windows = new Dictionary<int, Window>();
    internal static int focus;
    static int lastHandle = 0x100;

    internal static int CreateWindow(int parent, int id, int style = 0) {
        Window window = new Window { Handle = ++lastHandle, Parent = parent, Id = id, Style = style };
        windows.Add(window.Handle, window);
        return window.Handle;
    }

    internal static int InsertTreeItem(int tree, int parent, bool check) {
        TreeItem item = new TreeItem { Handle = ++lastHandle, Parent = parent, Checked = check };
        windows[tree].TreeItems.Add(item);
        return item.Handle;
    }

    static Window FindWindow(int handle) {
        return windows.TryGetValue(handle, out Window window) ? window : null;
    }

    static int ChildWindow(int parent, int id) {
        foreach (Window window in windows.Values) {
            if (parent != 0 && window.Parent == parent && window.Id == id) {
                return window.Handle;
            }
        }
        return 0;
    }

    public static int GetParent(int hWnd) {
        return FindWindow(hWnd)?.Parent ?? 0;
    }

    /// <summary>
    /// Only GWL_STYLE (-16) is kept here: other indexes read 0 and SetWindowLongA ignores them,
    /// whereas user32 serves indexes such as GWL_ID.
    /// </summary>
    public static int GetWindowLongA(int hWnd, int index) {
        return index == -16 ? FindWindow(hWnd)?.Style ?? 0 : 0;
    }

    public static int SetWindowLongA(int hWnd, int index, int value) {
        Window window = FindWindow(hWnd);
        if (window == null || index != -16) {
            return 0;
        }
        int previous = window.Style;
        window.Style = value;
        return previous;
    }

    /// <summary>
    /// Messages are only recorded in Posted and never reach a window procedure, unlike with
    /// user32's queue.
    /// </summary>
    public static int PostMessageA(int hWnd, uint message, uint wParam, int lParam) {
        Window window = FindWindow(hWnd);
        window?.Posted.Add((message, wParam, lParam));
        return window == null ? 0 : 1;
    }

    public static int SendMessageA(int hWnd, uint message, uint wParam, int lParam) {
        Window window = FindWindow(hWnd);
        if (window == null) {
            return 0;
        }
        switch (message) {
            case 0x110A: // TVM_GETNEXTITEM: TVGN_ROOT, TVGN_PARENT
                if (wParam == 0) {
                    return window.TreeItems.Find(item => item.Parent == 0)?.Handle ?? 0;
                }
                // Other TVM_GETNEXTITEM flags, such as TVGN_CHILD or TVGN_NEXT, give 0 here, where
                // comctl32 returns an item.
                return wParam == 3 ? window.TreeItems.Find(item => item.Handle == lParam)?.Parent ?? 0 : 0;
            case 0x110B: // TVM_SELECTITEM: TVGN_CARET, TVGN_FIRSTVISIBLE
                if (wParam == 9) {
                    window.Caret = lParam;
                } else if (wParam == 5) {
                    window.FirstVisible = lParam;
                } else {
                    return 0;
                }
                return 1;
            case 0x150: // CB_GETITEMDATA
                return wParam < window.ComboData.Count ? window.ComboData[(int)wParam] : -1;
            case 0xF0: // BM_GETCHECK
                return window.Check;
            case 0xF1: // BM_SETCHECK
                window.Check = (int)wParam;
                return 0;
            case 0x147: // CB_GETCURSEL
                return window.Selection;
            case 0x14E: // CB_SETCURSEL
                window.Selection = wParam < window.ComboData.Count ? (int)wParam : -1;
                return window.Selection;
        }
        return 0;
    }
}

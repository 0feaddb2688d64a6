/*
 * Tests the local-filters dialog and its member tree view over fake windows. View makes a tree
 * view holding a root, a class under the root and a member under the class. The tests check which
 * handles and indexes the dialog stores, what message a member selection posts, which tree items
 * end up checked, and how caret, focus and style change.
 */
using Xunit;

public unsafe class LocalFiltersTests {
    static int View(int parent, int id, out int root, out int cls, out int member) {
        int view = Module.CreateWindow(parent, id);
        root = Module.InsertTreeItem(view, 0, true);
        cls = Module.InsertTreeItem(view, root, true);
        member = Module.InsertTreeItem(view, cls, true);
        return view;
    }

    [Fact]
    public void DialogKeepsItsOptionsAndExchangesTheClassIndex() {
        int w = Module.CreateWindow(0, 0), list = Module.CreateWindow(w, 1067), combo = Module.CreateWindow(w, 1066), ok = Module.CreateWindow(w, 1016);
        Module.windows[combo].ComboData.AddRange(new[] { 0, 0, 0 });
        nint d = (nint)Module.@new(628u), dx = (nint)Module.@new(16u);
        *(int*)(d + 28) = w;
        *(int*)(d + 352) = 2;
        *(int*)(dx + 4) = (int)d;
        // The first pass must store the list, combo and OK handles at +140, +220 and +300 and
        // select combo index 2, taken from +352.
        Module.dzt((CLocalFiltersDlg*)d, (CDataExchange*)dx);
        Assert.Equal((list, combo, ok, 2), (*(int*)(d + 140), *(int*)(d + 220), *(int*)(d + 300), Module.windows[combo].Selection));
        Module.windows[combo].Selection = 0;
        *(int*)dx = 1;
        // Reading back with the combo set to 0 must write 0 into +352.
        Module.dzt((CLocalFiltersDlg*)d, (CDataExchange*)dx);
        // The arguments are only window handles cast to the parameter types, because the test
        // checks where each one is stored.
        Module.eaf((CLocalFiltersDlg*)d, (CDialog*)w, (GlobalFilter*)list, (std.dn*)ok);
        Assert.Equal((0, w, ok, list), (*(int*)(d + 352), *(int*)(d + 624), *(int*)(d + 576), *(int*)(d + 580)));
    }

    [Fact]
    public void SelectingAMemberUnchecksTheClassesBetweenItAndTheRoot() {
        int dialog = Module.CreateWindow(0, 0);
        int view = View(Module.CreateWindow(Module.CreateWindow(dialog, 1), 2), 3, out int r, out int c, out int m);
        // direct sits under the root with no class between, so handling it must uncheck nothing.
        int direct = Module.InsertTreeItem(view, r, true);
        nint b = (nint)Module.@new(628u), v = (nint)Module.@new(80u), n = (nint)Module.@new(104u);
        *(int*)(b + 28) = dialog;
        *(int*)(v + 28) = view;
        *(int*)(n + 60) = m;
        int result = 5;
        // Selecting the member item named at the notification's +60 must post one message to the
        // dialog, with the item as wParam and the view as lParam, and set result from 5 to 0.
        Module.ebg((CMemberView*)v, (tagNMHDR*)n, &result);
        var posted = Assert.Single(Module.windows[dialog].Posted);
        Assert.Equal((1027u, (uint)m, (int)v, 0), (posted.Message, posted.WParam, posted.LParam, result));
        Assert.Equal(0, Module.eah((CLocalFiltersDlg*)b, posted.WParam, posted.LParam));
        // Items are in insertion order (root, class, member, direct), so only the class between
        // the member and the root is unchecked.
        Assert.Equal(new[] { true, false, true, true }, Module.windows[view].TreeItems.ConvertAll(i => i.Checked));
        Module.windows[view].TreeItems[1].Checked = true;
        // With the class checked again, neither the direct item nor a zero item may clear any
        // check.
        Module.eah((CLocalFiltersDlg*)b, (uint)direct, (int)v);
        Module.eah((CLocalFiltersDlg*)b, 0u, 0);
        // Shown, eag runs the default and that handler with no item; hidden, only the default.
        int calls = Module.defaultCalls;
        Module.eag((CLocalFiltersDlg*)b, 1, 0);
        Module.eag((CLocalFiltersDlg*)b, 0, 0);
        Assert.Equal(calls + 2, Module.defaultCalls);
        Assert.Equal(new[] { true, true, true, true }, Module.windows[view].TreeItems.ConvertAll(i => i.Checked));
    }

    [Fact]
    public void ChoosingAClassShowsItAtTheTopOfTheFocusedMemberView() {
        int dialog = Module.CreateWindow(0, 0), splitter = Module.CreateWindow(dialog, 0), combo = Module.CreateWindow(dialog, 1066);
        // The combo's index 1 holds the class item, and +352 selects that index.
        int other = Module.CreateWindow(splitter, 0xE900), view = View(splitter, 0xE901, out _, out int c, out _);
        Module.windows[combo].ComboData.AddRange(new[] { 0, c });
        nint b = (nint)Module.@new(628u);
        *(int*)(b + 28) = dialog;
        *(int*)(b + 220) = combo;
        *(int*)(b + 352) = 1;
        *(int*)(b + 384) = splitter;
        Module.eai((CLocalFiltersDlg*)b);
        // eai must put the view's caret and first visible item on the class, focus that view, and
        // leave the other pane's caret at 0.
        Assert.Equal((c, c, view, 0), (Module.windows[view].Caret, Module.windows[view].FirstVisible, Module.focus, Module.windows[other].Caret));
    }

    [Fact]
    public void MemberViewAddsCheckBoxesAndDropsTrackSelect() {
        nint v = (nint)Module.@new(80u), cs = (nint)Module.@new(48u);
        int view = *(int*)(v + 28) = Module.CreateWindow(0, 0, 0x3);
        Module.ebh((CMemberView*)v);
        *(int*)(cs + 32) = 0x202;
        // ebh must turn the view's style 0x3 into 0x103; ebi must return 1 and change the create
        // struct's style at +32 from 0x202 to 0xB3.
        Assert.Equal((0x103, 1, 0xB3), (Module.windows[view].Style, Module.ebi((CMemberView*)v, (tagCREATESTRUCTA*)cs), *(int*)(cs + 32)));
    }
}

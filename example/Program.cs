// Does the host's part for the Global Filters dialog, as MFC and Windows would: makes its window
// and controls, loads the dialog's fields into them, acts as the user, and saves them back.
using System;

unsafe {
    int dialogWindow = Module.CreateWindow(0, 0);
    int[] controls = new int[10];
    for (int id = 1053; id <= 1062; id++) {
        // The radio groups start at 1053 and 1055, the check boxes at 1057 (WS_GROUP).
        controls[id - 1053] = Module.CreateWindow(dialogWindow, id, id == 1053 || id == 1055 || id == 1057 ? 0x20000 : 0);
    }
    CGlobalFiltersDlg* dialog = (CGlobalFiltersDlg*)Module.@new(784u);
    *(int*)((nint)dialog + 28) = dialogWindow;
    int[] fields = { 1, 0, 1, 0, 1, 0, 1, 0 };
    for (int i = 0; i < fields.Length; i++) {
        *(int*)((nint)dialog + 752 + i * 4) = fields[i];
    }
    CDataExchange* exchange = (CDataExchange*)Module.@new(16u);
    *(int*)((nint)exchange + 4) = (int)dialog;
    Module.drz(dialog, exchange);

    // The user picks the second button of the group at 1055 and ticks box 1058.
    Module.windows[controls[1055 - 1053]].Check = 0;
    Module.windows[controls[1056 - 1053]].Check = 1;
    Module.windows[controls[1058 - 1053]].Check = 1;

    *(int*)exchange = 1;
    Module.drz(dialog, exchange);
    Console.Write("Global filters saved:");
    for (int i = 0; i < fields.Length; i++) {
        Console.Write(" " + *(int*)((nint)dialog + 752 + i * 4));
    }
    Console.WriteLine();

    // A class tree of one node: a RefAST whose ASTRef holds an AST with the count 1.
    int* reference = (int*)Module.@new(8u);
    reference[0] = (int)Module.@new(4u);
    reference[1] = 1;
    antlr.ao* classTree = (antlr.ao*)Module.@new(4u);
    *(int*)classTree = (int)reference;
    Console.WriteLine("implement returns " + new OOJNI_NET_AddIn.NetJavaClassProxy().implement(classTree));
}

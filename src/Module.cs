/*
 * Supports a set of MFC dialogs and a tree view, along with the container, string and COM wrapper
 * routines they use. The dialog routines bind control IDs to members at fixed offsets and keep
 * caller-owned pointers without copying them. A tree view notification in the member view is
 * posted as WM_USER+3 to the window three parents up, and eah passes it on to dzw. The tree-backed
 * containers share one node shape: left link at 0, parent at 4, right at 8, a nil flag byte, and
 * the payload at 12 wherever it is read. Because of that, their iterator steps, subtree erasers
 * and deleting destructors repeat one pattern with different nil-flag offsets, and the COM
 * wrappers report failures by passing an HRESULT to _com_issue_error or dhf.
 */
using System;

internal partial class Module {
    /// <summary>
    /// DoDataExchange body that binds eight control wrappers, spaced 80 bytes apart from offset
    /// 112, and then exchanges two radio-group indices and six check states. The check boxes reuse
    /// IDs that are already bound as controls above.
    /// </summary>
    public static unsafe void drz(CGlobalFiltersDlg* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1062, (CWnd*)((nint)b + 112));
        DDX_Control(pDX, 1060, (CWnd*)((nint)b + 192));
        DDX_Control(pDX, 1061, (CWnd*)((nint)b + 272));
        DDX_Control(pDX, 1059, (CWnd*)((nint)b + 352));
        DDX_Control(pDX, 1058, (CWnd*)((nint)b + 432));
        DDX_Control(pDX, 1057, (CWnd*)((nint)b + 512));
        DDX_Control(pDX, 1055, (CWnd*)((nint)b + 592));
        DDX_Control(pDX, 1053, (CWnd*)((nint)b + 672));
        // DDX_Radio takes the ID of a group's first button, so the ints at 752 and 756 hold the
        // zero-based index of the selected button in the groups starting at 1053 and 1055.
        DDX_Radio(pDX, 1053, (int*)((nint)b + 752));
        DDX_Radio(pDX, 1055, (int*)((nint)b + 756));
        DDX_Check(pDX, 1057, (int*)((nint)b + 760));
        DDX_Check(pDX, 1059, (int*)((nint)b + 764));
        DDX_Check(pDX, 1060, (int*)((nint)b + 768));
        DDX_Check(pDX, 1058, (int*)((nint)b + 772));
        DDX_Check(pDX, 1061, (int*)((nint)b + 776));
        DDX_Check(pDX, 1062, (int*)((nint)b + 780));
    }
    /// <summary>
    /// Runs the base dialog initialization through eqc and returns 1. Under MFC's OnInitDialog
    /// convention, 1 lets the system place the initial focus.
    /// </summary>
    public static unsafe int dsc(CGlobalFiltersDlg* b) {
        eqc((CDialog*)b);
        int result = 1;
        return result;
    }
    /// <summary>
    /// Ignores both arguments and returns 0.
    /// </summary>
    public static unsafe int dso(CGlobalFiltersDlg* b, uint __unnamed000, int __unnamed001) {
        int result = 0;
        return result;
    }
    /// <summary>
    /// Binds two controls to the wrappers at 112 and 192.
    /// </summary>
    public static unsafe void dss(CImplInterfacesDlg* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1070, (CWnd*)((nint)b + 112));
        DDX_Control(pDX, 1011, (CWnd*)((nint)b + 192));
    }
    /// <summary>
    /// Stores only the container's address at offset 272. The container is not copied, so it has to
    /// stay alive for as long as the dialog reads that field.
    /// </summary>
    public static unsafe void dsx(CImplInterfacesDlg* b, std.dn* opJavaClassesSelected) {
        *(int*)((nint)b + 272) = (int)opJavaClassesSelected;
    }
    /// <summary>
    /// Binds two controls at the same offsets as dss.
    /// </summary>
    public static unsafe void dto(CImplMethodsDlg* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1071, (CWnd*)((nint)b + 112));
        DDX_Control(pDX, 1011, (CWnd*)((nint)b + 192));
    }
    /// <summary>
    /// Same pointer store as dsx, at offset 272 of this dialog.
    /// </summary>
    public static unsafe void dtq(CImplMethodsDlg* b, std.dn* opJavaClassesSelected) {
        *(int*)((nint)b + 272) = (int)opJavaClassesSelected;
    }
    /// <summary>
    /// Destroys the container by way of dua, which erases every node and then frees the head.
    /// </summary>
    public static unsafe void dtw(std.ij* b) {
        dua((std.il*)b);
    }
    public static unsafe void dtx(std.il* b) {
        dua(b);
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool dtz(std.ih.const_iterator* b, std.ih.const_iterator* _Right) {
        return *(int*)b != *(int*)_Right;
    }
    /// <summary>
    /// Points the iterator at the given node, which may be the head.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ih.iterator* dub(std.ih.iterator* b, std.im._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }
    /// <summary>
    /// Pre-increment: duj moves the iterator in place, and the same iterator is returned.
    /// </summary>
    public static unsafe std.ih.iterator* dty(std.ih.iterator* b) {
        duj((std.ih.const_iterator*)b);
        std.ih.iterator* result = b;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool duc(std.ih.const_iterator* b, std.ih.const_iterator* _Right) {
        return *(int*)b == *(int*)_Right;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ik* dug(std.ik* b, std.ik* other) {
        return b;
    }
    /// <summary>
    /// Moves to the in-order successor. If the right subtree is non-nil, the iterator goes to that
    /// subtree's leftmost node through fmg. Otherwise it climbs while the current node is its
    /// parent's right child. Stepping past the largest node therefore ends on the nil head.
    /// </summary>
    public static unsafe void duj(std.ih.const_iterator* b) {
        // On the nil head the iterator stays put, so incrementing the end position leaves it
        // unchanged.
        if (*fly(*(int*)b) != 0) {
        } else if (*fly(*(int*)fmb(*(int*)b)) == 0) {
            *(int*)b = fmg(*(int*)fmb(*(int*)b));
        } else {
            std.im._Node* parent;
            while (true) {
                parent = (std.im._Node*)*(int*)fma(*(int*)b);
                // The climb stops at the first ancestor that was reached from a left child, or at
                // the head, whose nil flag ends the loop.
                if (*fly(parent) != 0 || *(int*)b != *(int*)fmb(parent)) {
                    break;
                }
                *(int*)b = (int)parent;
            }
            *(int*)b = (int)parent;
        }
    }
    /// <summary>
    /// Frees a subtree bottom-up without rebalancing. It recurses into each right child and loops
    /// down the left spine, so the recursion only deepens along right links. A nil node (flag at
    /// 105) stops the loop, so passing the head does nothing.
    /// </summary>
    public static unsafe void duk(std.il* b, std.io._Node* _Rootnode) {
        std.io._Node* node = _Rootnode;
        while (*(sbyte*)((nint)node + 105) == 0) {
            duk(b, (std.io._Node*)*(int*)((nint)node + 8));
            // The left link is read before the node is destroyed and freed, because the node's
            // memory is gone after delete.
            node = (std.io._Node*)*(int*)node;
            fng(_Rootnode);
            delete((void*)_Rootnode);
            _Rootnode = node;
        }
    }
    /// <summary>
    /// Returns the node address the iterator holds, with no check for the head.
    /// </summary>
    public static unsafe std.im._Node* dun(std.ih.const_iterator* b) {
        int node = *(int*)b;
        return (std.im._Node*)node;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.iu* dup(std.iu* b, std.bd _Parg) {
        return b;
    }
    /// <summary>
    /// Bit 0 of flags chooses whether the storage is also freed after destruction. With it clear, only
    /// the payload is destroyed, as for nodes placed in memory owned elsewhere.
    /// </summary>
    public static unsafe void* dur(std.im._Node* b, uint flags) {
        dut(b);
        if ((flags & 1u) != 0u) {
            delete((void*)b);
        }
        std.im._Node* result = b;
        return (void*)result;
    }
    /// <summary>
    /// Destroys the node's string payload through duu, then frees the node only when bit 0 of flags
    /// is set.
    /// </summary>
    public static unsafe void* dus(std.io._Node* b, uint flags) {
        duu(b);
        if ((flags & 1u) != 0u) {
            delete((void*)b);
        }
        std.io._Node* result = b;
        return (void*)result;
    }
    /// <summary>
    /// The CMethodInfo payload starts at 12, after the left, parent and right links.
    /// </summary>
    public static unsafe void dut(std.im._Node* b) {
        fni((CMethodInfo*)((nint)b + 12));
    }
    public static unsafe void duy(std.dm* b) {
        dwd((std.du*)b);
    }
    /// <summary>
    /// Binds six controls, spaced 80 bytes apart from offset 124.
    /// </summary>
    public static unsafe void dvd(CInstalledJVMs* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1016, (CWnd*)((nint)b + 124));
        DDX_Control(pDX, 1006, (CWnd*)((nint)b + 204));
        DDX_Control(pDX, 1005, (CWnd*)((nint)b + 284));
        DDX_Control(pDX, 1004, (CWnd*)((nint)b + 364));
        DDX_Control(pDX, 1011, (CWnd*)((nint)b + 444));
        DDX_Control(pDX, 1003, (CWnd*)((nint)b + 524));
    }
    /// <summary>
    /// Returns the address of the JavaPath embedded at 604, not a copy. It stays valid only as long
    /// as the object does.
    /// </summary>
    public static unsafe JavaPath* dvl(CInstalledJVMs* b) {
        nint address = (nint)b + 604;
        return (JavaPath*)address;
    }
    public static unsafe void dvv(std.du* b) {
        dwd(b);
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool dwa(std.du.const_iterator* b, std.du.const_iterator* _Right) {
        return *(int*)b != *(int*)_Right;
    }
    /// <summary>
    /// Same bottom-up erase as duk, for nodes whose nil flag is at 121; fke releases each payload
    /// before delete.
    /// </summary>
    public static unsafe void dwb(std.du* b, std.eo._Node* _Rootnode) {
        std.eo._Node* node = _Rootnode;
        while (*(sbyte*)((nint)node + 121) == 0) {
            dwb(b, (std.eo._Node*)*(int*)((nint)node + 8));
            node = (std.eo._Node*)*(int*)node;
            fke(_Rootnode);
            delete((void*)_Rootnode);
            _Rootnode = node;
        }
    }
    /// <summary>
    /// Pre-increment through dwn, which calls NextNode with nil offset 121.
    /// </summary>
    public static unsafe std.du.iterator* dwe(std.du.iterator* b) {
        dwn((std.du.const_iterator*)b);
        std.du.iterator* result = b;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.jq* dwk(std.jq* b, std.jq* other) {
        return b;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.eo* dwo(std.eo* b, less_javapath* _Parg, std.jq* _Al) {
        dwp((std.ju*)b, *_Parg);
        return b;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ju* dwp(std.ju* b, less_javapath _Parg) {
        return b;
    }
    /// <summary>
    /// Destroys the JavaPath payload through dwr, then frees the node when bit 0 of flags is set.
    /// </summary>
    public static unsafe void* dwq(std.eo._Node* b, uint flags) {
        dwr(b);
        if ((flags & 1u) != 0u) {
            delete((void*)b);
        }
        std.eo._Node* result = b;
        return (void*)result;
    }
    /// <summary>
    /// The JavaPath payload sits at 12; ffp releases the CString at its start.
    /// </summary>
    public static unsafe void dwr(std.eo._Node* b) {
        ffp((JavaPath*)((nint)b + 12));
    }
    /// <summary>
    /// With fCopy set, this makes a deep copy through VariantCopy and raises the HRESULT on
    /// failure. Without it, the 16-byte VARIANT moves over and the source's vt is set to 0
    /// (VT_EMPTY), so the source no longer refers to the moved resources.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe _variant_t* dqx(_variant_t* b, tagVARIANT* varSrc, bool fCopy) {
        if (fCopy) {
            // VariantCopy clears its destination first, so the destination must be initialized
            // before the call rather than left holding raw memory.
            VariantInit((tagVARIANT*)b);
            int hr = VariantCopy((tagVARIANT*)b, varSrc);
            if (hr < 0) {
                _com_issue_error(hr);
            }
        } else {
            memcpy((void*)b, (void*)varSrc, 16u);
            *(short*)varSrc = 0;
        }
        return b;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe _bstr_t* dwt(_bstr_t* b, ushort* s) {
        // The old shared data is released only after the new data is built, so s may point into
        // it. If allocation throws, the object keeps its old data.
        int oldData = *(int*)b;
        // Allocates a 12-byte Data_t with the char copy at 4 set to null and the reference count
        // at 8 set to 1.
        _bstr_t.Data_t* newData = (_bstr_t.Data_t*)@new(12u);
        bool succeeded = false;
        _bstr_t.Data_t* initialized, assigned;
        try {
            if (newData != null) {
                *(int*)((nint)newData + 4) = 0;
                *(int*)((nint)newData + 8) = 1;
                *(int*)newData = (int)SysAllocString(s);
                // SysAllocString returns null for a null input, so a null result counts as failure
                // only when s is non-null. In that case E_OUTOFMEMORY (0x8007000E) is raised.
                if (*(int*)newData == 0 && s != null) {
                    _com_issue_error(-2147024882);
                }
                initialized = newData;
            } else {
                initialized = null;
            }
            assigned = initialized;
            succeeded = true;
        } finally {
            if (!succeeded) {
                delete((void*)newData);
            }
        }
        *(int*)b = (int)assigned;
        // Drops one reference from the previous data through dof. The data is freed only when no
        // other _bstr_t shares it.
        if (oldData != 0) {
            dof(oldData);
        }
        // A null s produces a Data_t holding a null BSTR, not an error. Only a null Data_t from
        // @new reaches this throw, and by then the old data has already been released.
        if (*(int*)b == 0) {
            _com_issue_error(-2147024882);
        }
        _bstr_t* result = b;
        return result;
    }
    /// <summary>
    /// Builds a VARIANT from a 32-bit value. For example, lSrc 5 with VT_BOOL (11) stores -1
    /// (VARIANT_TRUE) in the 16-bit field at 8. lSrc 0 stores ~(-1), which is 0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe _variant_t* dqx(_variant_t* b, int lSrc, ushort vtSrc) {
        // Only VT_I4 (3), VT_ERROR (10) and VT_BOOL (11) are accepted. Any other type raises
        // E_INVALIDARG before vt is written.
        if (vtSrc != 3 && vtSrc != 10 && vtSrc != 11) {
            _com_issue_error(-2147024809);
        } else if (vtSrc == 10) {
            *(short*)b = 10;
            *(int*)((nint)b + 8) = lSrc;
        } else if (vtSrc == 11) {
            *(short*)b = 11;
            nint boolField = (nint)b + 8;
            int boolValue = -1;
            if (lSrc == 0) {
                boolValue = ~boolValue;
            }
            *(short*)boolField = (short)boolValue;
        } else {
            *(short*)b = 3;
            *(int*)((nint)b + 8) = lSrc;
        }
        return b;
    }
    /// <summary>
    /// Data_t constructor. With fCopy set and a non-null BSTR, it copies by byte length so embedded
    /// nulls and odd byte counts survive, and raises E_OUTOFMEMORY if allocation fails. Otherwise
    /// it adopts the given BSTR, which dof frees when the count reaches 0.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe _bstr_t.Data_t* dwu(_bstr_t.Data_t* b, ushort* bstr, bool fCopy) {
        *(int*)((nint)b + 4) = 0;
        *(int*)((nint)b + 8) = 1;
        if (fCopy && bstr != null) {
            *(int*)b = (int)SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
            if (*(int*)b == 0) {
                _com_issue_error(-2147024882);
            }
        } else {
            *(int*)b = (int)bstr;
        }
        return b;
    }
    /// <summary>
    /// Calls CoUninitialize before the base thread exit through frq, then returns frq's exit code.
    /// </summary>
    public static unsafe int dxc(CInvokeLater* b) {
        CoUninitialize();
        int result = frq((CWinThread*)b);
        return result;
    }
    /// <summary>
    /// Clears the byte at offset 8 of the code object and keeps only its address at offset 64.
    /// </summary>
    public static unsafe void dxe(CInvokeLater* b, CInvokeCode* opCode) {
        *(sbyte*)((nint)opCode + 8) = 0;
        *(int*)((nint)b + 64) = (int)opCode;
    }
    /// <summary>
    /// Binds two controls to the wrappers at 112 and 192.
    /// </summary>
    public static unsafe void dxi(CJNIClassesDlg* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1016, (CWnd*)((nint)b + 112));
        DDX_Control(pDX, 1011, (CWnd*)((nint)b + 192));
    }
    public static unsafe void dxl(std.jx* b) {
        dxy((std.jw*)b);
    }
    public static unsafe void dxt(std.jw* b) {
        dxy(b);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.jy* dyf(std.jy* b, std.jy* other) {
        return b;
    }
    /// <summary>
    /// Same bottom-up erase as duk, with the nil flag at 265 and fsf releasing each payload.
    /// </summary>
    public static unsafe void dyn(std.jw* b, std.ka._Node* _Rootnode) {
        std.ka._Node* node = _Rootnode;
        while (*(sbyte*)((nint)node + 265) == 0) {
            dyn(b, (std.ka._Node*)*(int*)((nint)node + 8));
            node = (std.ka._Node*)*(int*)node;
            fsf(_Rootnode);
            delete((void*)_Rootnode);
            _Rootnode = node;
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.kh* dys(std.kh* b, std.bd _Parg) {
        return b;
    }
    /// <summary>
    /// Releases the node's CString payload through dyu, then frees the node when bit 0 of flags is
    /// set.
    /// </summary>
    public static unsafe void* dyt(std.ka._Node* b, uint flags) {
        dyu(b);
        if ((flags & 1u) != 0u) {
            delete((void*)b);
        }
        std.ka._Node* result = b;
        return (void*)result;
    }
    /// <summary>
    /// Binds ten controls to wrappers spaced 80 bytes apart from offset 112.
    /// </summary>
    public static unsafe void dyy(CJVMInfoDlg* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1018, (CWnd*)((nint)b + 112));
        DDX_Control(pDX, 1023, (CWnd*)((nint)b + 192));
        DDX_Control(pDX, 1029, (CWnd*)((nint)b + 272));
        DDX_Control(pDX, 1027, (CWnd*)((nint)b + 352));
        DDX_Control(pDX, 1026, (CWnd*)((nint)b + 432));
        DDX_Control(pDX, 1025, (CWnd*)((nint)b + 512));
        DDX_Control(pDX, 1028, (CWnd*)((nint)b + 592));
        DDX_Control(pDX, 1020, (CWnd*)((nint)b + 672));
        DDX_Control(pDX, 1021, (CWnd*)((nint)b + 752));
        DDX_Control(pDX, 1024, (CWnd*)((nint)b + 832));
    }
    /// <summary>
    /// Returns the address of the JavaPath embedded at 920, not a copy.
    /// </summary>
    public static unsafe JavaPath* dzb(CJVMInfoDlg* b) {
        nint address = (nint)b + 920;
        return (JavaPath*)address;
    }
    /// <summary>
    /// Returns the address of the member at 1136, not a copy.
    /// </summary>
    public static unsafe std.fk* dzj(CJVMInfoDlg* b) {
        nint address = (nint)b + 1136;
        return (std.fk*)address;
    }
    /// <summary>
    /// Binds three controls, then exchanges the selected index of combo box 1066 through the int at
    /// 352. That is the same box bound at 192, and eai reads this index.
    /// </summary>
    public static unsafe void dzt(CLocalFiltersDlg* b, CDataExchange* pDX) {
        DDX_Control(pDX, 1067, (CWnd*)((nint)b + 112));
        DDX_Control(pDX, 1066, (CWnd*)((nint)b + 192));
        DDX_Control(pDX, 1016, (CWnd*)((nint)b + 272));
        DDX_CBIndex(pDX, 1066, (int*)((nint)b + 352));
    }
    /// <summary>
    /// Walks from hItem's parent up the tree, calling fsy(item, 0) on each ancestor. Message 4362
    /// is TVM_GETNEXTITEM: flag 3 (TVGN_PARENT) steps up, and flag 0 (TVGN_ROOT) gives the first
    /// root, which is not visited. For example, item C under B under root A calls fsy only for B. A
    /// null view or a null hItem does nothing.
    /// </summary>
    public static unsafe void dzw(CLocalFiltersDlg* b, CMemberView* pView, _TREEITEM* hItem) {
        if (pView == null) {
        } else {
            _TREEITEM* item = hItem;
            int parent;
            if (hItem != null) {
                // The view's window handle is read at offset 28, the same place used for every
                // CWnd in this code.
                parent = SendMessageA(*(int*)((nint)pView + 28), 4362u, 3u, (int)item);
            } else {
                parent = 0;
            }
            item = (_TREEITEM*)parent;
            while (item != null && !((nint)item == SendMessageA(*(int*)((nint)pView + 28), 4362u, 0u, 0))) {
                if (!(SendMessageA(*(int*)((nint)pView + 28), 4362u, 0u, 0) == (nint)item)) {
                    fsy((CTreeCtrl*)pView, item, 0);
                }
                item = (_TREEITEM*)SendMessageA(*(int*)((nint)pView + 28), 4362u, 3u, (int)item);
            }
        }
    }
    /// <summary>
    /// Keeps three caller-owned pointers, at offsets 624, 576 and 580. None of the objects they
    /// point to is copied.
    /// </summary>
    public static unsafe void eaf(CLocalFiltersDlg* b, CDialog* pdlg, GlobalFilter* opGlobalFilter, std.dn* opJavaClassesSelected) {
        *(int*)((nint)b + 624) = (int)pdlg;
        *(int*)((nint)b + 576) = (int)opJavaClassesSelected;
        *(int*)((nint)b + 580) = (int)opGlobalFilter;
    }
    /// <summary>
    /// Calls the base handler fcw first. When the window is shown, it calls eah with wParam and
    /// lParam both 0, so dzw receives a null view and returns at once.
    /// </summary>
    public static unsafe void eag(CLocalFiltersDlg* b, int bShow, uint nStatus) {
        fcw((CWnd*)b);
        if (bShow != 0) {
            eah(b, 0u, 0);
        }
    }
    /// <summary>
    /// fkv runs with 1 before the index at 352 is read, so the exchange in dzt can update that
    /// field first. The member view is splitter pane row 0, column 1, taken from the splitter at
    /// offset 356.
    /// </summary>
    public static unsafe void eai(CLocalFiltersDlg* b) {
        fkv((CWnd*)b, 1);
        CMemberView* memberView = (CMemberView*)frx((CSplitterWnd*)((nint)b + 356), 0, 1);
        _TREEITEM* item;
        int index = *(int*)((nint)b + 352);
        // Message 336 is CB_GETITEMDATA. The data stored with the selected entry of the combo box
        // at 192 is used directly as a tree item handle.
        item = (_TREEITEM*)SendMessageA(*(int*)((nint)b + 192 + 28), 336u, (uint)index, 0);
        // TVM_SELECTITEM (4363) with TVGN_CARET (5) selects the item. Flag TVGN_FIRSTVISIBLE (9)
        // then scrolls it to the top of the view, and ftc runs last on the view.
        SendMessageA(*(int*)((nint)memberView + 28), 4363u, 5u, (int)item);
        SendMessageA(*(int*)((nint)memberView + 28), 4363u, 9u, (int)item);
        ftc((CWnd*)memberView);
    }
    /// <summary>
    /// Returns the address of the payload at node+12 through ftk.
    /// </summary>
    public static unsafe std.ff* eal(std.dr.iterator* b) {
        std.ff* value = ftk(*(int*)b);
        return value;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool eam(std.dr.const_iterator* b, std.dr.const_iterator* _Right) {
        // Two iterators are equal when they hold the same node address.
        return *(int*)b == *(int*)_Right;
    }
    public static unsafe std.el._Node* ean(std.dr.const_iterator* b) {
        int node = *(int*)b;
        return (std.el._Node*)node;
    }
    /// <summary>
    /// A default iterator holds a null node and refers to no container.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.dr.iterator* eap(std.dr.iterator* b) {
        *(int*)b = 0;
        return b;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.dr.iterator* eap(std.dr.iterator* b, std.el._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }
    /// <summary>
    /// Pre-increment through eav; ear below does the pre-decrement through eau.
    /// </summary>
    public static unsafe std.dr.iterator* eaq(std.dr.iterator* b) {
        eav((std.dr.const_iterator*)b);
        std.dr.iterator* result = b;
        return result;
    }
    public static unsafe std.dr.iterator* ear(std.dr.iterator* b) {
        eau((std.dr.const_iterator*)b);
        std.dr.iterator* result = b;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool eas(std.dr.const_iterator* b, std.dr.const_iterator* _Right) {
        return *(int*)b != *(int*)_Right;
    }
    /// <summary>
    /// Moves to the in-order predecessor. On the head, the iterator takes the head's right link,
    /// which in this tree layout holds the largest node, so decrementing end reaches the last
    /// element. Otherwise, a non-nil left subtree gives its rightmost node through fiz.
    /// </summary>
    public static unsafe void eau(std.dr.const_iterator* b) {
        if (*fiw(*(int*)b) != 0) {
            *(int*)b = *(int*)fhv(*(int*)b);
        } else if (*fiw(*(int*)fht(*(int*)b)) == 0) {
            *(int*)b = fiz(*(int*)fht(*(int*)b));
        } else {
            // The climb runs while the node is its parent's left child. If it reaches the nil
            // head, the iterator is not changed, so decrementing the first element leaves it where
            // it was, unlike eav, which always stores the parent.
            std.el._Node* parent;
            int node = *(int*)b;
            while (true) {
                parent = (std.el._Node*)*(int*)fhu(node);
                if (*fiw(parent) != 0 || node != *(int*)fht(parent)) {
                    break;
                }
                node = (int)parent;
            }
            if (*fiw(parent) == 0) {
                *(int*)b = (int)parent;
            }
        }
    }
    /// <summary>
    /// Successor step for nil flag 17, with the same cases as duj: stay on the head, go to the
    /// leftmost node of the right subtree through fja, or climb until arriving from a left child.
    /// </summary>
    public static unsafe void eav(std.dr.const_iterator* b) {
        if (*fiw(*(int*)b) != 0) {
        } else if (*fiw(*(int*)fhv(*(int*)b)) == 0) {
            *(int*)b = fja(*(int*)fhv(*(int*)b));
        } else {
            std.el._Node* parent;
            while (true) {
                parent = (std.el._Node*)*(int*)fhu(*(int*)b);
                if (*fiw(parent) != 0 || *(int*)b != *(int*)fhv(parent)) {
                    break;
                }
                *(int*)b = (int)parent;
            }
            *(int*)b = (int)parent;
        }
    }
    /// <summary>
    /// Releases the CString payload through eay, then frees the node when bit 0 of flags is set.
    /// </summary>
    public static unsafe void* eax(std.el._Node* b, uint flags) {
        eay(b);
        if ((flags & 1u) != 0u) {
            delete((void*)b);
        }
        std.el._Node* result = b;
        return (void*)result;
    }
    public static unsafe void ebf(CMemberView* b, CDC* pDC) {
    }
    /// <summary>
    /// The changed item is itemNew.hItem, at offset 60 of NMTREEVIEWA. That offset follows the
    /// 12-byte header, the 4-byte action, the 40-byte itemOld and itemNew's 4-byte mask. The item
    /// is posted as WM_USER+3 to the window three parents up, so eah runs later from the message
    /// loop.
    /// </summary>
    public static unsafe void ebg(CMemberView* b, tagNMHDR* pNMHDR, int* pResult) {
        uint item;
        tagNMTREEVIEWA* treeView = (tagNMTREEVIEWA*)pNMHDR;
        CWnd* owner = euq(GetParent(*(int*)((nint)euq(GetParent(*(int*)((nint)euq(GetParent(*(int*)((nint)b + 28))) + 28))) + 28)));
        item = (uint)(*(int*)((nint)treeView + 60));
        PostMessageA(*(int*)((nint)owner + 28), 1027u, item, (int)b);
        *pResult = 0;
    }
    /// <summary>
    /// Adds bit 256 (TVS_CHECKBOXES) to the GWL_STYLE (-16) value of the view's own window. With a
    /// null view, both the read and the write get handle 0.
    /// </summary>
    public static unsafe void ebh(CMemberView* b) {
        int getHandle;
        if (b == null) {
            getHandle = 0;
        } else {
            getHandle = *(int*)((nint)b + 28);
        }
        int setHandle;
        if (b == null) {
            setHandle = 0;
        } else {
            setHandle = *(int*)((nint)b + 28);
        }
        SetWindowLongA(setHandle, -16, GetWindowLongA(getHandle, -16) | 256);
    }
    /// <summary>
    /// Edits the style at offset 32 of CREATESTRUCTA before the base creation in fuj. The value 177
    /// adds TVS_HASBUTTONS, TVS_DISABLEDRAGDROP, TVS_SHOWSELALWAYS and TVS_NOTOOLTIPS, and -513
    /// clears TVS_TRACKSELECT (0x200).
    /// </summary>
    public static unsafe int ebi(CMemberView* b, tagCREATESTRUCTA* cs) {
        *(int*)((nint)cs + 32) = *(int*)((nint)cs + 32) | 177;
        *(int*)((nint)cs + 32) = *(int*)((nint)cs + 32) & -513;
        int result = fuj((CTreeView*)b, cs);
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool ebk(std.k.const_iterator* b, std.k.const_iterator* _Right) {
        // The iterator holds an element address, so two iterators differ exactly when the
        // addresses differ.
        return *(int*)b != *(int*)_Right;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.kx.iterator* ebl(std.kx.iterator* b, std.lb._Node* _Pnode) {
        *(int*)b = (int)_Pnode;
        return b;
    }
    /// <summary>
    /// Successor step for these nodes, with the nil flag at 17, left link at 0, parent at 4 and
    /// right at 8, following the same cases as duj.
    /// </summary>
    public static unsafe void ebm(std.kx.const_iterator* b) {
        if (*ghd(*(int*)b) != 0) {
        } else if (*ghd(*(int*)ghf(*(int*)b)) == 0) {
            *(int*)b = ghg(*(int*)ghf(*(int*)b));
        } else {
            std.lb._Node* parent;
            while (true) {
                parent = (std.lb._Node*)*(int*)ghe(*(int*)b);
                if (*ghd(parent) != 0 || *(int*)b != *(int*)ghf(parent)) {
                    break;
                }
                *(int*)b = (int)parent;
            }
            *(int*)b = (int)parent;
        }
    }
    /// <summary>
    /// Advances to the next string element. Each one is 28 bytes: a 16-byte buffer at 4, the size
    /// at 20 and the capacity at 24, as hkw and eqw read them. For example, an iterator at address
    /// 1000 moves to 1028.
    /// </summary>
    public static unsafe std.k.const_iterator* ebn(std.k.const_iterator* b) {
        *(int*)b = *(int*)b + 28;
        std.k.const_iterator* result = b;
        return result;
    }
    /// <summary>
    /// Dereference: the iterator's element address is the string itself.
    /// </summary>
    public static unsafe std.@string* ebo(std.k.const_iterator* b) {
        int element = *(int*)b;
        return (std.@string*)element;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.k.const_iterator* ebp(std.k.const_iterator* b, std.@string* _Ptr) {
        *(int*)b = (int)_Ptr;
        return b;
    }
    public static unsafe std.@string* ebr(std.k.iterator* b) {
        int element = *(int*)b;
        return (std.@string*)element;
    }
    /// <summary>
    /// Constructor form of dwt. There is no previous data, so b's slot is written without being
    /// read or released.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe _bstr_t* doj(_bstr_t* b, ushort* s) {
        _bstr_t.Data_t* newData = (_bstr_t.Data_t*)@new(12u);
        bool succeeded = false;
        _bstr_t.Data_t* initialized, assigned;
        try {
            if (newData != null) {
                *(int*)((nint)newData + 4) = 0;
                *(int*)((nint)newData + 8) = 1;
                *(int*)newData = (int)SysAllocString(s);
                if (*(int*)newData == 0 && s != null) {
                    _com_issue_error(-2147024882);
                }
                initialized = newData;
            } else {
                initialized = null;
            }
            assigned = initialized;
            succeeded = true;
        } finally {
            if (!succeeded) {
                delete((void*)newData);
            }
        }
        *(int*)b = (int)assigned;
        // A null here can only come from @new returning null. A null s still yields a Data_t.
        if (*(int*)b == 0) {
            _com_issue_error(-2147024882);
        }
        return b;
    }
    /// <summary>
    /// Destructor forwarders such as this one clear the tree and then free its head through efs,
    /// efu, ega or efo.
    /// </summary>
    public static unsafe void ecl(std.i* b) {
        efs((std.e*)b);
    }
    public static unsafe void ecm(std.dn* b) {
        efu((std.ea*)b);
    }
    public static unsafe void ecn(std.dp* b) {
        ega((std.eb*)b);
    }
    public static unsafe void eco(std.v* b) {
        efo((std.q*)b);
    }
    /// <summary>
    /// The container at offset 96 is cleared first, because eer reads the head; hbd then frees the
    /// head.
    /// </summary>
    public static unsafe void ecq(std.op* b) {
        eer((std.op*)((nint)b + 96));
        hbd((std.lk*)((nint)b + 96));
    }
    /// <summary>
    /// Assigns from a char string, where a null pointer gives length 0 and therefore an empty
    /// string. For example, "abc" becomes a 3-char block built by dzo.
    /// </summary>
    public static unsafe ATL.CStringT* ecr(ATL.CStringT* b, sbyte* pszSrc) {
        int length;
        if (pszSrc == null) {
            length = 0;
        } else {
            length = (int)strlen(pszSrc);
        }
        dzo((ATL.CSimpleStringT*)b, pszSrc, length);
        ATL.CStringT* result = b;
        return result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool ect(ATL.CStringT* str1, ATL.CStringT* str2) {
        return _mbscmp(*(int*)str1, *(int*)str2) == 0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool ecu(ATL.CStringT* str1, ATL.CStringT* str2) {
        return _mbscmp(*(int*)str1, *(int*)str2) != 0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe ATL.CComSafeArray* ecw(ATL.CComSafeArray* b, tagSAFEARRAY* psaSrc) {
        *(int*)b = 0;
        int hr = efg(b, psaSrc);
        if (hr < 0) {
            dhf(hr);
        }
        return b;
    }
    /// <summary>
    /// Destroys the held array through efh; the HRESULT it returns is not used.
    /// </summary>
    public static unsafe void ecx(ATL.CComSafeArray* b) {
        int hr = efh(b);
    }
    /// <summary>
    /// Returns the address of the VARIANT at nIndex through eff; nothing is copied.
    /// </summary>
    public static unsafe ATL.CComVariant* ecy(ATL.CComSafeArray* b, int nIndex) {
        ATL.CComVariant* result = eff(b, nIndex);
        return result;
    }
    /// <summary>
    /// Builds an iterator on the head node at b+4, the position past the last element.
    /// </summary>
    public static unsafe std.du.iterator* edb(std.du* b, std.du.iterator* result) {
        fip(result, *(int*)((nint)b + 4));
        return result;
    }
    public static unsafe void edc(std.q* b) {
        efo(b);
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe IVCCollectionPtr* edd(IVCCollectionPtr* b) {
        *(int*)b = 0;
        return b;
    }
    /// <summary>
    /// Raises E_POINTER (0x80004003) when the held interface is null; otherwise returns it without
    /// changing its reference count.
    /// </summary>
    public static unsafe VCProjectEngineLibrary.IVCCollection* edf(IVCCollectionPtr* b) {
        if (*(int*)b == 0) {
            _com_issue_error(-2147467261);
        }
        int pointer = *(int*)b;
        return (VCProjectEngineLibrary.IVCCollection*)pointer;
    }
    /// <summary>
    /// Constructs from a null literal. The pointer is zeroed first, and any nonzero argument raises
    /// E_POINTER.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe ProjectPtr* edg(ProjectPtr* b, int @null) {
        *(int*)b = 0;
        if (@null != 0) {
            _com_issue_error(-2147467261);
        }
        return b;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe ProjectPtr* edh(ProjectPtr* b, _variant_t* varSrc) {
        int hr = efp(b, varSrc);
        if (hr < 0 && hr != -2147467262) {
            _com_issue_error(hr);
        }
        ProjectPtr* result = b;
        return result;
    }
    /// <summary>
    /// Raises E_POINTER when the held interface is null.
    /// </summary>
    public static unsafe EnvDTE.Project* edj(ProjectPtr* b) {
        if (*(int*)b == 0) {
            _com_issue_error(-2147467261);
        }
        int pointer = *(int*)b;
        return (EnvDTE.Project*)pointer;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool edk(ProjectPtr* b, int @null) {
        if (@null != 0) {
            _com_issue_error(-2147467261);
        }
        return *(int*)b == 0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool edl(ProjectPtr* b, int @null) {
        if (@null != 0) {
            _com_issue_error(-2147467261);
        }
        return *(int*)b != 0;
    }
    /// <summary>
    /// Raises E_POINTER when the held interface is null.
    /// </summary>
    public static unsafe EnvDTE._DTE* edn(_DTEPtr* b) {
        if (*(int*)b == 0) {
            _com_issue_error(-2147467261);
        }
        int pointer = *(int*)b;
        return (EnvDTE._DTE*)pointer;
    }
    /// <summary>
    /// True when an interface is held; a nonzero argument raises E_POINTER first.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool edo(_DTEPtr* b, int @null) {
        if (@null != 0) {
            _com_issue_error(-2147467261);
        }
        return *(int*)b != 0;
    }
    /// <summary>
    /// Default constructor: holds no interface.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe ProjectItemsPtr* edp(ProjectItemsPtr* b) {
        *(int*)b = 0;
        return b;
    }
    /// <summary>
    /// Null-literal constructor: zeroes the pointer, then raises E_POINTER for any nonzero
    /// argument.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe ProjectItemsPtr* edp(ProjectItemsPtr* b, int @null) {
        *(int*)b = 0;
        if (@null != 0) {
            _com_issue_error(-2147467261);
        }
        return b;
    }
    /// <summary>
    /// Raises E_POINTER when the held interface is null.
    /// </summary>
    public static unsafe EnvDTE.ProjectItems* edr(ProjectItemsPtr* b) {
        if (*(int*)b == 0) {
            _com_issue_error(-2147467261);
        }
        int pointer = *(int*)b;
        return (EnvDTE.ProjectItems*)pointer;
    }
    public static unsafe void edu(std.e* b) {
        efs(b);
    }
    /// <summary>
    /// Builds an iterator on the head node at b+4 through ewx.
    /// </summary>
    public static unsafe std.e.iterator* edw(std.e* b, std.e.iterator* result) {
        ewx(result, *(int*)((nint)b + 4));
        return result;
    }
    public static unsafe void edz(std.ea* b) {
        efu(b);
    }
    /// <summary>
    /// Stores the head node from b+4 in result, the position past the last element.
    /// </summary>
    public static unsafe std.ea.iterator* eeb(std.ea* b, std.ea.iterator* result) {
        int head = *(int*)((nint)b + 4);
        *(int*)result = head;
        return result;
    }
    /// <summary>
    /// The element count is kept at b+8; eer resets it to 0.
    /// </summary>
    public static unsafe uint eec(std.ea* b) {
        int count = *(int*)((nint)b + 8);
        return (uint)count;
    }
    public static unsafe void eef(std.eb* b) {
        ega(b);
    }
    /// <summary>
    /// Builds an iterator on the head node at b+4 through exf.
    /// </summary>
    public static unsafe std.eb.iterator* eeh(std.eb* b, std.eb.iterator* result) {
        exf(result, *(int*)((nint)b + 4));
        return result;
    }
    public static unsafe uint eei(std.eb* b) {
        int count = *(int*)((nint)b + 8);
        return (uint)count;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.ea.iterator* eem(std.ea.iterator* b) {
        *(int*)b = 0;
        return b;
    }
    /// <summary>
    /// The element is at node+12, after the three links; the head is not checked for.
    /// </summary>
    public static unsafe std.ed* een(std.ea.iterator* b) {
        int element = *(int*)b + 12;
        return (std.ed*)element;
    }
    [System.Runtime.CompilerServices.SpecialName]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    public static unsafe bool eep(std.ea.const_iterator* b, std.ea.const_iterator* _Right) {
        return *(int*)b != *(int*)_Right;
    }

    /// <summary>
    /// im nodes keep their nil flag byte at 73.
    /// </summary>
    public static unsafe sbyte* fly(int node) {
        return (sbyte*)((nint)node + 73);
    }
    public static unsafe sbyte* fly(std.im._Node* node) {
        return fly((int)node);
    }
    public static unsafe int* fma(int node) {
        return (int*)((nint)node + 4);
    }
    public static unsafe int* fmb(int node) {
        return (int*)((nint)node + 8);
    }
    public static unsafe int* fmb(std.im._Node* node) {
        return fmb((int)node);
    }
    /// <summary>
    /// Returns the leftmost node below node by following left links at offset 0 until the next one
    /// is nil. The start node must itself be non-nil.
    /// </summary>
    public static unsafe int fmg(int node) {
        while (*fly(*(int*)node) == 0) {
            node = *(int*)node;
        }
        return node;
    }
    /// <summary>
    /// el nodes keep their nil flag at 17, with the left link at 0 (fht), the parent at 4 (fhu) and
    /// the right at 8 (fhv).
    /// </summary>
    public static unsafe sbyte* fiw(int node) {
        return (sbyte*)((nint)node + 17);
    }
    public static unsafe sbyte* fiw(std.el._Node* node) {
        return fiw((int)node);
    }
    public static unsafe int* fht(int node) {
        return (int*)node;
    }
    public static unsafe int* fht(std.el._Node* node) {
        return fht((int)node);
    }
    public static unsafe int* fhu(int node) {
        return (int*)((nint)node + 4);
    }
    public static unsafe int* fhv(int node) {
        return (int*)((nint)node + 8);
    }
    public static unsafe int* fhv(std.el._Node* node) {
        return fhv((int)node);
    }
    /// <summary>
    /// Returns the rightmost node below node, following right links until the next one is nil.
    /// </summary>
    public static unsafe int fiz(int node) {
        while (*fiw(*fhv(node)) == 0) {
            node = *fhv(node);
        }
        return node;
    }
    /// <summary>
    /// Returns the leftmost node below node, following left links until the next one is nil.
    /// </summary>
    public static unsafe int fja(int node) {
        while (*fiw(*fht(node)) == 0) {
            node = *fht(node);
        }
        return node;
    }
    public static unsafe std.ff* ftk(int node) {
        return (std.ff*)((nint)node + 12);
    }
    public static unsafe void eay(std.el._Node* b) {
        dhg((ATL.CSimpleStringT*)((nint)b + 12));
    }
    /// <summary>
    /// lb nodes keep their nil flag at 17, with the parent at 4 (ghe) and the right link at 8
    /// (ghf).
    /// </summary>
    public static unsafe sbyte* ghd(int node) {
        return (sbyte*)((nint)node + 17);
    }
    public static unsafe sbyte* ghd(std.lb._Node* node) {
        return ghd((int)node);
    }
    public static unsafe int* ghe(int node) {
        return (int*)((nint)node + 4);
    }
    public static unsafe int* ghf(int node) {
        return (int*)((nint)node + 8);
    }
    public static unsafe int* ghf(std.lb._Node* node) {
        return ghf((int)node);
    }
    /// <summary>
    /// Returns the leftmost lb node by following left links at offset 0 until the next one is nil.
    /// </summary>
    public static unsafe int ghg(int node) {
        while (*ghd(*(int*)node) == 0) {
            node = *(int*)node;
        }
        return node;
    }
    /// <summary>
    /// Payload destroyers such as this one release the CString at node+12 through dhg.
    /// </summary>
    public static unsafe void fng(std.io._Node* b) {
        duu(b);
    }
    public static unsafe void duu(std.io._Node* b) {
        dhg((ATL.CSimpleStringT*)((nint)b + 12));
    }
    public static unsafe void dyu(std.ka._Node* b) {
        dhg((ATL.CSimpleStringT*)((nint)b + 12));
    }
    public static unsafe void eor(std.aa._Node* b) {
        dhg((ATL.CSimpleStringT*)((nint)b + 12));
    }
    public static unsafe void eot(std.eg._Node* b) {
        dhg((ATL.CSimpleStringT*)((nint)b + 12));
    }
    public static unsafe void fke(std.eo._Node* b) {
        dwr(b);
    }
    public static unsafe void fsf(std.ka._Node* b) {
        dyu(b);
    }
    public static unsafe void ffp(JavaPath* b) {
        dhg((ATL.CSimpleStringT*)b);
    }
    /// <summary>
    /// The name (a wide string, 8 inline chars) and the return type (16 inline chars) free only
    /// the buffers they took from the heap.
    /// </summary>
    public static unsafe void fni(CMethodInfo* b) {
        if (*(uint*)((nint)b + 24) >= 8u) {
            delete((void*)*(int*)((nint)b + 4));
        }
        if (*(uint*)((nint)b + 52) >= 16u) {
            delete((void*)*(int*)((nint)b + 32));
        }
    }
    /// <summary>
    /// The head is at b+4, and the head's parent link (offset 4) is the root. The whole tree is
    /// erased and then the head is freed; the count is left as it is.
    /// </summary>
    public static unsafe void dua(std.il* b) {
        int head = *(int*)((nint)b + 4);
        duk(b, (std.io._Node*)*(int*)((nint)head + 4));
        delete((void*)head);
    }
    public static unsafe void dwd(std.du* b) {
        int head = *(int*)((nint)b + 4);
        dwb(b, (std.eo._Node*)*(int*)((nint)head + 4));
        delete((void*)head);
    }
    public static unsafe void dxy(std.jw* b) {
        int head = *(int*)((nint)b + 4);
        dyn(b, (std.ka._Node*)*(int*)((nint)head + 4));
        delete((void*)head);
    }
    /// <summary>
    /// Frees a subtree of nodes that hold a CString, as duk does for its nodes.
    /// </summary>
    public static unsafe void EraseStringNodes(std.z._Node* _Rootnode) {
        std.z._Node* node = _Rootnode;
        while (*(sbyte*)((nint)node + 17) == 0) {
            EraseStringNodes((std.z._Node*)*(int*)((nint)node + 8));
            node = (std.z._Node*)*(int*)node;
            DestroyNode(_Rootnode);
            delete((void*)_Rootnode);
            _Rootnode = node;
        }
    }
    /// <summary>
    /// Erases every node from the root down, then points the head's left, parent and right links
    /// back at the head and sets the count to 0. That is the empty state the iterator steps
    /// recognise. The head is kept for hbd to free.
    /// </summary>
    public static unsafe void eer(std.op* b) {
        int head = *(int*)((nint)b + 4);
        EraseStringNodes((std.z._Node*)*(int*)((nint)head + 4));
        *(int*)head = head;
        *(int*)((nint)head + 4) = head;
        *(int*)((nint)head + 8) = head;
        *(int*)((nint)b + 8) = 0;
    }
    /// <summary>
    /// Frees only the head node, so the other nodes must be erased first, as efs, efu, ega and efo
    /// do through eer.
    /// </summary>
    public static unsafe void hbd(std.lk* b) {
        delete((void*)*(int*)((nint)b + 4));
    }
    public static unsafe void efs(std.e* b) {
        eer((std.op*)b);
        hbd((std.lk*)b);
    }
    public static unsafe void efu(std.ea* b) {
        eer((std.op*)b);
        hbd((std.lk*)b);
    }
    public static unsafe void ega(std.eb* b) {
        eer((std.op*)b);
        hbd((std.lk*)b);
    }
    public static unsafe void efo(std.q* b) {
        eer((std.op*)b);
        hbd((std.lk*)b);
    }
    /// <summary>
    /// Steps an iterator to the next node, as duj does, for nodes whose nil flag is at isnil.
    /// </summary>
    public static unsafe void NextNode(int* iterator, nint isnil) {
        int node = *iterator;
        // Example with root 20, left child 10 and right child 30. From 10, the right link is nil
        // and 10 is 20's left child, so the iterator moves to 20. From 30, the climb passes 20 and
        // stops at the head.
        if (*(sbyte*)((nint)node + isnil) != 0) {
        } else if (*(sbyte*)(*(int*)((nint)node + 8) + isnil) == 0) {
            node = *(int*)((nint)node + 8);
            while (*(sbyte*)(*(int*)node + isnil) == 0) {
                node = *(int*)node;
            }
            *iterator = node;
        } else {
            int parent;
            while (true) {
                parent = *(int*)((nint)node + 4);
                if (*(sbyte*)((nint)parent + isnil) != 0 || node != *(int*)((nint)parent + 8)) {
                    break;
                }
                node = parent;
            }
            *iterator = parent;
        }
    }
    /// <summary>
    /// These wrappers pass the nil-flag offset of each node type: 17 for e and ea nodes, 121 for du
    /// nodes.
    /// </summary>
    public static unsafe void dgr(std.e.const_iterator* b) {
        NextNode((int*)b, 17);
    }
    public static unsafe void dti(std.ea.const_iterator* b) {
        NextNode((int*)b, 17);
    }
    public static unsafe void dwn(std.du.const_iterator* b) {
        NextNode((int*)b, 121);
    }
    /// <summary>
    /// Points the iterator at a raw node address, which may be the head.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.e.iterator* ewx(std.e.iterator* b, int _Pnode) {
        *(int*)b = _Pnode;
        return b;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.eb.iterator* exf(std.eb.iterator* b, int _Pnode) {
        *(int*)b = _Pnode;
        return b;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public static unsafe std.du.iterator* fip(std.du.iterator* b, int _Pnode) {
        *(int*)b = _Pnode;
        return b;
    }
    /// <summary>
    /// The chars follow a 16-byte header: string manager, nDataLength, nAllocLength and nRefs.
    /// The old data is released only after the copy, so the source may be the string itself.
    /// </summary>
    public static unsafe void dzo(ATL.CSimpleStringT* b, sbyte* pszSrc, int nLength) {
        // Example: "abc" with nLength 3 allocates 20 bytes, records length 3, allocation 3 and a
        // count of 1, copies 3 chars to block+16, and leaves b pointing at block+16.
        int block = (int)@new((uint)(16 + nLength + 1));
        *(int*)((nint)block + 4) = nLength;
        *(int*)((nint)block + 8) = nLength;
        *(int*)((nint)block + 12) = 1;
        memcpy((void*)((nint)block + 16), pszSrc, (uint)nLength);
        dhg(b);
        *(int*)b = block + 16;
    }
    /// <summary>
    /// The reference count sits 4 bytes before the chars and the block starts 16 bytes before them.
    /// A null data pointer is skipped. b keeps the old address afterward, so the caller must
    /// overwrite it or stop using it, as dzo does.
    /// </summary>
    public static unsafe void dhg(ATL.CSimpleStringT* b) {
        int data = *(int*)b;
        if (data != 0) {
            *(int*)((nint)data - 4) = *(int*)((nint)data - 4) - 1;
            if (*(int*)((nint)data - 4) <= 0) {
                delete((void*)((nint)data - 16));
            }
        }
    }
    public static unsafe sbyte* hkw(std.@string* b, uint _Off) {
        // Capacity at 24 below 16 means the text is inline at b+4; otherwise b+4 holds a heap
        // pointer. For example, capacity 15 with _Off 2 gives b+6.
        nint chars = *(uint*)((nint)b + 24) >= 16u ? *(int*)((nint)b + 4) : (nint)b + 4;
        return (sbyte*)(chars + _Off);
    }
    /// <summary>
    /// A text longer than the capacity (15 inline chars) moves to a new heap buffer.
    /// </summary>
    public static unsafe std.@string* eqw(std.@string* b, sbyte* _Ptr) {
        uint length = strlen(_Ptr);
        uint capacity = *(uint*)((nint)b + 24);
        if (length > (capacity < 16u ? 15u : capacity)) {
            if (capacity >= 16u) {
                // The old heap buffer is freed before the copy, so _Ptr must not point into b's
                // own text.
                delete((void*)*(int*)((nint)b + 4));
            }
            *(int*)((nint)b + 4) = (int)@new(length + 1u);
            *(uint*)((nint)b + 24) = length < 16u ? 16u : length;
        }
        // Copies length+1 bytes so the terminator comes along, then records the new size at offset
        // 20.
        memcpy(hkw(b, 0u), _Ptr, length + 1u);
        *(uint*)((nint)b + 20) = length;
        return b;
    }
    /// <summary>
    /// Wide-char form of hkw: a capacity below 8 means the chars are inline at b+4.
    /// </summary>
    public static unsafe ushort* gpf(std.wstring* b) {
        return *(uint*)((nint)b + 24) >= 8u ? (ushort*)*(int*)((nint)b + 4) : (ushort*)((nint)b + 4);
    }
    /// <summary>
    /// Releases a _bstr_t's Data_t: the BSTR @0, the char copy @4, the reference count @8.
    /// </summary>
    public static unsafe void dof(int b) {
        *(int*)((nint)b + 8) = *(int*)((nint)b + 8) - 1;
        // When the count reaches 0, the BSTR and the char copy at 4 are freed, then the Data_t
        // itself. dwt and dwu leave the char copy null.
        if (*(int*)((nint)b + 8) == 0) {
            SysFreeString((ushort*)*(int*)b);
            epy((void*)*(int*)((nint)b + 4));
            delete((void*)b);
        }
    }
    /// <summary>
    /// Only VT_DISPATCH (9) and VT_UNKNOWN (13) hold an object; a null one gives E_NOINTERFACE,
    /// any other type DISP_E_TYPEMISMATCH. The pointer stays null on every failure.
    /// </summary>
    public static unsafe int efp(ProjectPtr* b, _variant_t* varSrc) {
        *(int*)b = 0;
        short vt = *(short*)varSrc;
        if (vt != 9 && vt != 13) {
            return -2147352571;
        }
        int unknown = *(int*)((nint)varSrc + 8);
        if (unknown == 0) {
            return -2147467262;
        }
        // QueryInterface writes the result through b. On failure, the pointer stays null as set at
        // the start.
        return QueryInterface(unknown, (int*)b);
    }
    /// <summary>
    /// A null source returns E_INVALIDARG and leaves the held array untouched. Otherwise, the held
    /// array is destroyed before SafeArrayCopy writes the new one into b.
    /// </summary>
    public static unsafe int efg(ATL.CComSafeArray* b, tagSAFEARRAY* psaSrc) {
        if (psaSrc == null) {
            return -2147024809;
        }
        efh(b);
        return SafeArrayCopy(psaSrc, (int*)b);
    }
    /// <summary>
    /// Destroys the held array and zeroes the pointer so a second call does nothing. It returns
    /// S_OK when nothing is held.
    /// </summary>
    public static unsafe int efh(ATL.CComSafeArray* b) {
        int hr = 0;
        if (*(int*)b != 0) {
            hr = SafeArrayDestroy((tagSAFEARRAY*)*(int*)b);
            *(int*)b = 0;
        }
        return hr;
    }
    /// <summary>
    /// The element address is pvData (at 12) plus (nIndex minus the lower bound at 20) times 16
    /// bytes per VARIANT. For example, lower bound 1 and nIndex 3 give pvData+32. The caller must
    /// keep nIndex within the array's bounds.
    /// </summary>
    public static unsafe ATL.CComVariant* eff(ATL.CComSafeArray* b, int nIndex) {
        int psa = *(int*)b;
        int element = *(int*)((nint)psa + 12) + (nIndex - *(int*)((nint)psa + 20)) * 16;
        return (ATL.CComVariant*)element;
    }
    /// <summary>
    /// ASTRefCount assignment: the new Ref (@0 the AST, @4 the count) counts up first; the old one
    /// counts down and, at 0, is freed with its AST.
    /// </summary>
    public static unsafe antlr.ao* gax(antlr.ao* b, antlr.ao* other) {
        // Counting the new Ref up before counting the old one down makes self-assignment harmless:
        // a shared count of n goes to n+1 and back to n, never reaching 0.
        int reference = *(int*)other;
        if (reference != 0) {
            *(int*)((nint)reference + 4) = *(int*)((nint)reference + 4) + 1;
        }
        int old = *(int*)b;
        if (old != 0) {
            *(int*)((nint)old + 4) = *(int*)((nint)old + 4) - 1;
            if (*(int*)((nint)old + 4) == 0) {
                delete((void*)*(int*)old);
                delete((void*)old);
            }
        }
        *(int*)b = reference;
        return b;
    }
    /// <summary>
    /// The WM_USER+3 handler for what ebg posts: wParam is the tree item, lParam the member view.
    /// </summary>
    public static unsafe int eah(CLocalFiltersDlg* b, uint wParam, int lParam) {
        // Returns 0 as the message result after dzw handles the posted item.
        dzw(b, (CMemberView*)lParam, (_TREEITEM*)wParam);
        return 0;
    }
    /// <summary>
    /// The CMethodInfo flag byte at 56, read as a bool.
    /// </summary>
    public static unsafe bool fsl(CMethodInfo* b) {
        return *(byte*)((nint)b + 56) != 0;
    }
    /// <summary>
    /// The CMethodInfo flag byte at 57, read as a bool.
    /// </summary>
    public static unsafe bool gld(CMethodInfo* b) {
        return *(byte*)((nint)b + 57) != 0;
    }
}

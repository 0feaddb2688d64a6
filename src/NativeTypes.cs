/*
 * Declares the module's MFC, COM, Windows and project types as fieldless structs whose Size fixes
 * sizeof, so code can allocate them with Module.@new and reach fields by byte offset from a
 * pointer. The sizes follow a 32-bit layout, where handles and pointers are 4-byte ints.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct CDataExchange { }
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CWnd { }
[StructLayout(LayoutKind.Sequential, Size = 112)]
internal struct CDialog { }
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CTreeCtrl { }
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CTreeView { }
[StructLayout(LayoutKind.Sequential, Size = 80)]
internal struct CMemberView { }
[StructLayout(LayoutKind.Sequential, Size = 220)]
internal struct CSplitterWnd { }
[StructLayout(LayoutKind.Sequential, Size = 64)]
internal struct CWinThread { }
[StructLayout(LayoutKind.Sequential, Size = 68)]
internal struct CInvokeLater { }
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct CInvokeCode { }
[StructLayout(LayoutKind.Sequential, Size = 784)]
internal struct CGlobalFiltersDlg { }
[StructLayout(LayoutKind.Sequential, Size = 276)]
internal struct CImplInterfacesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 276)]
internal struct CImplMethodsDlg { }
[StructLayout(LayoutKind.Sequential, Size = 712)]
internal struct CInstalledJVMs { }
[StructLayout(LayoutKind.Sequential, Size = 272)]
internal struct CJNIClassesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 1148)]
internal struct CJVMInfoDlg { }
[StructLayout(LayoutKind.Sequential, Size = 628)]
internal struct CLocalFiltersDlg { }
[StructLayout(LayoutKind.Sequential, Size = 524)]
internal struct CSelectClassesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 1024)]
internal struct CSubstitutesDlg { }
[StructLayout(LayoutKind.Sequential, Size = 108)]
internal struct JavaPath { }
[StructLayout(LayoutKind.Sequential, Size = 60)]
internal struct CMethodInfo { }
[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct CFieldInfo { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _variant_t { }
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct tagVARIANT { }
/// <summary>
/// Holds one pointer to its Data_t, which the tests read with the wide string pointer at offset 0
/// and a reference count at offset 8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _bstr_t {
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    internal struct Data_t { }
}
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct tagSAFEARRAY { }
[StructLayout(LayoutKind.Sequential, Size = 12)]
internal struct tagNMHDR { }
[StructLayout(LayoutKind.Sequential, Size = 104)]
internal struct tagNMTREEVIEWA { }
[StructLayout(LayoutKind.Sequential, Size = 48)]
internal struct tagCREATESTRUCTA { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct IVCCollectionPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ProjectPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct _DTEPtr { }
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct ProjectItemsPtr { }
internal struct less_javapath { }
internal struct GlobalFilter { }
internal struct CJavaClassProxy { }
internal struct CDC { }
internal struct _TREEITEM { }

/*
 * Lists five project kinds; Unknown is first, so it is the zero default.
 */
namespace OOJNI_NET_AddIn {
    public enum ProjectKind {
        Unknown,
        CPP,
        CS,
        VB,
        JSL
    }
}

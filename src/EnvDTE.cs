/*
 * Declares three EnvDTE types as empty structs, with no size or fields.
 */
namespace EnvDTE {
    internal struct Project { }
    internal struct ProjectItems { }
    internal struct _DTE { }
}

/*
 * Declares IVCCollection as an empty struct, with no size or fields.
 */
namespace VCProjectEngineLibrary {
    internal struct IVCCollection { }
}

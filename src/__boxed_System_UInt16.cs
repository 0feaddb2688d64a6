/// <summary>
/// Holds one UInt16 in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_UInt16 {
    public System.UInt16 value;
}

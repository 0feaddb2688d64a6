/// <summary>
/// Holds one UInt32 in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_UInt32 {
    public System.UInt32 value;
}

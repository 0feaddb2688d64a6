/// <summary>
/// Holds one Byte in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_Byte {
    public System.Byte value;
}

/// <summary>
/// Holds one Int32 in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_Int32 {
    public System.Int32 value;
}

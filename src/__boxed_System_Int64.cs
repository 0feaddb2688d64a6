/// <summary>
/// Holds one Int64 in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_Int64 {
    public System.Int64 value;
}

/// <summary>
/// Holds one Int16 in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_Int16 {
    public System.Int16 value;
}

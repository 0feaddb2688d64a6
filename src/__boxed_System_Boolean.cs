/// <summary>
/// Holds one Boolean in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_Boolean {
    public System.Boolean value;
}

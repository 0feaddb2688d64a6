/// <summary>
/// Holds one Double in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_Double {
    public System.Double value;
}

/// <summary>
/// Holds one Single in a class, giving a shared mutable reference.
/// </summary>
internal class __boxed_System_Single {
    public System.Single value;
}

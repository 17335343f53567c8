namespace EvdeNor
{
    /// <summary>
    /// The contract of a view controller as ViewController declares it. No caller reaches a controller
    /// through this interface; it holds no members beyond what ViewController itself declares.
    /// </summary>
    public interface IViewController
    {
    }
}

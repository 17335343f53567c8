/*
 * Three priority levels with implicit values 0 to 2. Low is the default.
 */
namespace BelteTroTypes
{
    public enum TPriority
    {
        Low,
        Moderate,
        High,
    }
}

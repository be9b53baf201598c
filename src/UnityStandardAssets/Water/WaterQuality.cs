/*
 * Values ascend from Low 0 to High 2, though the members are declared in reverse order.
 */
namespace UnityStandardAssets.Water
{
    public enum WaterQuality
    {
        High = 2,
        Medium = 1,
        Low = 0,
    }
}

/// <summary>
/// Whether TouchHand tracks the pointer (On) or stays idle (Off).
/// </summary>
public enum TouchMode
{
    On,
    Off,
}

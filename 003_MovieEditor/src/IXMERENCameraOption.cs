/// <summary>
/// Camera move flags sent to the scene by ViewWindow: one direction bit OR-ed with either fast
/// move or snap.
/// </summary>
[System.Flags]
public enum IXMERENCameraOption
{
    OPTION_FORWARD = 0x01,
    OPTION_BACKWARD = 0x02,
    OPTION_LEFTWARD = 0x04,
    OPTION_RIGHTWARD = 0x08,
    OPTION_FASTMOVE = 0x10,
    OPTION_SNAP = 0x20,
}

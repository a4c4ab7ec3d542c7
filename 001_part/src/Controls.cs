using System;

public static class Controls
{
    [Flags]
    public enum InputFlags
    {
        None = 0,
        Up = 1,
        Down = 2,
        Left = 4,
        Right = 8,
        Touch = 16,
        Ignite = 32
    }
}

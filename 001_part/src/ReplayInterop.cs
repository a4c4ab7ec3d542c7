/*
 * Bridges replay input to native exports: ReadInput advances the native replay once and turns the
 * per-step queries into a Controls.InputFlags value plus a no-switch flag and dynamite count,
 * while RecordInput splits a flags value back into the separate booleans that RecordMove takes.
 */
using System.Runtime.InteropServices;

public abstract partial class ReplayInterop
{
    public abstract bool Begin(ReplayStep step);
    public abstract void Begin();
    public abstract void Finish();

    [DllImport("LevelImport.dll", EntryPoint = "NextReplayStep")]
    protected static extern void NextReplayStep();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayUp")]
    protected static extern int ReplayUp();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayDown")]
    protected static extern int ReplayDown();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayLeft")]
    protected static extern int ReplayLeft();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayRight")]
    protected static extern int ReplayRight();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayTouch")]
    protected static extern int ReplayTouch();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayIgnit")]
    protected static extern int ReplayIgnit();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayNoSwitch")]
    protected static extern int ReplayNoSwitch();

    [DllImport("LevelImport.dll", EntryPoint = "ReplayDynamite")]
    protected static extern short ReplayDynamite();

    /// <summary>
    /// Under default marshalling each bool is passed as a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("LevelImport.dll", EntryPoint = "RecordMove")]
    protected static extern void RecordMove(bool up, bool down, bool left, bool right, bool touch, bool ignite, bool noSwitch, int dynamite);

    /// <summary>
    /// Protected, so only subclasses create instances; they supply Begin and Finish.
    /// </summary>
    protected ReplayInterop()
    {
    }

    public Controls.InputFlags ReadInput(out bool noSwitch, out int dynamite)
    {
        Controls.InputFlags flags = 0;
        // Called once per ReadInput, before any query, so each call moves the replay on by one
        // step.
        NextReplayStep();
        noSwitch = ReplayNoSwitch() == 1;
        // The native short is widened to int with its value unchanged.
        dynamite = ReplayDynamite();

        // Only a return of exactly 1 sets a flag; 0 or any other value leaves it clear, since
        // flags starts at 0.
        if (ReplayUp() == 1)
            flags |= Controls.InputFlags.Up;
        if (ReplayDown() == 1)
            flags |= Controls.InputFlags.Down;
        if (ReplayLeft() == 1)
            flags |= Controls.InputFlags.Left;
        if (ReplayRight() == 1)
            flags |= Controls.InputFlags.Right;
        if (ReplayTouch() == 1)
            flags |= Controls.InputFlags.Touch;
        if (ReplayIgnit() == 1)
            flags |= Controls.InputFlags.Ignite;

        return flags;
    }

    public void RecordInput(Controls.InputFlags flags, bool noSwitch, int dynamite)
    {
        // Each flag is tested by masking, so other bits don't affect it; Up|Touch gives up and
        // touch true and the rest false.
        bool up = (flags & Controls.InputFlags.Up) == Controls.InputFlags.Up;
        bool down = (flags & Controls.InputFlags.Down) == Controls.InputFlags.Down;
        bool left = (flags & Controls.InputFlags.Left) == Controls.InputFlags.Left;
        bool right = (flags & Controls.InputFlags.Right) == Controls.InputFlags.Right;
        bool touch = (flags & Controls.InputFlags.Touch) == Controls.InputFlags.Touch;
        bool ignite = (flags & Controls.InputFlags.Ignite) == Controls.InputFlags.Ignite;
        RecordMove(up, down, left, right, touch, ignite, noSwitch, dynamite);
    }
}

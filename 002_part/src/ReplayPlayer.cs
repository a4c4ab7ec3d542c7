/*
 * Bridges game input and the LevelImport replay functions. ReadMove pulls one recorded step and
 * turns the per-direction answers into Controls.InputFlags, and WriteMove splits a flags value
 * back into the booleans RecordMove takes. MoveRecord pairs one input with a Consumed mark, and
 * subclasses supply Execute, Advance and Reset.
 */
using System.Runtime.InteropServices;

public sealed class MoveRecord
{
    public ReplayPlayer.ReplayInput Input;
    public bool Consumed;

    public MoveRecord()
    {
    }
}

public abstract partial class ReplayPlayer
{
    public abstract bool Execute(ReplayInput input);
    public abstract void Advance();
    public abstract void Reset();

    #region Imports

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

    [DllImport("LevelImport.dll", EntryPoint = "RecordMove")]
    protected static extern void RecordMove(bool up, bool down, bool left, bool right, bool touch, bool ignite, bool noSwitch, int dynamite);

    #endregion

    protected ReplayPlayer()
    {
    }

    /// <summary>
    /// NextReplayStep must run first so that every following query reads the same new step.
    /// noSwitch and dynamite are set even when no direction flag is.
    /// </summary>
    public Controls.InputFlags ReadMove(out bool noSwitch, out int dynamite)
    {
        Controls.InputFlags input = Controls.InputFlags.None;

        NextReplayStep();

        noSwitch = ReplayNoSwitch() == 1;
        dynamite = ReplayDynamite();

        // Only a return of exactly 1 counts as set; any other value leaves the flag clear. Flags
        // combine, e.g. Up and Touch both answering 1 give Up | Touch.
        if (ReplayUp() == 1)
        {
            input |= Controls.InputFlags.Up;
        }
        if (ReplayDown() == 1)
        {
            input |= Controls.InputFlags.Down;
        }
        if (ReplayLeft() == 1)
        {
            input |= Controls.InputFlags.Left;
        }
        if (ReplayRight() == 1)
        {
            input |= Controls.InputFlags.Right;
        }
        if (ReplayTouch() == 1)
        {
            input |= Controls.InputFlags.Touch;
        }
        if (ReplayIgnit() == 1)
        {
            input |= Controls.InputFlags.Ignite;
        }

        return input;
    }
    public void WriteMove(Controls.InputFlags input, bool noSwitch, int dynamite)
    {
        // Each flag is tested with its mask, so a value holding Left | Ignite sends left and
        // ignite as true and the other four as false, with noSwitch and dynamite passed through.
        RecordMove((input & Controls.InputFlags.Up) == Controls.InputFlags.Up, (input & Controls.InputFlags.Down) == Controls.InputFlags.Down, (input & Controls.InputFlags.Left) == Controls.InputFlags.Left, (input & Controls.InputFlags.Right) == Controls.InputFlags.Right, (input & Controls.InputFlags.Touch) == Controls.InputFlags.Touch, (input & Controls.InputFlags.Ignite) == Controls.InputFlags.Ignite, noSwitch, dynamite);
    }
}

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

public sealed class PlayerInput : ReplayPlayer
{
    private static readonly Buttons[] PadButtons = { Buttons.DPadLeft, Buttons.DPadRight, Buttons.DPadUp, Buttons.DPadDown, Buttons.A, Buttons.B, Buttons.X, Buttons.Y };
    private KeyboardState keys;

    public override bool Execute(ReplayInput input)
    {
        int code = (int)input;
        if (code >= 255 && code < 287)
        {
            GamePadState pad = GamePad.GetState((PlayerIndex)((code - 255) / 8));
            return pad.IsConnected && pad.IsButtonDown(PadButtons[(code - 255) % 8]);
        }
        return code != 0 && keys.IsKeyDown((Keys)code);
    }

    public override void Advance()
    {
        keys = Keyboard.GetState();
    }

    public override void Reset()
    {
        keys = new KeyboardState();
    }

    public Controls.InputFlags Read(GameSettings config, int player)
    {
        if (player == 0)
        {
            return Read(config.Set1Up, config.Set1Down, config.Set1Left, config.Set1Right, config.Set1Fire, config.Set1Bomb)
                | Read(config.Set2Up, config.Set2Down, config.Set2Left, config.Set2Right, config.Set2Fire, config.Set2Bomb);
        }
        return Read(config.WKey, config.SKey, config.AKey, config.DKey, config.LeftControl, config.LeftAlt)
            | Read(config.Set3Up, config.Set3Down, config.Set3Left, config.Set3Right, config.Set3Fire, config.Set3Bomb);
    }

    private Controls.InputFlags Read(int up, int down, int left, int right, int touch, int ignite)
    {
        Controls.InputFlags flags = Controls.InputFlags.None;
        if (Execute((ReplayInput)up))
        {
            flags |= Controls.InputFlags.Up;
        }
        if (Execute((ReplayInput)down))
        {
            flags |= Controls.InputFlags.Down;
        }
        if (Execute((ReplayInput)left))
        {
            flags |= Controls.InputFlags.Left;
        }
        if (Execute((ReplayInput)right))
        {
            flags |= Controls.InputFlags.Right;
        }
        if (Execute((ReplayInput)touch))
        {
            flags |= Controls.InputFlags.Touch;
        }
        if (Execute((ReplayInput)ignite))
        {
            flags |= Controls.InputFlags.Ignite;
        }
        return flags;
    }
}

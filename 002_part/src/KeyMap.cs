/// <summary>
/// Tracks 60 key-pressed flags that subclasses fill in through Refresh and HandleKeyDown.
/// </summary>
public abstract class KeyMap
{
    public bool[] Pressed;
    public abstract void Refresh();
    public abstract void HandleKeyDown(int key);
    public abstract void ApplyScale(float scale);

    protected KeyMap()
    {
        Pressed = new bool[60];
    }

    public void ReleaseAll()
    {
        for (int i = Pressed.GetLowerBound(0); i <= Pressed.GetUpperBound(0); i++)
        {
            Pressed[i] = false;
        }
    }
    /// <summary>
    /// Press and Release throw IndexOutOfRangeException for an index outside 0 to 59.
    /// </summary>
    public void Press(int iIndex)
    {
        Pressed[iIndex] = true;
    }

    public void Release(int iIndex)
    {
        Pressed[iIndex] = false;
    }
}

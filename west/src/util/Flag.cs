/*
 * Nestable suspend counter: the flag is active only when every Suspend has been matched by a
 * Resume.
 */
namespace west.util
{
  public class Flag
  {
    protected int mStatus = 0;

    public Flag()
    {
    }

    public bool Suspended
    {
      get { return mStatus > 0; }
    }

    public bool Active
    {
      get { return !Suspended; }
    }


    public void Suspend()
    {
      mStatus++;
    }

    /// <summary>
    /// Stops at zero, so two Suspend calls and one Resume still leave it suspended, and extra
    /// Resume calls bank nothing.
    /// </summary>
    public void Resume()
    {
      mStatus--;
      if (mStatus < 0)
        mStatus = 0;
    }

    public void Reset()
    {
      mStatus = 0;
    }

  }
}

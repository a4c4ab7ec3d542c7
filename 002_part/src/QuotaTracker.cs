/// <summary>
/// Counts uses against five independent limits. Each TryTake method increments its own counter and
/// returns true only while that counter is below its limit; otherwise it leaves the counter
/// unchanged and returns false. Limits are fixed in the constructor and counters start at zero, so
/// a limit of zero or less refuses every take. The counters are public fields that outside code can
/// reset or change.
/// </summary>
public sealed class QuotaTracker
{
	public int FirstCount;
	protected int FirstLimit;
	public int SecondCount;
	protected int SecondLimit;
	public int ThirdCount;
	protected int ThirdLimit;
	public int FourthCount;
	protected int FourthLimit;
	public int FifthCount;
	protected int FifthLimit;

	public QuotaTracker(int firstLimit, int secondLimit, int thirdLimit, int fourthLimit, int fifthLimit)
	{
		this.FirstLimit = firstLimit;
		this.FirstCount = 0;
		this.SecondLimit = secondLimit;
		this.SecondCount = 0;
		this.ThirdLimit = thirdLimit;
		this.ThirdCount = 0;
		this.FourthLimit = fourthLimit;
		this.FourthCount = 0;
		this.FifthLimit = fifthLimit;
		this.FifthCount = 0;
	}

	/// <summary>
	/// Example: with a limit of 2, the first two calls return true and leave the count at 2, and
	/// the third call returns false.
	/// </summary>
	public bool TryTakeFirst()
	{
		if (this.FirstCount < this.FirstLimit)
		{
			this.FirstCount++;
			return true;
		}
		return false;
	}

	public bool TryTakeSecond()
	{
		if (this.SecondCount < this.SecondLimit)
		{
			this.SecondCount++;
			return true;
		}
		return false;
	}

	public bool TryTakeThird()
	{
		if (this.ThirdCount < this.ThirdLimit)
		{
			this.ThirdCount++;
			return true;
		}
		return false;
	}

	public bool TryTakeFourth()
	{
		if (this.FourthCount < this.FourthLimit)
		{
			this.FourthCount++;
			return true;
		}
		return false;
	}

	public bool TryTakeFifth()
	{
		if (this.FifthCount < this.FifthLimit)
		{
			this.FifthCount++;
			return true;
		}
		return false;
	}
} // QuotaTracker

/// <summary>
/// Abstract source of random values below a maximum, with int and short overloads.
/// </summary>
public abstract class RandomGeneratorBase
{
	public abstract int Next(int maxValue);

	public abstract short Next(short maxValue);
} // RandomGeneratorBase

/*
 * Produces random values below a given maximum. They come from a managed System.Random, or from
 * the native NextRnd export whenever UseNative is true, checked on every call. The seed affects
 * only the managed path.
 */
using System;
using System.Runtime.InteropServices;

public sealed class RandomGenerator : RandomGeneratorBase
{
	private System.Random random;

	public bool UseNative;

	[DllImport("LevelImport.dll", EntryPoint = "NextRnd")]
	protected static extern short NextRnd(short maxValue);

	public RandomGenerator()
	{
		this.random = new System.Random();
	}

	public RandomGenerator(int seed)
	{
		this.random = new System.Random(seed);
	}

	public override int Next(int maxValue)
	{
		if (!this.UseNative)
		{
			return this.random.Next(maxValue);
		}
		// The int is cast to short here, so a maxValue above 32767 wraps before it reaches the
		// native routine.
		return RandomGenerator.NextRnd((short)maxValue);
	}

	public override short Next(short maxValue)
	{
		if (!this.UseNative)
		{
			return (short)this.random.Next(maxValue);
		}
		return RandomGenerator.NextRnd(maxValue);
	}
} // RandomGenerator

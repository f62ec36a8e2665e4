/*
 * Deterministic pseudo-random generator for game logic. The seed (a game time, a long or a byte
 * array) is reduced to one int, which fills a 56-slot table, and every output comes from a lagged
 * subtraction between two table slots that also overwrites one of them. Longs are first hashed
 * with MD5 and byte arrays are folded into an int by Pack, so equal seeds give the same sequence.
 * The ranged, double, byte, choose, pull and shuffle helpers all take values from InternalSample,
 * so the order of calls decides which numbers each one gets.
 */
using Evrino.MadDogs.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
namespace Evrino.MadDogs.Game
{
	public sealed class GameRandom
	{
		/// <summary>
		/// Shared by every instance; only Hash uses it.
		/// </summary>
		private static readonly MD5 HashAlg;

		private const int BIG = int.MaxValue;

		private const int SEED = 161803398;

		private readonly int[] seedArray;

		/// <summary>
		/// inext and inextp are the two table cursors that InternalSample advances; they start 21
		/// apart.
		/// </summary>
		private int inext;

		private int inextp;

		static GameRandom()
		{
			HashAlg = new MD5CryptoServiceProvider();
		}

		public GameRandom(TimeSpan gameTime)
			: this(gameTime.Ticks)
		{
		}

		public GameRandom(long value)
			: this(Hash(value))
		{
		}

		public GameRandom(byte[] value)
			: this(Pack(value))
		{
		}

		private GameRandom(int seed)
		{
			seedArray = new int[56];
			// Math.Abs(int.MinValue) would throw OverflowException, so that seed is mapped to BIG.
			int subtraction = (seed == int.MinValue) ? BIG : Math.Abs(seed);
			int mj = SEED - subtraction;
			seedArray[55] = mj;
			int mk = 1;
			// Spreads the seed over slots 1 to 54 in the order 21*i mod 55, each slot holding the
			// difference of the two values before it, kept non-negative by adding BIG.
			for (int i = 1; i < 55; i++)
			{
				int index = 21 * i % 55;
				seedArray[index] = mk;
				mk = mj - mk;
				if (mk < 0)
				{
					mk += BIG;
				}
				mj = seedArray[index];
			}
			// Four stirring passes subtract the slot 30 positions ahead, so every slot comes to
			// depend on the seed.
			for (int pass = 1; pass < 5; pass++)
			{
				for (int k = 1; k < 56; k++)
				{
					seedArray[k] -= seedArray[1 + (k + 30) % 55];
					if (seedArray[k] < 0)
					{
						seedArray[k] += BIG;
					}
				}
			}
			inext = 0;
			inextp = 21;
		}

		public int Next()
		{
			return InternalSample();
		}

		public int Next(int maxValue)
		{
			if (maxValue < 0)
			{
				throw new ArgumentOutOfRangeException("maxValue", "maxValue should be positive.");
			}
			// Scales a sample in [0, 1), so Next(10) yields 0 to 9 and Next(0) yields 0.
			return (int)(Sample() * (double)maxValue);
		}

		public int Next(int minValue, int maxValue)
		{
			if (minValue > maxValue)
			{
				throw new ArgumentOutOfRangeException("minValue");
			}
			// The range is computed as a long, so wide spans such as -2e9 to 2e9 do not overflow;
			// those spans draw from GetSampleForLargeRange, which uses two samples.
			long range = (long)maxValue - (long)minValue;
			if (range <= int.MaxValue)
			{
				return (int)(Sample() * (double)range) + minValue;
			}
			return (int)((long)(GetSampleForLargeRange() * (double)range) + minValue);
		}

		public void NextBytes(byte[] buffer)
		{
			if (buffer == null)
			{
				throw new ArgumentNullException("buffer");
			}
			for (int i = 0; i < buffer.Length; i++)
			{
				// Keeps the low 8 bits of each sample.
				buffer[i] = (byte)(InternalSample() % 256);
			}
		}

		public double NextDouble()
		{
			return Sample();
		}

		public decimal NextDecimal()
		{
			return SampleDecimal();
		}

		public T Choose<T>(IList<T> list)
		{
			if (list == null) throw new ArgumentNullException("list");
			if (list.Count == 0)
			{
				throw new ArgumentException("Can't choose from empty list.", "list");
			}
			// A one-element list returns its item without drawing, so the sequence does not
			// advance; Pull does the same.
			return (list.Count != 1) ? list[Next(0, list.Count)] : list[0];
		}

		public T Choose<T>(ICollection<T> list)
		{
			if (list == null) throw new ArgumentNullException("list");
			if (list.Count == 0)
			{
				throw new ArgumentException("Can't choose from empty list.", "list");
			}
			return (list.Count != 1) ? list.ElementAt(Next(0, list.Count)) : list.First();
		}

		public T Pull<T>(IList<T> list)
		{
			if (list == null) throw new ArgumentNullException("list");
			if (list.Count == 0)
			{
				throw new ArgumentException("Can't choose from empty list.", "list");
			}
			int index = (list.Count != 1) ? Next(0, list.Count) : 0;
			T result = list[index];
			list.RemoveAt(index);
			return result;
		}

		public T Pull<T>(ICollection<T> list)
		{
			if (list == null) throw new ArgumentNullException("list");
			if (list.Count == 0)
			{
				throw new ArgumentException("Can't choose from empty list.", "list");
			}
			if (list.Count == 1)
			{
				T only = list.First();
				list.Remove(only);
				return only;
			}
			T val = list.ElementAt(Next(0, list.Count));
			// Remove takes out the first element equal to the chosen one.
			list.Remove(val);
			return val;
		}

		public void Shuffle<T>(IList<T> list)
		{
			if (list == null) throw new ArgumentNullException("list");
			// Each position swaps with an index of the unshuffled tail, so every order is equally likely.
			for (int i = 0; i < list.Count; i++)
			{
				int swapIndex = Next(i, list.Count);
				T val = list[swapIndex];
				list[swapIndex] = list[i];
				list[i] = val;
			}
		}

		private double Sample()
		{
			return (double)InternalSample() * 4.6566128752457969E-10;
		}

		private decimal SampleDecimal()
		{
			return (decimal)InternalSample() * new decimal(-1160054543, 10842021, 0, false, 26);
		}

		private double GetSampleForLargeRange()
		{
			int sample = InternalSample();
			// A second draw decides the sign of the first. Adding 2147483646 and dividing by
			// 4294967293 then gives a value from 0 up to just under 1.
			if (InternalSample() % 2 == 0)
			{
				sample = -sample;
			}
			double result = sample;
			result += 2147483646.0;
			return result / 4294967293.0;
		}

		private int InternalSample()
		{
			int locINext = inext;
			int locINextp = inextp;
			if (++locINext >= 56)
			{
				locINext = 1;
			}
			if (++locINextp >= 56)
			{
				locINextp = 1;
			}
			// Subtracts the two cursor slots, wraps a negative result by adding BIG, and stores it
			// back, so each call changes the table for later calls.
			int result = seedArray[locINext] - seedArray[locINextp];
			if (result == BIG)
			{
				result--;
			}
			if (result < 0)
			{
				result += BIG;
			}
			seedArray[locINext] = result;
			inext = locINext;
			inextp = locINextp;
			return result;
		}

		private static int Pack(byte[] block)
		{
			if (block == null) throw new ArgumentNullException("block");
			int result;
			// Zero-pads to a multiple of 4 bytes (5 bytes become 8), then sums the little-endian
			// 32-bit words.
			if (block.Length % 4 != 0)
			{
				int paddedLength = block.Length + (4 - block.Length % 4);
				byte[] padded = new byte[paddedLength];
				Array.Copy(block, padded, block.Length);
				block = padded;
			}
			result = 0;
			for (int i = 0; i < block.Length; i += 4)
			{
				int part = EndianBitConverter.Little.ToInt32(block, i);
				result += part;
			}
			return result;
		}

		private static int Hash(long value)
		{
			// The buffer is one MD5 input block, rounded up to a multiple of 8 and filled with
			// repeated little-endian copies of value before hashing.
			int blockSize = HashAlg.InputBlockSize;
			if (blockSize % 8 != 0)
				blockSize += 8 - blockSize % 8;
			byte[] buffer = new byte[blockSize];
			for (int i = 0; i < buffer.Length; i += 8)
				EndianBitConverter.Little.CopyBytes(value, buffer, i);
			buffer = HashAlg.ComputeHash(buffer);
			return Pack(buffer);
		}
	}
}

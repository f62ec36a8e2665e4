/*
 * Checks that GameRandom's draws depend only on its seed. A 4-byte seed must draw exactly like
 * System.Random seeded with the same int, across each of the overloads used here. Choose, Pull and
 * Shuffle must keep the list's members, and Shuffle must give every order about equally often.
 * Each test builds its own generators from fixed seeds, so the draws, and so the outcomes, repeat
 * from run to run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game;
using Xunit;

// GameRandom shares one hash object across instances and is not thread-safe: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Evrino.MadDogs.Tests
{
    public class GameRandomTests
    {
        [Fact]
        public void SameSeedGivesSameDraws()
        {
            var a = new GameRandom(42L);
            var b = new GameRandom(42L);
            Assert.Equal(Enumerable.Range(0, 20).Select(_ => a.Next(1000)), Enumerable.Range(0, 20).Select(_ => b.Next(1000)));
            // A TimeSpan of 42 ticks must seed the same sequence as the long 42, so their first
            // Next draws agree.
            Assert.Equal(new GameRandom(TimeSpan.FromTicks(42)).Next(), new GameRandom(42L).Next());
        }

        [Fact]
        public void FourByteSeedDrawsLikeSeededSystemRandom()
        {
            // The generator is the classic subtractive one; a 4-byte seed packs to that int seed.
            var game = new GameRandom(BitConverter.GetBytes(12345));
            var system = new Random(12345);
            // Interleaving four overloads for 200 rounds (800 draws) checks both the shared state
            // and how each overload maps a sample to its range.
            for (var i = 0; i < 200; i++)
            {
                Assert.Equal(system.Next(), game.Next());
                Assert.Equal(system.Next(-50, 50), game.Next(-50, 50));
                // This range is int.MaxValue minus int.MinValue, which is 2^32 - 1 wide, wider
                // than int.MaxValue itself.
                Assert.Equal(system.Next(int.MinValue, int.MaxValue), game.Next(int.MinValue, int.MaxValue));
                Assert.Equal(system.NextDouble(), game.NextDouble());
            }
        }

        [Fact]
        public void ChoosePullAndShuffle()
        {
            var random = new GameRandom(7L);
            var list = new List<int> { 1, 2, 3, 4, 5 };

            Assert.Contains(random.Choose(list), list);
            // Choose only reads a member: the list still holds all five.
            Assert.Equal(5, list.Count);

            var shuffled = new List<int>(list);
            random.Shuffle(shuffled);
            // Shuffle only reorders, so sorting the shuffled copy gives back 1 to 5.
            Assert.Equal(list, shuffled.OrderBy(x => x));

            var pulled = new List<int>();
            while (list.Count > 0) pulled.Add(random.Pull(list));
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, pulled.OrderBy(x => x));

            Assert.Throws<ArgumentException>(() => random.Choose(new List<int>()));
        }

        [Fact]
        public void ShuffleGivesEveryOrderAlike()
        {
            var random = new GameRandom(7L);
            var counts = new Dictionary<string, int>();
            for (var i = 0; i < 27000; i++)
            {
                var list = new List<int> { 1, 2, 3 };
                random.Shuffle(list);
                // Concatenating the items turns an order into a key, e.g. [2, 1, 3] becomes "213".
                var order = string.Concat(list);
                counts[order] = counts.TryGetValue(order, out var n) ? n + 1 : 1;
            }
            Assert.Equal(6, counts.Count);
            // Each of the 6 orders expects 27000 / 6 = 4500. The standard deviation is sqrt(27000
            // × 1/6 × 5/6) ≈ 61, so the ±200 band is about 3.3 deviations wide.
            Assert.All(counts.Values, n => Assert.InRange(n, 4300, 4700));
        }
    }
}

/*
 * Checks small utility types: a weighted random bag, the catch-up of skipped game-time cycles,
 * item-count arithmetic, endian byte converters checked against BinaryPrimitives, and a sorted
 * unique set. Each test stands alone.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using Evrino.MadDogs.Game;
using Evrino.MadDogs.Utils;
using Xunit;

namespace Evrino.MadDogs.Tests.Core
{
    public class LeafTests
    {
        [Fact]
        public void MagicBagWeightsChooseAndPullEmptiesTheBag()
        {
            // A fixed seed, so the same sequence of rolls is drawn on every run.
            var random = new GameRandom(3L);
            var bag = new MagicBag<string>();
            bag.Add("rare", 1);
            bag.Add("common", 99);

            var chosen = Enumerable.Range(0, 1000).Select(_ => bag.Choose(random)).ToList();
            // With weights 1 and 99, about 990 of 1000 draws should be "common", and the range 950
            // to 1000 leaves room for chance.
            Assert.InRange(chosen.Count(x => x == "common"), 950, 1000);
            // Choose does not remove items, so both items are still in the bag.
            Assert.Equal(2, bag.Count);

            // Removing an item takes its weight out of the roll.
            bag.RemoveWhere(x => x == "common");
            Assert.All(Enumerable.Range(0, 20), _ => Assert.Equal("rare", bag.Choose(random)));

            bag.Add("x", 5);
            // Pull removes the item it returns, so two pulls drain the bag. Their order is random,
            // which is why they are sorted before comparing.
            var pulled = new[] { bag.Pull(random), bag.Pull(random) };
            Assert.Equal(new[] { "rare", "x" }, pulled.OrderBy(x => x));
            Assert.True(bag.IsEmpty);
            // An empty bag gives null from both Pull and Choose.
            Assert.Null(bag.Pull(random));
            Assert.Null(bag.Choose(random));
        }

        [Theory]
        [InlineData(10, 3, 27, 23)]  // the comment's example: the phase of the last cycle is kept
        [InlineData(10, 3, 12, 3)]   // less than a cycle since the last one: unchanged
        public void GameTimeCompensatesSkippedCycles(long cycle, long last, long current, long expected)
        {
            // Traces for the first row: 27 − 3 = 24 ticks since the last cycle is two whole cycles
            // of 10 plus 4, and the result 3 + 20 = 23 keeps the phase 3. In the second row, 12 −
            // 3 = 9 is under one cycle, so 3 comes back. A zero cycle length throws.
            Assert.Equal(TimeSpan.FromTicks(expected),
                GameTime.CompensateSkipedCycles(TimeSpan.FromTicks(current), TimeSpan.FromTicks(last), TimeSpan.FromTicks(cycle)));
            Assert.Throws<ArgumentOutOfRangeException>(() => GameTime.CompensateSkipedCycles(TimeSpan.Zero, TimeSpan.Zero, TimeSpan.Zero));
        }

        [Fact]
        public void ItemsWithQuantityArithmetic()
        {
            var a = new ItemsWithQuantity { { "a", 5 }, { "c", 1 } };
            var b = new ItemsWithQuantity { { "a", 2 }, { "b", 1 } };

            // Addition sums the counts key by key: a is 5 and 2, giving 7, while b and c each come
            // from one side only.
            var sum = a + b;
            Assert.Equal(new Dictionary<string, int> { { "a", 7 }, { "b", 1 }, { "c", 1 } }, sum.OrderBy(p => p.Key).ToDictionary(p => p.Key, p => p.Value));
            // Keys only in the right operand are dropped, not negated.
            var difference = a - b;
            Assert.Equal(new Dictionary<string, int> { { "a", 3 }, { "c", 1 } }, difference.OrderBy(p => p.Key).ToDictionary(p => p.Key, p => p.Value));
            // Neither operator changed a.
            Assert.Equal(5, a["a"]);
            Assert.Equal("", new ItemsWithQuantity().ToString());
            // A filled collection prints as its pairs inside parentheses, for example "( a: 5, c:
            // 1 )".
            Assert.Equal("( a: 5, c: 1 )", a.ToString());
        }

        [Fact]
        public void EndianConvertersRoundTrip()
        {
            var buffer = new byte[8];
            // Each write is read back both by the converter and by BinaryPrimitives in the same
            // byte order, so the two must agree.
            EndianBitConverter.Little.CopyBytes(0x0102030405060708L, buffer, 0);
            Assert.Equal(0x0102030405060708L, BinaryPrimitives.ReadInt64LittleEndian(buffer));
            Assert.Equal(0x0102030405060708L, EndianBitConverter.Little.ToInt64(buffer, 0));

            EndianBitConverter.Big.CopyBytes(-2, buffer, 2);
            Assert.Equal(-2, BinaryPrimitives.ReadInt32BigEndian(buffer.AsSpan(2)));
            Assert.Equal(-2, EndianBitConverter.Big.ToInt32(buffer, 2));
            // Bytes 0 and 1 still hold the earlier little-endian write; both readers must decode
            // them the same way as a big-endian ushort.
            Assert.Equal(BinaryPrimitives.ReadUInt16BigEndian(buffer), EndianBitConverter.Big.ToUInt16(buffer, 0));
        }

        [Fact]
        public void OrderedSetIsSortedAndUnique()
        {
            // The duplicate "b" is dropped and enumeration is sorted.
            var set = new OrderedSet<string> { "b", "a", "b" };
            Assert.Equal(new[] { "a", "b" }, set);
            Assert.Equal("a", set.Min);
            // Equality holds whatever the insertion order; here it is checked with a null comparer
            // argument and with the set comparer.
            Assert.True(OrderedSet<string>.SortedSetEquals(set, new OrderedSet<string> { "a", "b" }, null));
            Assert.True(OrderedSet<string>.CreateSetComparer().Equals(set, new OrderedSet<string>(new[] { "b", "a" })));
        }
    }
}

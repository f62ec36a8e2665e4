using System;
using System.Linq;
using Evrino.MadDogs.Game;
using Xunit;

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
        }
    }
}

using System;
using System.Linq;

namespace Evrino.MadDogs.Game
{
    /// <summary>
    /// Provides access to different times
    /// </summary>
    public sealed class GameTime
    {
        /// <summary>
        /// Never negative: the constructor and the Span setter reject negative values.
        /// </summary>
        private long gameTime;
        /// <summary>
        /// Total game clock time in ticks since the start of the game.
        /// </summary>
        public long Ticks { get { return this.gameTime; } }
        /// <summary>
        /// Total game clock time in timespan since the start of the game.
        /// </summary>
        public TimeSpan Span
        {
            get { return new TimeSpan(this.gameTime); }
            set
            {
                if (value < TimeSpan.Zero)
                    throw new ArgumentOutOfRangeException("value");

                this.gameTime = value.Ticks;
            }
        }

        public GameTime(TimeSpan gameTime)
        {
            if (gameTime < TimeSpan.Zero)
                throw new ArgumentOutOfRangeException("gameTime");

            this.gameTime = gameTime.Ticks;
        }

        /// <summary>
        /// Compensates all skiped cycles.
        /// </summary>
        /// <param name="lastCycleTime">Previous cycle time.</param>
        public TimeSpan CompensateSkipedCycles(TimeSpan lastCycleTime, TimeSpan cycleTime)
        {
            return CompensateSkipedCycles(this.Span, lastCycleTime, cycleTime);
        }
        /// <summary>
        /// Compensates all cycles.
        /// </summary>
        /// <param name="lastCycleTime">Previous cycle time.</param>
        public static TimeSpan CompensateSkipedCycles(TimeSpan currentTime, TimeSpan lastCycleTime, TimeSpan cycleTime)
        {
            // Cycle time must be positive because it is used as a divisor below.
            if (cycleTime <= TimeSpan.Zero)
                throw new ArgumentOutOfRangeException("cycleTime");
            if (lastCycleTime < TimeSpan.Zero)
                throw new ArgumentOutOfRangeException("lastCycleTime");
            if (currentTime < TimeSpan.Zero)
                throw new ArgumentOutOfRangeException("currentTime");

            // Return lastCycleTime if delta is lower than cycle time.
            if (currentTime - lastCycleTime < cycleTime)
                return lastCycleTime;

            // ------------------ Example ------------------
            // Let's presume we have cycle time of 10 (in gameTime).
            // Then, at gameTime 21.25 it will compute new lastCycleTime at gameTime 20 instead of true 21.25.

            // Offset of lastCycleTime from the nearest full cycle boundary.
            long lastFullCycleTimeOffset = lastCycleTime.Ticks % cycleTime.Ticks;

            // Subtract the difference from the current time.
            long subtractedTime = currentTime.Ticks - lastFullCycleTimeOffset;

            // Find how many cycle times fits in the subtraction result.
            // The remainder is then subtraced and add back the lastCycleTime.
            long lastFullCycleTime = subtractedTime - (subtractedTime % cycleTime.Ticks) + lastFullCycleTimeOffset;
            // Example: cycle 10, last 3, current 27 gives offset 3, subtracted 24, aligned 20,
            // result 23; the phase of lastCycleTime is kept.
            return new TimeSpan(lastFullCycleTime);
        }

        public override string ToString() { return $"Game Time: {Span}"; }
    }
}

/*
 * Represents AI plans as linked chains of steps, each holding an optional NextCommand. GetCommand
 * is called when a step comes due and yields the concrete command at that moment. A stored command
 * is returned as is, while an attack or a move is first rechecked against the unit's current
 * state, giving null when the step no longer applies.
 */
namespace Evrino.MadDogs.Game.Ai
{
    using Commands;
    using Commands.Tactical;
    using Game.Helpers.Tactical;

    public abstract class AiPlannedCommand
    {
        protected AiPlannedCommand(AiPlannedCommand nextCommand)
        {
            NextCommand = nextCommand;
        }

        public abstract Command GetCommand();

        public bool HasNextCommand => NextCommand != null;
        public AiPlannedCommand NextCommand { get; }
    }

    public class AiPlannedSimpleCommand : AiPlannedCommand
    {
        private readonly Command command;

        public AiPlannedSimpleCommand(Command command, AiPlannedCommand nextCommand = null) : base(nextCommand)
        {
            this.command = command;
        }

        public override Command GetCommand()
        {
            return command;
        }
    }
    public class AiPlannedAttackCommand : AiPlannedCommand
    {
        private readonly AiEntityWrapper source;
        private readonly BattleEntity target;

        public AiPlannedAttackCommand(AiEntityWrapper source, BattleEntity target, AiPlannedCommand nextCommand = null) : base(nextCommand)
        {
            this.source = source;
            this.target = target;
        }

        public override Command GetCommand()
        {
            // Null when the source is missing, dead or unable to attack, or when the target has
            // died or become hidden; otherwise the first command from GetAttackCommand, which may
            // itself be null.
            if (source == null || !source.CanAttack || !source.IsAlive)
            {
                return null;
            }
            if (!target.IsAlive || target.IsHidden)
            {
                return null;
            }

            return source.GetAttackCommand(target);
        }
    }
    public class AiPlannedMoveCommand : AiPlannedCommand
    {
        private readonly AiEntityWrapper source;
        private readonly MoveCommand moveCommand;

        public AiPlannedMoveCommand(AiEntityWrapper source, MoveCommand moveCommand, AiPlannedCommand nextCommand = null) : base(nextCommand)
        {
            this.source = source;
            this.moveCommand = moveCommand;
        }

        public override Command GetCommand()
        {
            // The prebuilt move is returned unchanged only while the source is alive, can still
            // move this turn and has action points.
            if (source == null || !source.CanMove || !source.IsAlive)
            {
                return null;
            }
            if (!source.HasActionPoint)
            {
                return null;
            }

            return moveCommand;
        }
    }
}

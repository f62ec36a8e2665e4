using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.CodeDom;
using System.CodeDom.Compiler;
using GameDevWare.Dynamic.Expressions;
using Evrino.MadDogs;
namespace Evrino.MadDogs.GameParameters
{
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class AchievementEventHandlerExpression
	{
		public AchievementEventHandlerExpression.AchievementEventHandlerScope Context { get; private set; }

		static AchievementEventHandlerExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new StrongBox<AchievementEventHandlerExpression.AchievementEventHandlerScope>(null);
				new StrongBox<MissionVictoryType>(MissionVictoryType.TechnicalVictory);
			}
			AotCompilation.RegisterFunc<TrackedEvents, int>();
		}

		public AchievementEventHandlerExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
			{
				throw new ArgumentNullException("syntaxTree");
			}
			this.Context = new AchievementEventHandlerExpression.AchievementEventHandlerScope();
			this.expression = (Expression<Func<TrackedEvents, int>>)AchievementEventHandlerExpression.ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public int Invoke(TrackedEvents events)
		{
			return this.CompileAot().Invoke(events);
		}

		public Func<TrackedEvents, int> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.CompileAot(false);
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<TrackedEvents, int> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.Compile();
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<TrackedEvents, int>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(TrackedEvents events, out int result, ILog log = null)
		{
			result = 0;
			try
			{
				result = this.Invoke(events);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						events + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return false;
		}

		public int InvokeSafe(TrackedEvents events, int result = 0, ILog log = null)
		{
			try
			{
				return this.Invoke(events);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						events + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return result;
		}

		private static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new Type[]
		{
			typeof(TrackedEvents),
			typeof(MissionVictoryType),
			typeof(int),
			typeof(AchievementEventHandlerExpression.AchievementEventHandlerScope)
		}, GameData.TypeResolver);

		private static readonly Binder ExpressionBinder = new Binder(new List<ParameterExpression>
		{
			Expression.Parameter(typeof(TrackedEvents), "events")
		}, typeof(int), AchievementEventHandlerExpression.TypeResolver);

		private readonly Expression<Func<TrackedEvents, int>> expression;

		private Func<TrackedEvents, int> compiledExpression;

		public class AchievementEventHandlerScope
		{
			public AchievementEventHandlerScope()
			{
			}

			public Achievement @this;
		}
	}
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class TrackerEventHandlerExpression
	{
		public TrackerEventHandlerExpression.TrackerEventHandlerScope Context { get; private set; }

		static TrackerEventHandlerExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new StrongBox<TrackerEventHandlerExpression.TrackerEventHandlerScope>(null);
				new StrongBox<MissionVictoryType>(MissionVictoryType.TechnicalVictory);
			}
			AotCompilation.RegisterFunc<TrackedEvents, int>();
		}

		public TrackerEventHandlerExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
			{
				throw new ArgumentNullException("syntaxTree");
			}
			this.Context = new TrackerEventHandlerExpression.TrackerEventHandlerScope();
			this.expression = (Expression<Func<TrackedEvents, int>>)TrackerEventHandlerExpression.ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public int Invoke(TrackedEvents events)
		{
			return this.CompileAot().Invoke(events);
		}

		public Func<TrackedEvents, int> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.CompileAot(false);
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<TrackedEvents, int> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.Compile();
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<TrackedEvents, int>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(TrackedEvents events, out int result, ILog log = null)
		{
			result = 0;
			try
			{
				result = this.Invoke(events);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						events + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return false;
		}

		public int InvokeSafe(TrackedEvents events, int result = 0, ILog log = null)
		{
			try
			{
				return this.Invoke(events);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						events + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return result;
		}

		private static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new Type[]
		{
			typeof(TrackedEvents),
			typeof(MissionVictoryType),
			typeof(int),
			typeof(TrackerEventHandlerExpression.TrackerEventHandlerScope)
		}, GameData.TypeResolver);

		private static readonly Binder ExpressionBinder = new Binder(new List<ParameterExpression>
		{
			Expression.Parameter(typeof(TrackedEvents), "events")
		}, typeof(int), TrackerEventHandlerExpression.TypeResolver);

		private readonly Expression<Func<TrackedEvents, int>> expression;

		private Func<TrackedEvents, int> compiledExpression;

		public class TrackerEventHandlerScope
		{
			public TrackerEventHandlerScope()
			{
			}

			public Tracker @this;
		}
	}
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression
	{
		public WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression.WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaScope Context { get; private set; }

		static WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new StrongBox<WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression.WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaScope>(null);
			}
			AotCompilation.RegisterFunc<double, int>();
		}

		public WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
			{
				throw new ArgumentNullException("syntaxTree");
			}
			this.Context = new WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression.WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaScope();
			this.expression = (Expression<Func<double, int>>)WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression.ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public int Invoke(double rolledValue)
		{
			return this.CompileAot().Invoke(rolledValue);
		}

		public Func<double, int> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.CompileAot(false);
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<double, int> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.Compile();
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<double, int>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(double rolledValue, out int result, ILog log = null)
		{
			result = 0;
			try
			{
				result = this.Invoke(rolledValue);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						rolledValue + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return false;
		}

		public int InvokeSafe(double rolledValue, int result = 0, ILog log = null)
		{
			try
			{
				return this.Invoke(rolledValue);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						rolledValue + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return result;
		}

		private static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new Type[]
		{
			typeof(double),
			typeof(int),
			typeof(WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression.WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaScope)
		}, GameData.TypeResolver);

		private static readonly Binder ExpressionBinder = new Binder(new List<ParameterExpression>
		{
			Expression.Parameter(typeof(double), "rolledValue")
		}, typeof(int), WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaExpression.TypeResolver);

		private readonly Expression<Func<double, int>> expression;

		private Func<double, int> compiledExpression;

		public class WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaScope
		{
			public WeaponModificationsSettingsPreinstalledWeaponModificationsCountFormulaScope()
			{
			}

			public WeaponModificationsSettings @this;
		}
	}
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class WeaponModificationsSettingsInstallationCostFormulaExpression
	{
		public WeaponModificationsSettingsInstallationCostFormulaExpression.WeaponModificationsSettingsInstallationCostFormulaScope Context { get; private set; }

		static WeaponModificationsSettingsInstallationCostFormulaExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new StrongBox<WeaponModificationsSettingsInstallationCostFormulaExpression.WeaponModificationsSettingsInstallationCostFormulaScope>(null);
			}
			AotCompilation.RegisterFunc<int, int>();
		}

		public WeaponModificationsSettingsInstallationCostFormulaExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
			{
				throw new ArgumentNullException("syntaxTree");
			}
			this.Context = new WeaponModificationsSettingsInstallationCostFormulaExpression.WeaponModificationsSettingsInstallationCostFormulaScope();
			this.expression = (Expression<Func<int, int>>)WeaponModificationsSettingsInstallationCostFormulaExpression.ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public int Invoke(int modificationNumber)
		{
			return this.CompileAot().Invoke(modificationNumber);
		}

		public Func<int, int> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.CompileAot(false);
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<int, int> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.Compile();
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<int, int>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(int modificationNumber, out int result, ILog log = null)
		{
			result = 0;
			try
			{
				result = this.Invoke(modificationNumber);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						modificationNumber + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return false;
		}

		public int InvokeSafe(int modificationNumber, int result = 0, ILog log = null)
		{
			try
			{
				return this.Invoke(modificationNumber);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						modificationNumber + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return result;
		}

		private static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new Type[]
		{
			typeof(int),
			typeof(int),
			typeof(WeaponModificationsSettingsInstallationCostFormulaExpression.WeaponModificationsSettingsInstallationCostFormulaScope)
		}, GameData.TypeResolver);

		private static readonly Binder ExpressionBinder = new Binder(new List<ParameterExpression>
		{
			Expression.Parameter(typeof(int), "modificationNumber")
		}, typeof(int), WeaponModificationsSettingsInstallationCostFormulaExpression.TypeResolver);

		private readonly Expression<Func<int, int>> expression;

		private Func<int, int> compiledExpression;

		public class WeaponModificationsSettingsInstallationCostFormulaScope
		{
			public WeaponModificationsSettingsInstallationCostFormulaScope()
			{
			}

			public WeaponModificationsSettings @this;
		}
	}
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class SpecialOfferActivationConditionExpression
	{
		public SpecialOfferActivationConditionExpression.SpecialOfferActivationConditionScope Context { get; private set; }

		static SpecialOfferActivationConditionExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new StrongBox<SpecialOfferActivationConditionExpression.SpecialOfferActivationConditionScope>(null);
			}
			AotCompilation.RegisterFunc<SpecialOfferRequirementContext, bool>();
		}

		public SpecialOfferActivationConditionExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
			{
				throw new ArgumentNullException("syntaxTree");
			}
			this.Context = new SpecialOfferActivationConditionExpression.SpecialOfferActivationConditionScope();
			this.expression = (Expression<Func<SpecialOfferRequirementContext, bool>>)SpecialOfferActivationConditionExpression.ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public bool Invoke(SpecialOfferRequirementContext context)
		{
			return this.CompileAot().Invoke(context);
		}

		public Func<SpecialOfferRequirementContext, bool> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.CompileAot(false);
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<SpecialOfferRequirementContext, bool> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.Compile();
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<SpecialOfferRequirementContext, bool>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(SpecialOfferRequirementContext context, out bool result, ILog log = null)
		{
			result = false;
			try
			{
				result = this.Invoke(context);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						context + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return false;
		}

		public bool InvokeSafe(SpecialOfferRequirementContext context, bool result = false, ILog log = null)
		{
			try
			{
				return this.Invoke(context);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						context + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return result;
		}

		private static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new Type[]
		{
			typeof(SpecialOfferRequirementContext),
			typeof(bool),
			typeof(SpecialOfferActivationConditionExpression.SpecialOfferActivationConditionScope)
		}, GameData.TypeResolver);

		private static readonly Binder ExpressionBinder = new Binder(new List<ParameterExpression>
		{
			Expression.Parameter(typeof(SpecialOfferRequirementContext), "context")
		}, typeof(bool), SpecialOfferActivationConditionExpression.TypeResolver);

		private readonly Expression<Func<SpecialOfferRequirementContext, bool>> expression;

		private Func<SpecialOfferRequirementContext, bool> compiledExpression;

		public class SpecialOfferActivationConditionScope
		{
			public SpecialOfferActivationConditionScope()
			{
			}

			public SpecialOffer @this;
		}
	}
	[GeneratedCode("devenv.exe", "0.0.0.0")]
	public class UiReportTrackersEventHandlerExpression
	{
		public UiReportTrackersEventHandlerExpression.UiReportTrackersEventHandlerScope Context { get; private set; }

		static UiReportTrackersEventHandlerExpression()
		{
			if (typeof(object).Name == string.Empty)
			{
				new StrongBox<UiReportTrackersEventHandlerExpression.UiReportTrackersEventHandlerScope>(null);
				new StrongBox<MissionVictoryType>(MissionVictoryType.TechnicalVictory);
			}
			AotCompilation.RegisterFunc<TrackedEvents, int>();
		}

		public UiReportTrackersEventHandlerExpression(SyntaxTreeNode syntaxTree)
		{
			if (syntaxTree == null)
			{
				throw new ArgumentNullException("syntaxTree");
			}
			this.Context = new UiReportTrackersEventHandlerExpression.UiReportTrackersEventHandlerScope();
			this.expression = (Expression<Func<TrackedEvents, int>>)UiReportTrackersEventHandlerExpression.ExpressionBinder.Bind(syntaxTree, Expression.Constant(this.Context));
		}

		public int Invoke(TrackedEvents events)
		{
			return this.CompileAot().Invoke(events);
		}

		public Func<TrackedEvents, int> CompileAot()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.CompileAot(false);
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Func<TrackedEvents, int> Compile()
		{
			try
			{
				if (this.compiledExpression == null)
				{
					this.compiledExpression = this.expression.Compile();
				}
				return this.compiledExpression;
			}
			catch (Exception ex)
			{
				throw new InvalidOperationException(string.Format("Failed to compile expression '{0}' due errors: {1}{2}", this.ToString(), Environment.NewLine, ex.Message), ex);
			}
		}

		public Expression<Func<TrackedEvents, int>> GetExpression()
		{
			return this.expression;
		}

		public override string ToString()
		{
			return this.expression.ToString();
		}

		public bool TryInvoke(TrackedEvents events, out int result, ILog log = null)
		{
			result = 0;
			try
			{
				result = this.Invoke(events);
				return true;
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						events + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return false;
		}

		public int InvokeSafe(TrackedEvents events, int result = 0, ILog log = null)
		{
			try
			{
				return this.Invoke(events);
			}
			catch (Exception ex)
			{
				if (log != null)
				{
					log.ErrorFormat("An error occurred while executing '{0}' expression with arguments '{1}':{2}{3}", new object[]
					{
						this.ToString(),
						events + string.Empty,
						Environment.NewLine,
						ex
					});
				}
			}
			return result;
		}

		private static readonly ITypeResolver TypeResolver = new KnownTypeResolver(new Type[]
		{
			typeof(TrackedEvents),
			typeof(MissionVictoryType),
			typeof(int),
			typeof(UiReportTrackersEventHandlerExpression.UiReportTrackersEventHandlerScope)
		}, GameData.TypeResolver);

		private static readonly Binder ExpressionBinder = new Binder(new List<ParameterExpression>
		{
			Expression.Parameter(typeof(TrackedEvents), "events")
		}, typeof(int), UiReportTrackersEventHandlerExpression.TypeResolver);

		private readonly Expression<Func<TrackedEvents, int>> expression;

		private Func<TrackedEvents, int> compiledExpression;

		public class UiReportTrackersEventHandlerScope
		{
			public UiReportTrackersEventHandlerScope()
			{
			}

			public UiReportTrackers @this;
		}
	}
}

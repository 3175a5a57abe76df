// Stand-in for the ET framework and the game server's model (ETModel) that load and run this hotfix.
using System.Runtime.CompilerServices;
using GameShareModel;
using GameShareModel.TDEntities;

namespace ETModel
{
	/// <summary>
	/// In this stub, ETTask only wraps a System.Threading.Tasks.Task and awaits through its
	/// TaskAwaiter. The ET framework's ETTask, by contrast, is its own awaiter and does not run on
	/// Task.
	/// </summary>
	[AsyncMethodBuilder(typeof(ETTaskBuilder))]
	public class ETTask
	{
		public readonly Task Task;
		public ETTask(Task task) => Task = task;
		public static ETTask CompletedTask => new(System.Threading.Tasks.Task.CompletedTask);
		public TaskAwaiter GetAwaiter() => Task.GetAwaiter();
	}

	[AsyncMethodBuilder(typeof(ETTaskBuilder<>))]
	public class ETTask<T> : ETTask
	{
		public ETTask(Task<T> task) : base(task) { }
		public new TaskAwaiter<T> GetAwaiter() => ((Task<T>)Task).GetAwaiter();
	}

	public struct ETTaskBuilder
	{
		AsyncTaskMethodBuilder builder;
		public static ETTaskBuilder Create() => default;
		public ETTask Task => new(builder.Task);
		public void SetResult() => builder.SetResult();
		public void SetException(Exception e) => builder.SetException(e);
		public void SetStateMachine(IAsyncStateMachine machine) { }
		public void Start<S>(ref S machine) where S : IAsyncStateMachine => builder.Start(ref machine);
		public void AwaitOnCompleted<A, S>(ref A awaiter, ref S machine) where A : INotifyCompletion where S : IAsyncStateMachine => builder.AwaitOnCompleted(ref awaiter, ref machine);
		public void AwaitUnsafeOnCompleted<A, S>(ref A awaiter, ref S machine) where A : ICriticalNotifyCompletion where S : IAsyncStateMachine => builder.AwaitUnsafeOnCompleted(ref awaiter, ref machine);
	}

	public struct ETTaskBuilder<T>
	{
		AsyncTaskMethodBuilder<T> builder;
		public static ETTaskBuilder<T> Create() => default;
		public ETTask<T> Task => new(builder.Task);
		public void SetResult(T result) => builder.SetResult(result);
		public void SetException(Exception e) => builder.SetException(e);
		public void SetStateMachine(IAsyncStateMachine machine) { }
		public void Start<S>(ref S machine) where S : IAsyncStateMachine => builder.Start(ref machine);
		public void AwaitOnCompleted<A, S>(ref A awaiter, ref S machine) where A : INotifyCompletion where S : IAsyncStateMachine => builder.AwaitOnCompleted(ref awaiter, ref machine);
		public void AwaitUnsafeOnCompleted<A, S>(ref A awaiter, ref S machine) where A : ICriticalNotifyCompletion where S : IAsyncStateMachine => builder.AwaitUnsafeOnCompleted(ref awaiter, ref machine);
	}

	public class ObjectSystemAttribute : Attribute { }
	public abstract class AwakeSystem<T> { public abstract void Awake(T self); }

	public class EventAttribute : Attribute { public EventAttribute(string type) { } }
	public abstract class AEvent { public abstract void Run(); }

	public class AsyncEventAttribute : Attribute { }
	public abstract class AAsyncEvent<T>
	{
		protected abstract ETTask Run(T arg);
		public ETTask Handle(T arg) => Run(arg);
	}
	public static class AsyncEvent { public struct EnterWorld { public Role Role; } }

	[Flags] public enum AppType { Gate = 1, MgGuildDungeon = 2 }
	public static class App { public static AppType AppType; }
	public static class AppTypeHelper { public static bool Is(AppType type, AppType kind) => type.HasFlag(kind); }

	public static class SingleComponent<T> { public static T Instance; }

	public class DData : Dictionary<string, object>
	{
		public string QueryString(string key) => this.GetValueOrDefault(key)?.ToString();
		public int QueryInt(string key) => Convert.ToInt32(this.GetValueOrDefault(key));
	}

	public enum PlayerRecord { InitNameStatus }
	public class Figure { public string Name; }
	public class Player
	{
		readonly HashSet<PlayerRecord> records = new();
		public long Guid;
		public int Diamond;
		public Figure Figure = new();
		public string Name => Figure.Name;
		public bool HasRecord(PlayerRecord record) => records.Contains(record);
		public bool SetRecord(PlayerRecord record) => records.Add(record);
		public bool CheckDiamond(int count) => Diamond >= count;
		public void UseDiamond(int count, string reason) => Diamond -= count;
	}

	public class Role
	{
		public int ZoneCupVoteCoin;
		public string CupMatch;
		public SerProfile SerProfile = new();
		public ChallengeDungeonInfo ChallengeDungeonInfo = new();
		public void AddZoneCupVoteCoin(int num, string source) => ZoneCupVoteCoin += num;
	}

	public class WordFilterComponent { public List<string> Words = new(); }
	public class NameComponent { public Dictionary<string, long> Names = new(); }
	public class DailyBossComponent { public int Loads; }
	public class CupMatchComponent { public string State; }
}

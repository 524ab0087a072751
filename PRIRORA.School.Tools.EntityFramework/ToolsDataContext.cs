using System.CodeDom.Compiler;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using PRIRORA.School.Tools.EntityFramework;

namespace PRIRORA.School.Tools.EntityFramework
{
	/// <summary>
	/// Object context for the ToolsDataContext model. Each ObjectSet property creates its set on
	/// first access and keeps it for the life of the context.
	/// </summary>
	public class ToolsDataContext : ObjectContext
	{
		#region Fields
		private ObjectSet<BaseInfo> _baseInfo;

		private ObjectSet<Log> _log;

		private ObjectSet<Problem> _problem;

		private ObjectSet<SubItem> _subItem;

		private ObjectSet<SubLog> _subLog;

		private ObjectSet<Task> _task;

		private ObjectSet<Typical> _typical;

		#endregion

		/// <summary>
		/// A static constructor runs before any instance constructor, so on Mono the EDM resource
		/// handler is installed before the model is loaded.
		/// </summary>
		static ToolsDataContext()
		{
			MonoEdmResources.Install();
		}

		/// <summary>
		/// Constructs a new <see cref="ToolsDataContext"/> instance using the connection string found in the 'ToolsDataContext' section of the application configuration file.
		/// </summary>
		public ToolsDataContext() : 
				base("name=ToolsDataContext", "ToolsDataContext")
		{
            // Lazy loading is off, so navigation properties stay empty until loaded explicitly or
            // with Include. The generated GetByKey and GetByIdentification extensions take their
            // compiled-query path only with this setting.
            this.ContextOptions.LazyLoadingEnabled = false;
		}

		/// <summary>
		/// Constructs a new <see cref="ToolsDataContext"/> instance using the specified connection string.
		/// </summary>
		/// <param name="connectionString">The connection string to be used for the underlying <see cref="EntityConnection"/>.</param>
		public ToolsDataContext(string connectionString) : 
				base(connectionString, "ToolsDataContext")
        {
            // Keep this setting the same in all three constructors.
            this.ContextOptions.LazyLoadingEnabled = false;
		}

		/// <summary>
		/// Constructs a new <see cref="ToolsDataContext"/> instance using the specified <see cref="EntityConnection"/> object.
		/// </summary>
		/// <param name="connection">The <see cref="EntityConnection"/> to use for this context.</param>
		public ToolsDataContext(EntityConnection connection) : 
				base(connection, "ToolsDataContext")
        {
            this.ContextOptions.LazyLoadingEnabled = false;
		}

		#region ObjectSet Properties

		/// <summary>
		/// The list of <see cref="BaseInfo"/> objects within the context.
		/// </summary>
		public ObjectSet<BaseInfo> BaseInfo
		{
			get
			{
				if ((_baseInfo == null))
				{
					// The name must match the entity set name in the model's container, or
					// CreateObjectSet throws.
					_baseInfo = CreateObjectSet<BaseInfo>("BaseInfo");
				}
				return _baseInfo;
			}
		}

		/// <summary>
		/// The list of <see cref="Log"/> objects within the context.
		/// </summary>
		public ObjectSet<Log> Log
		{
			get
			{
				if ((_log == null))
				{
					_log = CreateObjectSet<Log>("Log");
				}
				return _log;
			}
		}

		/// <summary>
		/// The list of <see cref="Problem"/> objects within the context.
		/// </summary>
		public ObjectSet<Problem> Problem
		{
			get
			{
				if ((_problem == null))
				{
					_problem = CreateObjectSet<Problem>("Problem");
				}
				return _problem;
			}
		}

		/// <summary>
		/// The list of <see cref="SubItem"/> objects within the context.
		/// </summary>
		public ObjectSet<SubItem> SubItem
		{
			get
			{
				if ((_subItem == null))
				{
					_subItem = CreateObjectSet<SubItem>("SubItem");
				}
				return _subItem;
			}
		}

		/// <summary>
		/// The list of <see cref="SubLog"/> objects within the context.
		/// </summary>
		public ObjectSet<SubLog> SubLog
		{
			get
			{
				if ((_subLog == null))
				{
					_subLog = CreateObjectSet<SubLog>("SubLog");
				}
				return _subLog;
			}
		}

		/// <summary>
		/// The list of <see cref="Task"/> objects within the context.
		/// </summary>
		public ObjectSet<Task> Task
		{
			get
			{
				if ((_task == null))
				{
					_task = CreateObjectSet<Task>("Task");
				}
				return _task;
			}
		}

		/// <summary>
		/// The list of <see cref="Typical"/> objects within the context.
		/// </summary>
		public ObjectSet<Typical> Typical
		{
			get
			{
				if ((_typical == null))
				{
					_typical = CreateObjectSet<Typical>("Typical");
				}
				return _typical;
			}
		}

		#endregion

	}
}

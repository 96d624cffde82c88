/*
 * Holds one named, typed field value and tracks whether it is empty, changed, or settled after a
 * load or save. Assigning Value first passes the new value through every ValueChanged handler,
 * which may veto or replace it. The setter then stores the value, checks its type and sets the
 * state, and raises StateChanged only when the state actually moves. Text turns enum values into
 * localized strings from file-based resources beside the assembly.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	/// EntityAttribute的 实际内容
	/// </summary>
	[Serializable]
	public class EntityAttribute
	{
		/// <summary>
		/// Null means no value, Dirty follows a non-null assignment, and OnAfterLoad or OnAfterSave
		/// turn Dirty into Browse.
		/// </summary>
		public enum AttributeState
		{
			Null = 0,
			Browse,
			Dirty,
			Original
		};

		/// <summary>
		/// A handler returns false to veto, and through ref it may replace the value that later
		/// handlers and the store see.
		/// </summary>
		public delegate bool AttributeValueChanged(EntityAttribute attr, ref object NewValue);
		public delegate void AttributeStateChanged(EntityAttribute attr, AttributeState oldState);
		public event AttributeValueChanged ValueChanged=null;
		public event AttributeStateChanged StateChanged=null;

        const string RESOURCEPREFIX_ENUMS = "EnumStrings";
        /// <summary>
        /// Created once per type, shared by all instances, from EnumStrings resource files in the
        /// assembly's directory.
        /// </summary>
        static ResourceManager m_ResourceManager = CreateEnumResourceManager();

        protected string m_Name;
		protected object m_Value;
		protected object m_OldValue;
		protected int m_MaxLength;
		protected Type m_Type;
		protected AttributeState m_State;

		public EntityAttribute(string Name, int MaxLength, Type AttributeType)
		{
            m_Name = Name;
            m_MaxLength = MaxLength;
            m_Type = AttributeType;
            m_State = AttributeState.Null;
		}
	
		public void OnAfterLoad()
		{
			if(m_State==AttributeState.Dirty)m_State=AttributeState.Browse;
		}
		
		public void OnAfterSave()
		{
			if(m_State==AttributeState.Dirty)m_State=AttributeState.Browse;
		}

		public AttributeState State
		{
			get{return m_State;}
		}
		public string Name
		{
			get{return m_Name;}
			set{m_Name=value;}
		}
		public Type AttributeType
		{
			get{return m_Type;}
			set{m_Type=value;}
		}
		public int MaxLength
		{
			get{return m_MaxLength;}
			set{m_MaxLength=value;}
		}
		public object Value
		{
			get{return m_Value;}
			set{
				AttributeState oldstate=m_State;
				// A null current value always proceeds, so assigning null to an empty attribute
				// still runs the handlers.
				if(m_Value==null || m_Value.Equals(value)==false)
				{
					bool _decline=false;
					if(ValueChanged!=null)
					{
						foreach (AttributeValueChanged factory in ValueChanged.GetInvocationList())
						{
							// After the first veto the short-circuit skips the remaining handlers.
							_decline=_decline || !factory(this,ref value);
						}
					}
					if(_decline==false)
					{
						if(value!=null)
						{
							// Exact type or any assignable subtype passes, for example a string
							// for an object-typed attribute.
							if ( value.GetType() != AttributeType 
								&&  AttributeType.IsInstanceOfType(value) == false )
								throw new BaseEntityException("Cannot set attribute "+this.Name+" with type "+value.GetType().Name+"; expecting type "+this.AttributeType.Name);
							m_State=AttributeState.Dirty;
						}
						else
						{
							m_State = AttributeState.Null;
						}
						m_Value=value;
					}
					else
						throw new BaseEntityException("Attribute "+m_Name+" cannot be set to '"+value+"'");
				}
				// A second edit goes from Dirty to Dirty and raises nothing, and OnAfterLoad and
				// OnAfterSave never raise this event.
				if(oldstate!=m_State)
					if(StateChanged!=null)StateChanged(this,oldstate);
			}
		}

		public string Text
		{
			get
			{
				string _Values=string.Empty;
				if(m_Type.IsEnum==true && this.Value!=null)
				{
					CultureInfo ui =  Thread.CurrentThread.CurrentUICulture;
					try
					{
						// The key is the enum's full type name plus the member name, for example
						// "Ns.Color.Red". A missing key or a failed lookup falls back to ToString.
						string key=string.Format("{0}.{1}",AttributeType.ToString(),this.Value);
						_Values=m_ResourceManager.GetString(key,ui);
						if (_Values==null)
							_Values=this.Value.ToString();
					}
					catch
					{
						_Values=this.Value.ToString();
					}
				}
				else if(this.Value==null)
				{
					_Values="";
				}
				else
				{
					_Values=this.Value.ToString();
				}
				return _Values;
			}
		}

        static ResourceManager CreateEnumResourceManager()
        {
            // CodeBase is a file URI, and LocalPath converts it to a directory path.
            Uri dir = new Uri(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath));
            return ResourceManager.CreateFileBasedResourceManager(RESOURCEPREFIX_ENUMS, dir.LocalPath, null);
        }
	}
	
	
}

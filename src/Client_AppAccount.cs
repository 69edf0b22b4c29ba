/*
 * Maps rows of the dbo.Client_AppAccounts table to objects for LINQ to SQL and reports edits
 * through the changing and changed events so a DataContext can track them. Each column setter
 * follows the same order: skip equal values, raise PropertyChanging, store the field, then raise
 * PropertyChanged with the property name. An account's registration rows sit in an EntitySet whose
 * add and remove callbacks set each child's back reference, which in turn runs the child's
 * Client_AppAccount setter to keep the child's key and this collection in step.
 */
#pragma warning disable 1591

namespace CustomerService
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Client_AppAccounts")]
	public class Client_AppAccount : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every changing notification, so
		/// nothing is allocated per call and listeners are not told which property is about to
		/// change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ID;
		
		private System.Nullable<long> _ClientID;
		
		private string _StaticIP;
		
		private string _AccountCode;
		
		private System.Nullable<int> _TotalAllocationSpace;
		
		private System.Nullable<int> _TotalDeviceAllocated;
		
		private System.Nullable<int> _ApplicationId;

		private EntitySet<Client_AppAccount_RegistrationInfo> _Client_AppAccount_RegistrationInfos;
		
		public Client_AppAccount()
		{
			// The callbacks run whenever an item enters or leaves the set; without them a child's
			// Client_AppAccount and ClientAccountId would not follow edits made through this
			// collection.
			this._Client_AppAccount_RegistrationInfos = new EntitySet<Client_AppAccount_RegistrationInfo>(new Action<Client_AppAccount_RegistrationInfo>(this.attach_Client_AppAccount_RegistrationInfos), new Action<Client_AppAccount_RegistrationInfo>(this.detach_Client_AppAccount_RegistrationInfos));
		}
		
		/// <summary>
		/// With IsDbGenerated and AutoSync.OnInsert the database assigns the identity and LINQ to
		/// SQL reads it back into _ID after insert, writing the Storage field rather than calling
		/// this setter, so no events fire for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// The equality check stops events for a no-op assignment, such as setting 5 when
				// ID is already 5.
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientID", DbType="BigInt")]
		public System.Nullable<long> ClientID
		{
			get
			{
				return this._ClientID;
			}
			set
			{
				// Lifted nullable comparison: null against null counts as equal, while null
				// against 7 counts as a change.
				if ((this._ClientID != value))
				{
					this.SendPropertyChanging();
					this._ClientID = value;
					this.SendPropertyChanged("ClientID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StaticIP", DbType="VarChar(50)")]
		public string StaticIP
		{
			get
			{
				return this._StaticIP;
			}
			set
			{
				if ((this._StaticIP != value))
				{
					this.SendPropertyChanging();
					this._StaticIP = value;
					this.SendPropertyChanged("StaticIP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCode", DbType="VarChar(50)")]
		public string AccountCode
		{
			get
			{
				return this._AccountCode;
			}
			set
			{
				if ((this._AccountCode != value))
				{
					this.SendPropertyChanging();
					this._AccountCode = value;
					this.SendPropertyChanged("AccountCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalAllocationSpace", DbType="Int")]
		public System.Nullable<int> TotalAllocationSpace
		{
			get
			{
				return this._TotalAllocationSpace;
			}
			set
			{
				if ((this._TotalAllocationSpace != value))
				{
					this.SendPropertyChanging();
					this._TotalAllocationSpace = value;
					this.SendPropertyChanged("TotalAllocationSpace");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDeviceAllocated", DbType="Int")]
		public System.Nullable<int> TotalDeviceAllocated
		{
			get
			{
				return this._TotalDeviceAllocated;
			}
			set
			{
				if ((this._TotalDeviceAllocated != value))
				{
					this.SendPropertyChanging();
					this._TotalDeviceAllocated = value;
					this.SendPropertyChanged("TotalDeviceAllocated");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApplicationId", DbType="Int")]
		public System.Nullable<int> ApplicationId
		{
			get
			{
				return this._ApplicationId;
			}
			set
			{
				if ((this._ApplicationId != value))
				{
					this.SendPropertyChanging();
					this._ApplicationId = value;
					this.SendPropertyChanged("ApplicationId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_AppAccount_Client_AppAccount_RegistrationInfo", Storage="_Client_AppAccount_RegistrationInfos", ThisKey="ID", OtherKey="ClientAccountId")]
		public EntitySet<Client_AppAccount_RegistrationInfo> Client_AppAccount_RegistrationInfos
		{
			get
			{
				return this._Client_AppAccount_RegistrationInfos;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than swapping the
				// instance, so the callbacks registered in the constructor stay attached and run
				// for the items moved in and out.
				this._Client_AppAccount_RegistrationInfos.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_Client_AppAccount_RegistrationInfos(Client_AppAccount_RegistrationInfo entity)
		{
			// The parent raises its own changing event because its collection is changing, then
			// points the child here; when the add began in the child's setter, that setter already
			// points here and returns without doing anything.
			this.SendPropertyChanging();
			entity.Client_AppAccount = this;
		}
		
		private void detach_Client_AppAccount_RegistrationInfos(Client_AppAccount_RegistrationInfo entity)
		{
			this.SendPropertyChanging();
			// Setting the reference to null through the child's setter also sets the child's
			// ClientAccountId to null.
			entity.Client_AppAccount = null;
		}
	}
}
#pragma warning restore 1591

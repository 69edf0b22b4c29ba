/*
 * Maps rows of dbo.Client_AppAccount_RegistrationInfo and raises changing and changed events for
 * LINQ to SQL change tracking. The ClientAccountId column and the Client_AppAccount reference
 * describe the same link: the reference setter keeps both in step and updates the parent's
 * collection, while the raw key setter refuses changes once the reference is loaded or assigned.
 * The association declares a cascading delete from the parent account.
 */
#pragma warning disable 1591

namespace CustomerService
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Client_AppAccount_RegistrationInfo")]
	public class Client_AppAccount_RegistrationInfo : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _Id;
		
		private System.Nullable<long> _ClientAccountId;
		
		private string _DeviceInfo;
		
		private string _DeviceId;
		
		private string _RegisteredOn;
		
		private string _RegisteredFrom;

		private EntityRef<Client_AppAccount> _Client_AppAccount;
		
		public Client_AppAccount_RegistrationInfo()
		{
			// A default EntityRef has nothing loaded or assigned, so HasLoadedOrAssignedValue
			// stays false until the parent is fetched or set.
			this._Client_AppAccount = default(EntityRef<Client_AppAccount>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Id", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				if ((this._Id != value))
				{
					this.SendPropertyChanging();
					this._Id = value;
					this.SendPropertyChanged("Id");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientAccountId", DbType="BigInt")]
		public System.Nullable<long> ClientAccountId
		{
			get
			{
				return this._ClientAccountId;
			}
			set
			{
				if ((this._ClientAccountId != value))
				{
					// Once the parent reference is loaded or assigned, the key must change through
					// Client_AppAccount; changing only the raw key would leave the reference
					// pointing at a different row than the key names.
					if (this._Client_AppAccount.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ClientAccountId = value;
					this.SendPropertyChanged("ClientAccountId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceInfo", DbType="VarChar(100)")]
		public string DeviceInfo
		{
			get
			{
				return this._DeviceInfo;
			}
			set
			{
				if ((this._DeviceInfo != value))
				{
					this.SendPropertyChanging();
					this._DeviceInfo = value;
					this.SendPropertyChanged("DeviceInfo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeviceId", DbType="VarChar(50)")]
		public string DeviceId
		{
			get
			{
				return this._DeviceId;
			}
			set
			{
				if ((this._DeviceId != value))
				{
					this.SendPropertyChanging();
					this._DeviceId = value;
					this.SendPropertyChanged("DeviceId");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredOn", DbType="VarChar(50)")]
		public string RegisteredOn
		{
			get
			{
				return this._RegisteredOn;
			}
			set
			{
				if ((this._RegisteredOn != value))
				{
					this.SendPropertyChanging();
					this._RegisteredOn = value;
					this.SendPropertyChanged("RegisteredOn");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RegisteredFrom", DbType="VarChar(50)")]
		public string RegisteredFrom
		{
			get
			{
				return this._RegisteredFrom;
			}
			set
			{
				if ((this._RegisteredFrom != value))
				{
					this.SendPropertyChanging();
					this._RegisteredFrom = value;
					this.SendPropertyChanged("RegisteredFrom");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_AppAccount_Client_AppAccount_RegistrationInfo", Storage="_Client_AppAccount", ThisKey="ClientAccountId", OtherKey="ID", IsForeignKey=true, DeleteRule="CASCADE")]
		public Client_AppAccount Client_AppAccount
		{
			get
			{
				return this._Client_AppAccount.Entity;
			}
			set
			{
				Client_AppAccount previousValue = this._Client_AppAccount.Entity;
				// The second condition lets the body run even when the value equals the current
				// entity but nothing was ever loaded, so assigning null to a new object still
				// marks the reference assigned and clears the key.
				if (((previousValue != value) 
							|| (this._Client_AppAccount.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove because Remove runs the parent's detach
						// callback, which sets this property to null again; with Entity already
						// null and marked assigned, that nested call sees no change and returns.
						this._Client_AppAccount.Entity = null;
						previousValue.Client_AppAccount_RegistrationInfos.Remove(this);
					}
					this._Client_AppAccount.Entity = value;
					if ((value != null))
					{
						// Add runs the parent's attach callback, which assigns this same parent;
						// Entity already equals value, so the nested set does nothing.
						value.Client_AppAccount_RegistrationInfos.Add(this);
						// The key is written to the field directly, bypassing the guard in
						// ClientAccountId that would now throw; it copies the parent's current ID,
						// so a parent with ID 42 gives ClientAccountId 42.
						this._ClientAccountId = value.ID;
					}
					else
					{
						// A null parent leaves the row with a null key.
						this._ClientAccountId = default(Nullable<long>);
					}
					this.SendPropertyChanged("Client_AppAccount");
				}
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
	}
}
#pragma warning restore 1591

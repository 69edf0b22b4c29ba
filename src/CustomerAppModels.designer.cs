namespace CustomerService {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System.Reflection;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Clients")]
	public class OnlineClient : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _ID;
		
		private string _Name;
		
		private System.Nullable<long> _ClientTypeID;
		
		private System.Nullable<bool> _IsExpired;
		
		private string _ExpiryReason;
		
		private System.Nullable<System.DateTime> _Row_InsertedDate;
		
		private System.Nullable<System.DateTime> _Row_UpdatedDatetime;
		
		private string _Row_InsertedBy;
		
		private string _Row_UpdatedBy;
		
		private string _ServerIp;
		
		private EntitySet<ViaPoint> _ViaPoints;
		
		private EntitySet<OnlineVehicle> _OnlineVehicles;
		
		private EntitySet<OnlineBooking> _OnlineBookings;

		public OnlineClient()
		{
			this._ViaPoints = new EntitySet<ViaPoint>(new Action<ViaPoint>(this.attach_ViaPoints), new Action<ViaPoint>(this.detach_ViaPoints));
			this._OnlineVehicles = new EntitySet<OnlineVehicle>(new Action<OnlineVehicle>(this.attach_OnlineVehicles), new Action<OnlineVehicle>(this.detach_OnlineVehicles));
			this._OnlineBookings = new EntitySet<OnlineBooking>(new Action<OnlineBooking>(this.attach_OnlineBookings), new Action<OnlineBooking>(this.detach_OnlineBookings));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(250)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this.SendPropertyChanging();
					this._Name = value;
					this.SendPropertyChanged("Name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientTypeID", DbType="BigInt")]
		public System.Nullable<long> ClientTypeID
		{
			get
			{
				return this._ClientTypeID;
			}
			set
			{
				if ((this._ClientTypeID != value))
				{
					this.SendPropertyChanging();
					this._ClientTypeID = value;
					this.SendPropertyChanged("ClientTypeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsExpired", DbType="Bit")]
		public System.Nullable<bool> IsExpired
		{
			get
			{
				return this._IsExpired;
			}
			set
			{
				if ((this._IsExpired != value))
				{
					this.SendPropertyChanging();
					this._IsExpired = value;
					this.SendPropertyChanged("IsExpired");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpiryReason", DbType="VarChar(1000)")]
		public string ExpiryReason
		{
			get
			{
				return this._ExpiryReason;
			}
			set
			{
				if ((this._ExpiryReason != value))
				{
					this.SendPropertyChanging();
					this._ExpiryReason = value;
					this.SendPropertyChanged("ExpiryReason");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_InsertedDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Row_InsertedDate
		{
			get
			{
				return this._Row_InsertedDate;
			}
			set
			{
				if ((this._Row_InsertedDate != value))
				{
					this.SendPropertyChanging();
					this._Row_InsertedDate = value;
					this.SendPropertyChanged("Row_InsertedDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_UpdatedDatetime", DbType="DateTime")]
		public System.Nullable<System.DateTime> Row_UpdatedDatetime
		{
			get
			{
				return this._Row_UpdatedDatetime;
			}
			set
			{
				if ((this._Row_UpdatedDatetime != value))
				{
					this.SendPropertyChanging();
					this._Row_UpdatedDatetime = value;
					this.SendPropertyChanged("Row_UpdatedDatetime");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_InsertedBy", DbType="VarChar(100)")]
		public string Row_InsertedBy
		{
			get
			{
				return this._Row_InsertedBy;
			}
			set
			{
				if ((this._Row_InsertedBy != value))
				{
					this.SendPropertyChanging();
					this._Row_InsertedBy = value;
					this.SendPropertyChanged("Row_InsertedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_UpdatedBy", DbType="VarChar(100)")]
		public string Row_UpdatedBy
		{
			get
			{
				return this._Row_UpdatedBy;
			}
			set
			{
				if ((this._Row_UpdatedBy != value))
				{
					this.SendPropertyChanging();
					this._Row_UpdatedBy = value;
					this.SendPropertyChanged("Row_UpdatedBy");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ServerIp", DbType="VarChar(50)")]
		public string ServerIp
		{
			get
			{
				return this._ServerIp;
			}
			set
			{
				if ((this._ServerIp != value))
				{
					this.SendPropertyChanging();
					this._ServerIp = value;
					this.SendPropertyChanged("ServerIp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_ViaPoint", Storage="_ViaPoints", ThisKey="ID", OtherKey="ClientID")]
		public EntitySet<ViaPoint> ViaPoints
		{
			get
			{
				return this._ViaPoints;
			}
			set
			{
				this._ViaPoints.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_OnlineVehicle", Storage="_OnlineVehicles", ThisKey="ID", OtherKey="ClientID")]
		public EntitySet<OnlineVehicle> OnlineVehicles
		{
			get
			{
				return this._OnlineVehicles;
			}
			set
			{
				this._OnlineVehicles.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_OnlineBooking", Storage="_OnlineBookings", ThisKey="ID", OtherKey="ClientID")]
		public EntitySet<OnlineBooking> OnlineBookings
		{
			get
			{
				return this._OnlineBookings;
			}
			set
			{
				this._OnlineBookings.Assign(value);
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
		
		private void attach_ViaPoints(ViaPoint entity)
		{
			this.SendPropertyChanging();
			entity.OnlineClient = this;
		}
		
		private void detach_ViaPoints(ViaPoint entity)
		{
			this.SendPropertyChanging();
			entity.OnlineClient = null;
		}
		
		private void attach_OnlineVehicles(OnlineVehicle entity)
		{
			this.SendPropertyChanging();
			entity.OnlineClient = this;
		}
		
		private void detach_OnlineVehicles(OnlineVehicle entity)
		{
			this.SendPropertyChanging();
			entity.OnlineClient = null;
		}
		
		private void attach_OnlineBookings(OnlineBooking entity)
		{
			this.SendPropertyChanging();
			entity.OnlineClient = this;
		}
		
		private void detach_OnlineBookings(OnlineBooking entity)
		{
			this.SendPropertyChanging();
			entity.OnlineClient = null;
		}
	}
	
	public class sp_ConfirmBookingAndPaymentFromAppResult2
	{
		private System.Nullable<long> _JobId;
		
		public sp_ConfirmBookingAndPaymentFromAppResult2()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JobId", DbType="BigInt")]
		public System.Nullable<long> JobId
		{
			get
			{
				return this._JobId;
			}
			set
			{
				if ((this._JobId != value))
				{
					this._JobId = value;
				}
			}
		}
	}
	
	public class spGetPostCodeAddressCustAppResult2
	{
		private long _ID;
		
		private string _Address;
		
		public spGetPostCodeAddressCustAppResult2()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="BigInt NOT NULL")]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="VarChar(250)")]
		public string Address
		{
			get
			{
				return this._Address;
			}
			set
			{
				if ((this._Address != value))
				{
					this._Address = value;
				}
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="OnlineVehicle")]
	public class DataClassesOnlineVehicleDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		public DataClassesOnlineVehicleDataContext() : 
				base(OnlineDataClasses2DataContext.CreateConnection("OnlineVehicle"), mappingSource)
		{
		}

		public System.Data.Linq.Table<OnlineBooking> OnlineBookings
		{
			get
			{
				return this.GetTable<OnlineBooking>();
			}
		}

		public System.Data.Linq.Table<OnlineClient> OnlineClients
		{
			get
			{
				return this.GetTable<OnlineClient>();
			}
		}

		public System.Data.Linq.Table<OnlineVehicle> OnlineVehicles
		{
			get
			{
				return this.GetTable<OnlineVehicle>();
			}
		}

		public System.Data.Linq.Table<AccountUser> AccountUsers
		{
			get
			{
				return this.GetTable<AccountUser>();
			}
		}

		public System.Data.Linq.Table<EmailSetting> EmailSettings
		{
			get
			{
				return this.GetTable<EmailSetting>();
			}
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spGetPostCodeAddressCustApp")]
		public ISingleResult<spGetPostCodeAddressCustAppResult2> spGetPostCodeAddressCustApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Prefix", DbType="VarChar(50)")] string prefix)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), prefix);
			return ((ISingleResult<spGetPostCodeAddressCustAppResult2>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ConfirmBookingAndPaymentFromApp")]
		public ISingleResult<sp_ConfirmBookingAndPaymentFromAppResult2> sp_ConfirmBookingAndPaymentFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DefaultClientId", DbType="Int")] System.Nullable<int> defaultClientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromAddress", DbType="VarChar(MAX)")] string fromAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToAddress", DbType="VarChar(MAX)")] string toAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VehicleName", DbType="VarChar(50)")] string vehicleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupDate", DbType="VarChar(50)")] string pickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupTime", DbType="VarChar(50)")] string pickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupDate", DbType="VarChar(50)")] string returnPickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupTime", DbType="VarChar(50)")] string returnPickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerName", DbType="VarChar(100)")] string customerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerPhoneNo", DbType="VarChar(100)")] string customerPhoneNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerMobileNo", DbType="VarChar(100)")] string customerMobileNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerEmail", DbType="VarChar(100)")] string customerEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PaymentType", DbType="VarChar(50)")] string paymentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FareRate", DbType="Decimal")] System.Nullable<decimal> fareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnFareRate", DbType="Decimal")] System.Nullable<decimal> returnFareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JourneyTypeId", DbType="Int")] System.Nullable<int> journeyTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SpecialRequirement", DbType="VarChar(MAX)")] string specialRequirement, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDoor", DbType="VarChar(50)")] string fromDoor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDoorNo", DbType="VarChar(50)")] string toDoorNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ComingFrom", DbType="VarChar(100)")] string comingFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccType", DbType="VarChar(50)")] string accType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromLocType", DbType="VarChar(20)")] string fromLocType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToLocType", DbType="VarChar(20)")] string toLocType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ViaPoints", DbType="VarChar(1000)")] string viaPoints, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TransactionID", DbType="VarChar(MAX)")] string transactionID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), defaultClientId, fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnPickupDate, returnPickupTime, customerName, customerPhoneNo, customerMobileNo, customerEmail, paymentType, fareRate, returnFareRate, journeyTypeId, specialRequirement, fromDoor, toDoorNo, comingFrom, accType, accId, fromLocType, toLocType, viaPoints, transactionID);
			return ((ISingleResult<sp_ConfirmBookingAndPaymentFromAppResult2>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spUpdateBookingFromApp")]
		public int spUpdateBookingFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DefaultClientId", DbType="Int")] System.Nullable<int> defaultClientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BookingNo", DbType="BigInt")] System.Nullable<long> bookingNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Status", DbType="VarChar(50)")] string status)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), defaultClientId, bookingNo, status);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.SP_GetVechileDetail")]
		public ISingleResult<SP_GetVechileDetailResult> SP_GetVechileDetail([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ClientID", DbType="BigInt")] System.Nullable<long> clientID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromPostCode", DbType="VarChar(10)")] string fromPostCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToPostCode", DbType="VarChar(10)")] string toPostCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromLocID", DbType="Int")] System.Nullable<int> fromLocID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToLocID", DbType="Int")] System.Nullable<int> toLocID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Distance", DbType="Decimal(18,2)")] System.Nullable<decimal> distance)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), clientID, fromPostCode, toPostCode, fromLocID, toLocID, distance);
			return ((ISingleResult<SP_GetVechileDetailResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.stp_VerifyClientAppAccount")]
		public ISingleResult<stp_VerifyClientAppAccountResult> stp_VerifyClientAppAccount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DeviceInfo", DbType="VarChar(200)")] string deviceInfo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccountCode", DbType="VarChar(20)")] string accountCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="DeviceId", DbType="VarChar(50)")] string deviceId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RegisteredFrom", DbType="VarChar(50)")] string registeredFrom)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), deviceInfo, accountCode, deviceId, registeredFrom);
			return ((ISingleResult<stp_VerifyClientAppAccountResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spBookingPaymentFromApp")]
		public int spBookingPaymentFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="BookingId", DbType="BigInt")] System.Nullable<long> bookingId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ClientId", DbType="Int")] System.Nullable<int> clientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Transactionid", DbType="VarChar(MAX)")] string transactionid, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Amount", DbType="Decimal")] System.Nullable<decimal> amount)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), bookingId, clientId, transactionid, amount);
			return ((int)(result.ReturnValue));
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Vehicles")]
	public class OnlineVehicle
	{
		private long _ID;
		
		private string _Name;
		
		private System.Nullable<int> _NoOfPassengers;
		
		private System.Nullable<int> _HandLuggages;
		
		private System.Nullable<int> _NoOfLuggages;
		
		private System.Nullable<int> _SortOrder;
		
		private System.Nullable<long> _ClientID;
		
		private EntityRef<OnlineClient> _OnlineClient;
		
		public OnlineVehicle()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(250)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoOfPassengers", DbType="Int")]
		public System.Nullable<int> NoOfPassengers
		{
			get
			{
				return this._NoOfPassengers;
			}
			set
			{
				if ((this._NoOfPassengers != value))
				{
					this._NoOfPassengers = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandLuggages", DbType="Int")]
		public System.Nullable<int> HandLuggages
		{
			get
			{
				return this._HandLuggages;
			}
			set
			{
				if ((this._HandLuggages != value))
				{
					this._HandLuggages = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoOfLuggages", DbType="Int")]
		public System.Nullable<int> NoOfLuggages
		{
			get
			{
				return this._NoOfLuggages;
			}
			set
			{
				if ((this._NoOfLuggages != value))
				{
					this._NoOfLuggages = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SortOrder", DbType="Int")]
		public System.Nullable<int> SortOrder
		{
			get
			{
				return this._SortOrder;
			}
			set
			{
				if ((this._SortOrder != value))
				{
					this._SortOrder = value;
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
				if ((this._ClientID != value))
				{
					this._ClientID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_OnlineVehicle", Storage="_OnlineClient", ThisKey="ClientID", OtherKey="ID", IsForeignKey=true)]
		public OnlineClient OnlineClient
		{
			get
			{
				return this._OnlineClient.Entity;
			}
			set
			{
				this._OnlineClient.Entity = value;
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ViaPoints")]
	public class ViaPoint
	{
		private long _ID;
		
		private System.Nullable<long> _BookingID;
		
		private System.Nullable<long> _ClientID;
		
		private EntityRef<OnlineBooking> _Booking;
		
		private EntityRef<OnlineBooking> _OnlineBooking;
		
		private EntityRef<OnlineClient> _OnlineClient;
		
		public ViaPoint()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookingID", DbType="BigInt")]
		public System.Nullable<long> BookingID
		{
			get
			{
				return this._BookingID;
			}
			set
			{
				if ((this._BookingID != value))
				{
					this._BookingID = value;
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
				if ((this._ClientID != value))
				{
					this._ClientID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Booking_ViaPoint", Storage="_Booking", ThisKey="BookingID", OtherKey="ID", IsForeignKey=true)]
		public OnlineBooking Booking
		{
			get
			{
				return this._Booking.Entity;
			}
			set
			{
				this._Booking.Entity = value;
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Booking_ViaPoint1", Storage="_OnlineBooking", ThisKey="BookingID", OtherKey="ID", IsForeignKey=true)]
		public OnlineBooking OnlineBooking
		{
			get
			{
				return this._OnlineBooking.Entity;
			}
			set
			{
				this._OnlineBooking.Entity = value;
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_ViaPoint", Storage="_OnlineClient", ThisKey="ClientID", OtherKey="ID", IsForeignKey=true)]
		public OnlineClient OnlineClient
		{
			get
			{
				return this._OnlineClient.Entity;
			}
			set
			{
				this._OnlineClient.Entity = value;
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.AccountUsers")]
	public class AccountUser
	{
		private long _ID;
		
		private System.Nullable<int> _AccountID;
		
		private string _AccountNumber;
		
		private System.Nullable<long> _ClientID;
		
		private string _LoginID;
		
		private string _Password;
		
		private System.Nullable<bool> _IsActive;
		
		private System.Nullable<long> _UserTypeId;
		
		public AccountUser()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountID", DbType="Int")]
		public System.Nullable<int> AccountID
		{
			get
			{
				return this._AccountID;
			}
			set
			{
				if ((this._AccountID != value))
				{
					this._AccountID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="VarChar(50)")]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this._AccountNumber = value;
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
				if ((this._ClientID != value))
				{
					this._ClientID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginID", DbType="VarChar(100)")]
		public string LoginID
		{
			get
			{
				return this._LoginID;
			}
			set
			{
				if ((this._LoginID != value))
				{
					this._LoginID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(100)")]
		public string Password
		{
			get
			{
				return this._Password;
			}
			set
			{
				if ((this._Password != value))
				{
					this._Password = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsActive", DbType="Bit")]
		public System.Nullable<bool> IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				if ((this._IsActive != value))
				{
					this._IsActive = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UserTypeId", DbType="BigInt")]
		public System.Nullable<long> UserTypeId
		{
			get
			{
				return this._UserTypeId;
			}
			set
			{
				if ((this._UserTypeId != value))
				{
					this._UserTypeId = value;
				}
			}
		}
	}

	public class SP_GetVechileDetailResult
	{
		private long _vehicleID;
		
		private string _Name;
		
		private System.Nullable<int> _HandLuggages;
		
		private System.Nullable<int> _NoOfLuggages;
		
		private System.Nullable<int> _NoOfPassengers;
		
		private System.Nullable<decimal> _oneWayFare;
		
		public SP_GetVechileDetailResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_vehicleID", DbType="BigInt NOT NULL")]
		public long vehicleID
		{
			get
			{
				return this._vehicleID;
			}
			set
			{
				if ((this._vehicleID != value))
				{
					this._vehicleID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(250)")]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandLuggages", DbType="Int")]
		public System.Nullable<int> HandLuggages
		{
			get
			{
				return this._HandLuggages;
			}
			set
			{
				if ((this._HandLuggages != value))
				{
					this._HandLuggages = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoOfLuggages", DbType="Int")]
		public System.Nullable<int> NoOfLuggages
		{
			get
			{
				return this._NoOfLuggages;
			}
			set
			{
				if ((this._NoOfLuggages != value))
				{
					this._NoOfLuggages = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoOfPassengers", DbType="Int")]
		public System.Nullable<int> NoOfPassengers
		{
			get
			{
				return this._NoOfPassengers;
			}
			set
			{
				if ((this._NoOfPassengers != value))
				{
					this._NoOfPassengers = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_oneWayFare", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> oneWayFare
		{
			get
			{
				return this._oneWayFare;
			}
			set
			{
				if ((this._oneWayFare != value))
				{
					this._oneWayFare = value;
				}
			}
		}
	}
}

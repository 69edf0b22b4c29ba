#pragma warning disable 1591

namespace CustomerService
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="OnlineTaxiQuickBooking")]
	public class OnlineDataClasses2DataContext : System.Data.Linq.DataContext
	{
		
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		public OnlineDataClasses2DataContext() : 
				base(CreateConnection("OnlineTaxiQuickBooking"), mappingSource)
		{
		}
		internal static System.Data.IDbConnection CreateConnection(string name)
		{
			var setting = System.Configuration.ConfigurationManager.ConnectionStrings[name];
			var connection = System.Data.Common.DbProviderFactories.GetFactory(setting.ProviderName).CreateConnection();
			connection.ConnectionString = setting.ConnectionString;
			return connection;
		}
		public OnlineDataClasses2DataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		public OnlineDataClasses2DataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		public OnlineDataClasses2DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		public OnlineDataClasses2DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		
		
		public System.Data.Linq.Table<Booking> Bookings
		{
			get
			{
				return this.GetTable<Booking>();
			}
		}
		
		public System.Data.Linq.Table<OnlineVehicle> Vehicles
		{
			get
			{
				return this.GetTable<OnlineVehicle>();
			}
		}
		
		public System.Data.Linq.Table<OnlineClient> CLients
		{
			get
			{
				return this.GetTable<OnlineClient>();
			}
		}
		
		public System.Data.Linq.Table<Account_Detail> Account_Details
		{
			get
			{
				return this.GetTable<Account_Detail>();
			}
		}
		
		public System.Data.Linq.Table<NewMember> NewMembers
		{
			get
			{
				return this.GetTable<NewMember>();
			}
		}
		
		public System.Data.Linq.Table<NewMember_Detail> NewMember_Details
		{
			get
			{
				return this.GetTable<NewMember_Detail>();
			}
		}
		
		public System.Data.Linq.Table<Account> Accounts
		{
			get
			{
				return this.GetTable<Account>();
			}
		}
		
		public System.Data.Linq.Table<ClientType> ClientTypes
		{
			get
			{
				return this.GetTable<ClientType>();
			}
		}
		
		public System.Data.Linq.Table<CustomerApp> CustomerApps
		{
			get
			{
				return this.GetTable<CustomerApp>();
			}
		}
		
		public System.Data.Linq.Table<Fare_Percentage> Fare_Percentages
		{
			get
			{
				return this.GetTable<Fare_Percentage>();
			}
		}

		public System.Data.Linq.Table<EmailSetting> EmailSettings
		{
			get
			{
				return this.GetTable<EmailSetting>();
			}
		}

		public System.Data.Linq.Table<Client_AppAccount> Client_AppAccounts
		{
			get
			{
				return this.GetTable<Client_AppAccount>();
			}
		}

		public System.Data.Linq.Table<Client_AppAccount_RegistrationInfo> Client_AppAccount_RegistrationInfos
		{
			get
			{
				return this.GetTable<Client_AppAccount_RegistrationInfo>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spGetPostCodeAddress")]
		public ISingleResult<spGetPostCodeAddressResult> spGetPostCodeAddress([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Prefix", DbType="VarChar(50)")] string prefix)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), prefix);
			return ((ISingleResult<spGetPostCodeAddressResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spGetFare_LocationVise1")]
		public ISingleResult<spGetFare_LocationVise1Result> spGetFare_LocationVise1([global::System.Data.Linq.Mapping.ParameterAttribute(Name="ClientID", DbType="BigInt")] System.Nullable<long> clientID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromPostCode", DbType="VarChar(10)")] string fromPostCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToPostCode", DbType="VarChar(10)")] string toPostCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromType", DbType="VarChar(50)")] string fromType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToType", DbType="VarChar(50)")] string toType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), clientID, fromPostCode, toPostCode, fromType, toType);
			return ((ISingleResult<spGetFare_LocationVise1Result>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spUpdateBookingFromApp")]
		public int spUpdateBookingFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DefaultClientId", DbType="Int")] System.Nullable<int> defaultClientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="BookingNo", DbType="BigInt")] System.Nullable<long> bookingNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Status", DbType="VarChar(50)")] string status)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), defaultClientId, bookingNo, status);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spSaveBookingInfoFromApp")]
		public ISingleResult<sp_ConfirmBookingFromAppResult> spSaveBookingInfoFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DefaultClientId", DbType="Int")] System.Nullable<int> defaultClientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromAddress", DbType="VarChar(MAX)")] string fromAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToAddress", DbType="VarChar(MAX)")] string toAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VehicleName", DbType="VarChar(50)")] string vehicleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupDate", DbType="VarChar(50)")] string pickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupTime", DbType="VarChar(50)")] string pickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupDate", DbType="VarChar(50)")] string returnPickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupTime", DbType="VarChar(50)")] string returnPickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerName", DbType="VarChar(100)")] string customerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerPhoneNo", DbType="VarChar(100)")] string customerPhoneNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerMobileNo", DbType="VarChar(100)")] string customerMobileNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerEmail", DbType="VarChar(100)")] string customerEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PaymentType", DbType="VarChar(50)")] string paymentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FareRate", DbType="Decimal")] System.Nullable<decimal> fareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnFareRate", DbType="Decimal")] System.Nullable<decimal> returnFareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JourneyTypeId", DbType="Int")] System.Nullable<int> journeyTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SpecialRequirement", DbType="VarChar(MAX)")] string specialRequirement, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDoor", DbType="VarChar(50)")] string fromDoor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDoorNo", DbType="VarChar(50)")] string toDoorNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ComingFrom", DbType="VarChar(100)")] string comingFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccType", DbType="VarChar(50)")] string accType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ViaPoints", DbType="VarChar(1000)")] string viaPoints)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), defaultClientId, fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnPickupDate, returnPickupTime, customerName, customerPhoneNo, customerMobileNo, customerEmail, paymentType, fareRate, returnFareRate, journeyTypeId, specialRequirement, fromDoor, toDoorNo, comingFrom, accType, accId, viaPoints);
			return ((ISingleResult<sp_ConfirmBookingFromAppResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spGetFare_Milevise")]
		public ISingleResult<spGetFare_LocationVise1Result> spGetFare_Milevise([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal")] System.Nullable<decimal> milesString, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ClientID", DbType="BigInt")] System.Nullable<long> clientID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromType", DbType="VarChar(50)")] string fromType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IncVal", DbType="Decimal")] System.Nullable<decimal> incVal)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), milesString, clientID, fromType, incVal);
			return ((ISingleResult<spGetFare_LocationVise1Result>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spGetPostCodeAddressCustApp")]
		public ISingleResult<spGetPostCodeAddressResult> spGetPostCodeAddressCustApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Prefix", DbType="VarChar(50)")] string prefix)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), prefix);
			return ((ISingleResult<spGetPostCodeAddressResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ConfirmBookingFromApp")]
		public ISingleResult<sp_ConfirmBookingFromAppResult> sp_ConfirmBookingFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DefaultClientId", DbType="Int")] System.Nullable<int> defaultClientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromAddress", DbType="VarChar(MAX)")] string fromAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToAddress", DbType="VarChar(MAX)")] string toAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VehicleName", DbType="VarChar(50)")] string vehicleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupDate", DbType="VarChar(50)")] string pickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupTime", DbType="VarChar(50)")] string pickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupDate", DbType="VarChar(50)")] string returnPickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupTime", DbType="VarChar(50)")] string returnPickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerName", DbType="VarChar(100)")] string customerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerPhoneNo", DbType="VarChar(100)")] string customerPhoneNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerMobileNo", DbType="VarChar(100)")] string customerMobileNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerEmail", DbType="VarChar(100)")] string customerEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PaymentType", DbType="VarChar(50)")] string paymentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FareRate", DbType="Decimal")] System.Nullable<decimal> fareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnFareRate", DbType="Decimal")] System.Nullable<decimal> returnFareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JourneyTypeId", DbType="Int")] System.Nullable<int> journeyTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SpecialRequirement", DbType="VarChar(MAX)")] string specialRequirement, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDoor", DbType="VarChar(50)")] string fromDoor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDoorNo", DbType="VarChar(50)")] string toDoorNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ComingFrom", DbType="VarChar(100)")] string comingFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccType", DbType="VarChar(50)")] string accType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string fromLocType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string toLocType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ViaPoints", DbType="VarChar(1000)")] string viaPoints)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), defaultClientId, fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnPickupDate, returnPickupTime, customerName, customerPhoneNo, customerMobileNo, customerEmail, paymentType, fareRate, returnFareRate, journeyTypeId, specialRequirement, fromDoor, toDoorNo, comingFrom, accType, accId, fromLocType, toLocType, viaPoints);
			return ((ISingleResult<sp_ConfirmBookingFromAppResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_ConfirmBookingAndPaymentFromApp")]
		public ISingleResult<sp_ConfirmBookingAndPaymentFromAppResult> sp_ConfirmBookingAndPaymentFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DefaultClientId", DbType="Int")] System.Nullable<int> defaultClientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromAddress", DbType="VarChar(MAX)")] string fromAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToAddress", DbType="VarChar(MAX)")] string toAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VehicleName", DbType="VarChar(50)")] string vehicleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupDate", DbType="VarChar(50)")] string pickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupTime", DbType="VarChar(50)")] string pickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupDate", DbType="VarChar(50)")] string returnPickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupTime", DbType="VarChar(50)")] string returnPickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerName", DbType="VarChar(100)")] string customerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerPhoneNo", DbType="VarChar(100)")] string customerPhoneNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerMobileNo", DbType="VarChar(100)")] string customerMobileNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerEmail", DbType="VarChar(100)")] string customerEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PaymentType", DbType="VarChar(50)")] string paymentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FareRate", DbType="Decimal")] System.Nullable<decimal> fareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnFareRate", DbType="Decimal")] System.Nullable<decimal> returnFareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JourneyTypeId", DbType="Int")] System.Nullable<int> journeyTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SpecialRequirement", DbType="VarChar(MAX)")] string specialRequirement, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDoor", DbType="VarChar(50)")] string fromDoor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDoorNo", DbType="VarChar(50)")] string toDoorNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ComingFrom", DbType="VarChar(100)")] string comingFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccType", DbType="VarChar(50)")] string accType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string fromLocType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string toLocType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ViaPoints", DbType="VarChar(1000)")] string viaPoints, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TransactionID", DbType="VarChar(MAX)")] string transactionID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), defaultClientId, fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnPickupDate, returnPickupTime, customerName, customerPhoneNo, customerMobileNo, customerEmail, paymentType, fareRate, returnFareRate, journeyTypeId, specialRequirement, fromDoor, toDoorNo, comingFrom, accType, accId, fromLocType, toLocType, viaPoints, transactionID);
			return ((ISingleResult<sp_ConfirmBookingAndPaymentFromAppResult>)(result.ReturnValue));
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
	
	public class sp_ConfirmBookingFromAppResult
	{
		
		private System.Nullable<long> _JobId;
		
		public sp_ConfirmBookingFromAppResult()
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
	
	public class sp_ConfirmBookingAndPaymentFromAppResult
	{
		
		private System.Nullable<long> _JobId;
		
		public sp_ConfirmBookingAndPaymentFromAppResult()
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Booking")]
	public class Booking
	{
		private long _ID;
		
		private string _Status;
		
		private System.Nullable<decimal> _Fares;
		
		private string _UpdateMessage;
		
		private string _Name;
		
		private string _PassengerPhone;
		
		private string _PassengerMobile;
		
		private string _From;
		
		private string _To;
		
		private string _PickupDate;
		
		private string _PickupTime;
		
		public Booking()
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="VarChar(50)")]
		public string Status
		{
			get
			{
				return this._Status;
			}
			set
			{
				if ((this._Status != value))
				{
					this._Status = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fares", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Fares
		{
			get
			{
				return this._Fares;
			}
			set
			{
				if ((this._Fares != value))
				{
					this._Fares = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UpdateMessage", DbType="VarChar(MAX)")]
		public string UpdateMessage
		{
			get
			{
				return this._UpdateMessage;
			}
			set
			{
				if ((this._UpdateMessage != value))
				{
					this._UpdateMessage = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassengerPhone", DbType="VarChar(100)")]
		public string PassengerPhone
		{
			get
			{
				return this._PassengerPhone;
			}
			set
			{
				if ((this._PassengerPhone != value))
				{
					this._PassengerPhone = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassengerMobile", DbType="VarChar(100)")]
		public string PassengerMobile
		{
			get
			{
				return this._PassengerMobile;
			}
			set
			{
				if ((this._PassengerMobile != value))
				{
					this._PassengerMobile = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[From]", Storage="_From", DbType="VarChar(500)")]
		public string From
		{
			get
			{
				return this._From;
			}
			set
			{
				if ((this._From != value))
				{
					this._From = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[To]", Storage="_To", DbType="VarChar(500)")]
		public string To
		{
			get
			{
				return this._To;
			}
			set
			{
				if ((this._To != value))
				{
					this._To = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickupDate", DbType="VarChar(50)")]
		public string PickupDate
		{
			get
			{
				return this._PickupDate;
			}
			set
			{
				if ((this._PickupDate != value))
				{
					this._PickupDate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickupTime", DbType="VarChar(50)")]
		public string PickupTime
		{
			get
			{
				return this._PickupTime;
			}
			set
			{
				if ((this._PickupTime != value))
				{
					this._PickupTime = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Accounts")]
	public class Account
	{
		private int _AccountId;
		
		private string _AccountNumber;
		
		private string _ClientId;
		
		private string _LoginId;
		
		private string _Password;
		
		private System.Nullable<bool> _IsActive;
		
		public Account()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int AccountId
		{
			get
			{
				return this._AccountId;
			}
			set
			{
				if ((this._AccountId != value))
				{
					this._AccountId = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientId", DbType="VarChar(250)")]
		public string ClientId
		{
			get
			{
				return this._ClientId;
			}
			set
			{
				if ((this._ClientId != value))
				{
					this._ClientId = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoginId", DbType="VarChar(100)")]
		public string LoginId
		{
			get
			{
				return this._LoginId;
			}
			set
			{
				if ((this._LoginId != value))
				{
					this._LoginId = value;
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
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NewMembers")]
	public class NewMember
	{
		private int _id;
		
		private string _email;
		
		private string _pass;
		
		public NewMember()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int id
		{
			get
			{
				return this._id;
			}
			set
			{
				if ((this._id != value))
				{
					this._id = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email", DbType="VarChar(250)")]
		public string email
		{
			get
			{
				return this._email;
			}
			set
			{
				if ((this._email != value))
				{
					this._email = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pass", DbType="VarChar(100)")]
		public string pass
		{
			get
			{
				return this._pass;
			}
			set
			{
				if ((this._pass != value))
				{
					this._pass = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.NewMember_Details")]
	public class NewMember_Detail
	{
		private string _AccountNumber;
		
		private string _ClientId;
		
		public NewMember_Detail()
		{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ClientId", DbType="VarChar(250)")]
		public string ClientId
		{
			get
			{
				return this._ClientId;
			}
			set
			{
				if ((this._ClientId != value))
				{
					this._ClientId = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Fare_Percentages")]
	public class Fare_Percentage
	{
		private System.Nullable<long> _ClientID;
		
		private System.Nullable<long> _VehicleID;
		
		private System.Nullable<bool> _IsAmountWise;
		
		private System.Nullable<decimal> _Amount;
		
		private System.Nullable<int> _Percentage;
		
		public Fare_Percentage()
		{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VehicleID", DbType="BigInt")]
		public System.Nullable<long> VehicleID
		{
			get
			{
				return this._VehicleID;
			}
			set
			{
				if ((this._VehicleID != value))
				{
					this._VehicleID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAmountWise", DbType="Bit")]
		public System.Nullable<bool> IsAmountWise
		{
			get
			{
				return this._IsAmountWise;
			}
			set
			{
				if ((this._IsAmountWise != value))
				{
					this._IsAmountWise = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Amount", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Amount
		{
			get
			{
				return this._Amount;
			}
			set
			{
				if ((this._Amount != value))
				{
					this._Amount = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Percentage", DbType="Int")]
		public System.Nullable<int> Percentage
		{
			get
			{
				return this._Percentage;
			}
			set
			{
				if ((this._Percentage != value))
				{
					this._Percentage = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Account_Details")]
	public class Account_Detail
	{
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ClientTypes")]
	public class ClientType
	{
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CustomerApps")]
	public class CustomerApp
	{
	}

	public class spGetFare_LocationVise1Result
	{
		private long _ID;
		
		private string _Name;
		
		private System.Nullable<decimal> _StartRate;
		
		private System.Nullable<decimal> _StartRateValidMiles;
		
		private System.Nullable<decimal> _Fare;
		
		private System.Nullable<decimal> _ReturnFare;
		
		private System.Nullable<int> _HandLuggages;
		
		private System.Nullable<int> _NoOfLuggages;
		
		private System.Nullable<int> _NoOfPassengers;
		
		private System.Nullable<int> _SortOrder;
		
		public spGetFare_LocationVise1Result()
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartRate", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> StartRate
		{
			get
			{
				return this._StartRate;
			}
			set
			{
				if ((this._StartRate != value))
				{
					this._StartRate = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_StartRateValidMiles", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> StartRateValidMiles
		{
			get
			{
				return this._StartRateValidMiles;
			}
			set
			{
				if ((this._StartRateValidMiles != value))
				{
					this._StartRateValidMiles = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Fare", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> Fare
		{
			get
			{
				return this._Fare;
			}
			set
			{
				if ((this._Fare != value))
				{
					this._Fare = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnFare", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ReturnFare
		{
			get
			{
				return this._ReturnFare;
			}
			set
			{
				if ((this._ReturnFare != value))
				{
					this._ReturnFare = value;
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
	}

	public class stp_VerifyClientAppAccountResult
	{
		private string _VerifyingColumn;
		
		public stp_VerifyClientAppAccountResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VerifyingColumn", DbType="VarChar(100)")]
		public string VerifyingColumn
		{
			get
			{
				return this._VerifyingColumn;
			}
			set
			{
				if ((this._VerifyingColumn != value))
				{
					this._VerifyingColumn = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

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
				base("Data Source=203.0.113.10,58416;Initial Catalog=OnlineTaxiQuickBooking;Persist Security Info=True;User ID=<db-user>;Password=<db-password>;", mappingSource)
		{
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
		
		public System.Data.Linq.Table<Vehicle> Vehicles
		{
			get
			{
				return this.GetTable<Vehicle>();
			}
		}
		
		public System.Data.Linq.Table<CLient> CLients
		{
			get
			{
				return this.GetTable<CLient>();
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
		public ISingleResult<spSaveBookingInfoFromAppResult> spSaveBookingInfoFromApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="DefaultClientId", DbType="Int")] System.Nullable<int> defaultClientId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromAddress", DbType="VarChar(MAX)")] string fromAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToAddress", DbType="VarChar(MAX)")] string toAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VehicleName", DbType="VarChar(50)")] string vehicleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupDate", DbType="VarChar(50)")] string pickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PickupTime", DbType="VarChar(50)")] string pickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupDate", DbType="VarChar(50)")] string returnPickupDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnPickupTime", DbType="VarChar(50)")] string returnPickupTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerName", DbType="VarChar(100)")] string customerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerPhoneNo", DbType="VarChar(100)")] string customerPhoneNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerMobileNo", DbType="VarChar(100)")] string customerMobileNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="CustomerEmail", DbType="VarChar(100)")] string customerEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PaymentType", DbType="VarChar(50)")] string paymentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FareRate", DbType="Decimal")] System.Nullable<decimal> fareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ReturnFareRate", DbType="Decimal")] System.Nullable<decimal> returnFareRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="JourneyTypeId", DbType="Int")] System.Nullable<int> journeyTypeId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="SpecialRequirement", DbType="VarChar(MAX)")] string specialRequirement, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromDoor", DbType="VarChar(50)")] string fromDoor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ToDoorNo", DbType="VarChar(50)")] string toDoorNo, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ComingFrom", DbType="VarChar(100)")] string comingFrom, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccType", DbType="VarChar(50)")] string accType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AccId", DbType="Int")] System.Nullable<int> accId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ViaPoints", DbType="VarChar(1000)")] string viaPoints)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), defaultClientId, fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnPickupDate, returnPickupTime, customerName, customerPhoneNo, customerMobileNo, customerEmail, paymentType, fareRate, returnFareRate, journeyTypeId, specialRequirement, fromDoor, toDoorNo, comingFrom, accType, accId, viaPoints);
			return ((ISingleResult<spSaveBookingInfoFromAppResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spGetFare_Milevise")]
		public ISingleResult<spGetFare_MileviseResult> spGetFare_Milevise([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal")] System.Nullable<decimal> milesString, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ClientID", DbType="BigInt")] System.Nullable<long> clientID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FromType", DbType="VarChar(50)")] string fromType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IncVal", DbType="Decimal")] System.Nullable<decimal> incVal)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), milesString, clientID, fromType, incVal);
			return ((ISingleResult<spGetFare_MileviseResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spGetPostCodeAddressCustApp")]
		public ISingleResult<spGetPostCodeAddressCustAppResult> spGetPostCodeAddressCustApp([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Prefix", DbType="VarChar(50)")] string prefix)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), prefix);
			return ((ISingleResult<spGetPostCodeAddressCustAppResult>)(result.ReturnValue));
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
}
#pragma warning restore 1591

/*
 * Maps one row of the dbo.Booking table to an object that LINQ to SQL can query, track and write
 * back. Each column property keeps its value in a private field. On a real change it calls a
 * Changing hook, raises PropertyChanging, writes the field, raises PropertyChanged with the
 * property's name, then calls a Changed hook, so a tracking DataContext hears of the change before
 * the field moves. ID and ClientID are tied to entity references and cannot be set directly once
 * those references hold a value; the reference setters write those key fields themselves. The two
 * ViaPoint collections and the three references keep both ends of each link in step through
 * callbacks and paired setters.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace CustomerService
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Booking")]
	public partial class OnlineBooking : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object with an empty property name is used for every
		/// PropertyChanging event. Listeners therefore learn only that some member of this booking
		/// is about to change, not which one, and no object is allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Key of the row. It is filled from the database identity after insert and is also written
		/// directly by the Booking1 setter.
		/// </summary>
		private long _ID;
		
		private string _From;
		
		private string _FromType;
		
		private string _To;
		
		private string _ToType;
		
		private string _FromFlightNumber;
		
		private string _ToFlightNumber;
		
		private string _FromDoorNumber;
		
		private string _ToDoorNumber;
		
		private string _ComingFrom;
		
		private string _Vehiclename;
		
		/// <summary>
		/// The pickup date is held as a DateTime column, while the time of pickup is kept
		/// separately as text in _PickupTime. Nothing in this class combines the two.
		/// </summary>
		private System.Nullable<System.DateTime> _PickupDate;
		
		private string _PickupTime;
		
		private System.Nullable<short> _NoOfPassangers;
		
		private System.Nullable<short> _NoOfLuggages;
		
		private string _Passengerphone;
		
		private string _PassangerFirstName;
		
		private string _PassangerLastName;
		
		private System.Nullable<short> _NoOfHandLuggages;
		
		private string _Email;
		
		private string _SpecialRequirement;
		
		/// <summary>
		/// A plain text column of up to 350 characters, separate from the ViaPoints1 and ViaPoints2
		/// collections, which come from related ViaPoint rows.
		/// </summary>
		private string _ViaPoints;
		
		private string _PassengerMobile;
		
		private string _FromStreet;
		
		private System.Nullable<bool> _IsUpdated;
		
		private System.Nullable<int> _JourneyTypeid;
		
		/// <summary>
		/// Both fare fields are nullable decimals, so null means no fare stored, as distinct from a
		/// fare of 0.
		/// </summary>
		private System.Nullable<decimal> _Fares;
		
		private System.Nullable<decimal> _ReturnFares;
		
		private string _ToStreet;
		
		private System.Nullable<System.DateTime> _Row_UpdateDate;
		
		private string _Row_UpdatedBy;
		
		private System.Nullable<System.DateTime> _Row_InsertedDate;
		
		private string _Row_InsertedBy;
		
		private string _UpdateMessage;
		
		private System.Nullable<System.DateTime> _BookingDate;
		
		private System.Nullable<System.DateTime> _ReturnDate;
		
		private string _ReturnTime;
		
		private string _PaymentType;
		
		/// <summary>
		/// Foreign key behind the OnlineClient reference. The OnlineClient setter writes this field
		/// directly.
		/// </summary>
		private System.Nullable<long> _ClientID;
		
		private System.Nullable<long> _BookingStatus;
		
		private string _BookerFullName;
		
		private string _BookerEmail;
		
		private string _BookerMobileNumber;
		
		private string _BookerHomeNumber;
		
		private string _EmailData;
		
		private System.Nullable<bool> _Email_Status;
		
		private string _TransactionId;
		
		private System.Nullable<int> _AccountID;
		
		private System.Nullable<long> _SystemJobID;
		
		private System.Nullable<int> _AccountUserID;
		
		private System.Nullable<int> _WebMemberID;
		
		private System.Nullable<long> _CardTypeID;
		
		private string _OrderNumber;
		
		private string _BabySeat1;
		
		private string _BabySeat2;
		
		private string _PostedFrom;
		
		private string _DriverStatus;
		
		/// <summary>
		/// Both sets hold ViaPoint rows whose BookingID equals this ID, under two separate
		/// associations. Each set is wired to its own attach and detach callbacks in the
		/// constructor.
		/// </summary>
		private EntitySet<ViaPoint> _ViaPoints1;
		
		private EntitySet<ViaPoint> _ViaPoints2;
		
		/// <summary>
		/// _OnlineBooking1 and _Booking1 are the two ends of the Booking_Booking self-association
		/// on ID. _Booking1 is the foreign-key end and is the one that writes _ID.
		/// </summary>
		private EntityRef<OnlineBooking> _OnlineBooking1;
		
		private EntityRef<OnlineBooking> _Booking1;
		
		/// <summary>
		/// Reference to the client row behind _ClientID. While it has a loaded or assigned value,
		/// ClientID cannot be set directly.
		/// </summary>
		private EntityRef<OnlineClient> _OnlineClient;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// Hooks for other parts of this partial class; a hook with no implementation does nothing when
    /// called. Each Changing hook receives the incoming value before PropertyChanging and the field
    /// write, and each Changed hook runs after PropertyChanged. A Changing hook that throws
    /// therefore leaves the field and both events untouched.
    /// </summary>
    partial void OnLoaded();
    /// <summary>
    /// The ChangeAction argument tells an implementation whether the row is being inserted, updated
    /// or deleted.
    /// </summary>
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnIDChanging(long value);
    partial void OnIDChanged();
    partial void OnFromChanging(string value);
    partial void OnFromChanged();
    partial void OnFromTypeChanging(string value);
    partial void OnFromTypeChanged();
    partial void OnToChanging(string value);
    partial void OnToChanged();
    partial void OnToTypeChanging(string value);
    partial void OnToTypeChanged();
    partial void OnFromFlightNumberChanging(string value);
    partial void OnFromFlightNumberChanged();
    partial void OnToFlightNumberChanging(string value);
    partial void OnToFlightNumberChanged();
    partial void OnFromDoorNumberChanging(string value);
    partial void OnFromDoorNumberChanged();
    partial void OnToDoorNumberChanging(string value);
    partial void OnToDoorNumberChanged();
    partial void OnComingFromChanging(string value);
    partial void OnComingFromChanged();
    partial void OnVehiclenameChanging(string value);
    partial void OnVehiclenameChanged();
    partial void OnPickupDateChanging(System.Nullable<System.DateTime> value);
    partial void OnPickupDateChanged();
    partial void OnPickupTimeChanging(string value);
    partial void OnPickupTimeChanged();
    partial void OnNoOfPassangersChanging(System.Nullable<short> value);
    partial void OnNoOfPassangersChanged();
    partial void OnNoOfLuggagesChanging(System.Nullable<short> value);
    partial void OnNoOfLuggagesChanged();
    partial void OnPassengerphoneChanging(string value);
    partial void OnPassengerphoneChanged();
    partial void OnPassangerFirstNameChanging(string value);
    partial void OnPassangerFirstNameChanged();
    partial void OnPassangerLastNameChanging(string value);
    partial void OnPassangerLastNameChanged();
    partial void OnNoOfHandLuggagesChanging(System.Nullable<short> value);
    partial void OnNoOfHandLuggagesChanged();
    partial void OnEmailChanging(string value);
    partial void OnEmailChanged();
    partial void OnSpecialRequirementChanging(string value);
    partial void OnSpecialRequirementChanged();
    partial void OnViaPointsChanging(string value);
    partial void OnViaPointsChanged();
    partial void OnPassengerMobileChanging(string value);
    partial void OnPassengerMobileChanged();
    partial void OnFromStreetChanging(string value);
    partial void OnFromStreetChanged();
    partial void OnIsUpdatedChanging(System.Nullable<bool> value);
    partial void OnIsUpdatedChanged();
    partial void OnJourneyTypeidChanging(System.Nullable<int> value);
    partial void OnJourneyTypeidChanged();
    partial void OnFaresChanging(System.Nullable<decimal> value);
    partial void OnFaresChanged();
    partial void OnReturnFaresChanging(System.Nullable<decimal> value);
    partial void OnReturnFaresChanged();
    partial void OnToStreetChanging(string value);
    partial void OnToStreetChanged();
    partial void OnRow_UpdateDateChanging(System.Nullable<System.DateTime> value);
    partial void OnRow_UpdateDateChanged();
    partial void OnRow_UpdatedByChanging(string value);
    partial void OnRow_UpdatedByChanged();
    partial void OnRow_InsertedDateChanging(System.Nullable<System.DateTime> value);
    partial void OnRow_InsertedDateChanged();
    partial void OnRow_InsertedByChanging(string value);
    partial void OnRow_InsertedByChanged();
    partial void OnUpdateMessageChanging(string value);
    partial void OnUpdateMessageChanged();
    partial void OnBookingDateChanging(System.Nullable<System.DateTime> value);
    partial void OnBookingDateChanged();
    partial void OnReturnDateChanging(System.Nullable<System.DateTime> value);
    partial void OnReturnDateChanged();
    partial void OnReturnTimeChanging(string value);
    partial void OnReturnTimeChanged();
    partial void OnPaymentTypeChanging(string value);
    partial void OnPaymentTypeChanged();
    partial void OnClientIDChanging(System.Nullable<long> value);
    partial void OnClientIDChanged();
    partial void OnBookingStatusChanging(System.Nullable<long> value);
    partial void OnBookingStatusChanged();
    partial void OnBookerFullNameChanging(string value);
    partial void OnBookerFullNameChanged();
    partial void OnBookerEmailChanging(string value);
    partial void OnBookerEmailChanged();
    partial void OnBookerMobileNumberChanging(string value);
    partial void OnBookerMobileNumberChanged();
    partial void OnBookerHomeNumberChanging(string value);
    partial void OnBookerHomeNumberChanged();
    partial void OnEmailDataChanging(string value);
    partial void OnEmailDataChanged();
    partial void OnEmail_StatusChanging(System.Nullable<bool> value);
    partial void OnEmail_StatusChanged();
    partial void OnTransactionIdChanging(string value);
    partial void OnTransactionIdChanged();
    partial void OnAccountIDChanging(System.Nullable<int> value);
    partial void OnAccountIDChanged();
    partial void OnSystemJobIDChanging(System.Nullable<long> value);
    partial void OnSystemJobIDChanged();
    partial void OnAccountUserIDChanging(System.Nullable<int> value);
    partial void OnAccountUserIDChanged();
    partial void OnWebMemberIDChanging(System.Nullable<int> value);
    partial void OnWebMemberIDChanged();
    partial void OnCardTypeIDChanging(System.Nullable<long> value);
    partial void OnCardTypeIDChanged();
    partial void OnOrderNumberChanging(string value);
    partial void OnOrderNumberChanged();
    partial void OnBabySeat1Changing(string value);
    partial void OnBabySeat1Changed();
    partial void OnBabySeat2Changing(string value);
    partial void OnBabySeat2Changed();
    partial void OnPostedFromChanging(string value);
    partial void OnPostedFromChanged();
    partial void OnDriverStatusChanging(string value);
    partial void OnDriverStatusChanged();
    #endregion
		
		/// <summary>
		/// Each EntitySet gets its attach and detach callbacks here, so adding or removing a
		/// ViaPoint later also updates that ViaPoint's back-reference. The EntityRefs start as
		/// default, with no loaded or assigned value, which is what allows ID and ClientID to be
		/// set directly on a new object. OnCreated runs last, so an implementation sees the
		/// collections already built.
		/// </summary>
		public OnlineBooking()
		{
			this._ViaPoints1 = new EntitySet<ViaPoint>(new Action<ViaPoint>(this.attach_ViaPoints1), new Action<ViaPoint>(this.detach_ViaPoints1));
			this._ViaPoints2 = new EntitySet<ViaPoint>(new Action<ViaPoint>(this.attach_ViaPoints2), new Action<ViaPoint>(this.detach_ViaPoints2));
			this._OnlineBooking1 = default(EntityRef<OnlineBooking>);
			this._Booking1 = default(EntityRef<OnlineBooking>);
			this._OnlineClient = default(EntityRef<OnlineClient>);
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity, so the value is not sent on insert. With
		/// AutoSync.OnInsert, the generated value is read back into _ID once the insert has been
		/// submitted.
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
				// When the new value equals the current one, no hook, event or exception occurs.
				if ((this._ID != value))
				{
					// Once Booking1 is loaded or assigned, ID is governed by that reference, whose
					// setter copies the partner's ID into _ID. A direct write then throws
					// ForeignKeyReferenceAlreadyHasValueException before any hook or event runs.
					if (this._Booking1.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnIDChanging(value);
					this.SendPropertyChanging();
					this._ID = value;
					this.SendPropertyChanged("ID");
					this.OnIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Brackets quote the column name because FROM is a reserved word in SQL. The setter
		/// enforces no length, so a value over 500 characters first meets a limit at the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[From]", Storage="_From", DbType="VarChar(500)")]
		public string From
		{
			get
			{
				return this._From;
			}
			set
			{
				// For strings, != compares contents. Assigning an equal but separate string, or
				// null over null, raises nothing.
				if ((this._From != value))
				{
					this.OnFromChanging(value);
					this.SendPropertyChanging();
					this._From = value;
					this.SendPropertyChanged("From");
					this.OnFromChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(50). As with every string column in this class, the setter does not check
		/// length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromType", DbType="VarChar(50)")]
		public string FromType
		{
			get
			{
				return this._FromType;
			}
			set
			{
				if ((this._FromType != value))
				{
					this.OnFromTypeChanging(value);
					this.SendPropertyChanging();
					this._FromType = value;
					this.SendPropertyChanged("FromType");
					this.OnFromTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// TO is also a reserved word in SQL, which is why this column name is bracketed too.
		/// </summary>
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
					this.OnToChanging(value);
					this.SendPropertyChanging();
					this._To = value;
					this.SendPropertyChanged("To");
					this.OnToChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToType", DbType="VarChar(50)")]
		public string ToType
		{
			get
			{
				return this._ToType;
			}
			set
			{
				if ((this._ToType != value))
				{
					this.OnToTypeChanging(value);
					this.SendPropertyChanging();
					this._ToType = value;
					this.SendPropertyChanged("ToType");
					this.OnToTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// The flight numbers for each end, like the door numbers below, are free text of up to 50
		/// characters. Nothing here checks their form.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromFlightNumber", DbType="VarChar(50)")]
		public string FromFlightNumber
		{
			get
			{
				return this._FromFlightNumber;
			}
			set
			{
				if ((this._FromFlightNumber != value))
				{
					this.OnFromFlightNumberChanging(value);
					this.SendPropertyChanging();
					this._FromFlightNumber = value;
					this.SendPropertyChanged("FromFlightNumber");
					this.OnFromFlightNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToFlightNumber", DbType="VarChar(50)")]
		public string ToFlightNumber
		{
			get
			{
				return this._ToFlightNumber;
			}
			set
			{
				if ((this._ToFlightNumber != value))
				{
					this.OnToFlightNumberChanging(value);
					this.SendPropertyChanging();
					this._ToFlightNumber = value;
					this.SendPropertyChanged("ToFlightNumber");
					this.OnToFlightNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromDoorNumber", DbType="VarChar(50)")]
		public string FromDoorNumber
		{
			get
			{
				return this._FromDoorNumber;
			}
			set
			{
				if ((this._FromDoorNumber != value))
				{
					this.OnFromDoorNumberChanging(value);
					this.SendPropertyChanging();
					this._FromDoorNumber = value;
					this.SendPropertyChanged("FromDoorNumber");
					this.OnFromDoorNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToDoorNumber", DbType="VarChar(50)")]
		public string ToDoorNumber
		{
			get
			{
				return this._ToDoorNumber;
			}
			set
			{
				if ((this._ToDoorNumber != value))
				{
					this.OnToDoorNumberChanging(value);
					this.SendPropertyChanging();
					this._ToDoorNumber = value;
					this.SendPropertyChanged("ToDoorNumber");
					this.OnToDoorNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(250) text. Any string, including empty or null, is accepted by the setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ComingFrom", DbType="VarChar(250)")]
		public string ComingFrom
		{
			get
			{
				return this._ComingFrom;
			}
			set
			{
				if ((this._ComingFrom != value))
				{
					this.OnComingFromChanging(value);
					this.SendPropertyChanging();
					this._ComingFrom = value;
					this.SendPropertyChanged("ComingFrom");
					this.OnComingFromChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Vehiclename", DbType="VarChar(250)")]
		public string Vehiclename
		{
			get
			{
				return this._Vehiclename;
			}
			set
			{
				if ((this._Vehiclename != value))
				{
					this.OnVehiclenameChanging(value);
					this.SendPropertyChanging();
					this._Vehiclename = value;
					this.SendPropertyChanged("Vehiclename");
					this.OnVehiclenameChanged();
				}
			}
		}
		
		/// <summary>
		/// DateTime column. SQL Server's datetime rounds times to about one three-hundredth of a
		/// second and holds no date before 1753, so a value read back may differ slightly from the
		/// one set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PickupDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> PickupDate
		{
			get
			{
				return this._PickupDate;
			}
			set
			{
				// Nullable comparison: a null and a date are unequal, and two nulls are equal.
				// Clearing an already empty date raises nothing.
				if ((this._PickupDate != value))
				{
					this.OnPickupDateChanging(value);
					this.SendPropertyChanging();
					this._PickupDate = value;
					this.SendPropertyChanged("PickupDate");
					this.OnPickupDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Time of pickup as text of up to 50 characters. No format is imposed here.
		/// </summary>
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
					this.OnPickupTimeChanging(value);
					this.SendPropertyChanging();
					this._PickupTime = value;
					this.SendPropertyChanged("PickupTime");
					this.OnPickupTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// SmallInt matches C# short, -32768 to 32767, so any value the setter accepts fits the
		/// column. The setter accepts any short, including negatives.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoOfPassangers", DbType="SmallInt")]
		public System.Nullable<short> NoOfPassangers
		{
			get
			{
				return this._NoOfPassangers;
			}
			set
			{
				if ((this._NoOfPassangers != value))
				{
					this.OnNoOfPassangersChanging(value);
					this.SendPropertyChanging();
					this._NoOfPassangers = value;
					this.SendPropertyChanged("NoOfPassangers");
					this.OnNoOfPassangersChanged();
				}
			}
		}
		
		/// <summary>
		/// Same SmallInt range as the passenger count. Changing from null to 0 counts as a change
		/// and raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoOfLuggages", DbType="SmallInt")]
		public System.Nullable<short> NoOfLuggages
		{
			get
			{
				return this._NoOfLuggages;
			}
			set
			{
				if ((this._NoOfLuggages != value))
				{
					this.OnNoOfLuggagesChanging(value);
					this.SendPropertyChanging();
					this._NoOfLuggages = value;
					this.SendPropertyChanged("NoOfLuggages");
					this.OnNoOfLuggagesChanged();
				}
			}
		}
		
		/// <summary>
		/// Phone and mobile for the passenger are separate columns, of 250 and 100 characters
		/// respectively.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Passengerphone", DbType="VarChar(250)")]
		public string Passengerphone
		{
			get
			{
				return this._Passengerphone;
			}
			set
			{
				if ((this._Passengerphone != value))
				{
					this.OnPassengerphoneChanging(value);
					this.SendPropertyChanging();
					this._Passengerphone = value;
					this.SendPropertyChanged("Passengerphone");
					this.OnPassengerphoneChanged();
				}
			}
		}
		
		/// <summary>
		/// First and last names are stored separately, each up to 250 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassangerFirstName", DbType="VarChar(250)")]
		public string PassangerFirstName
		{
			get
			{
				return this._PassangerFirstName;
			}
			set
			{
				if ((this._PassangerFirstName != value))
				{
					this.OnPassangerFirstNameChanging(value);
					this.SendPropertyChanging();
					this._PassangerFirstName = value;
					this.SendPropertyChanged("PassangerFirstName");
					this.OnPassangerFirstNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PassangerLastName", DbType="VarChar(250)")]
		public string PassangerLastName
		{
			get
			{
				return this._PassangerLastName;
			}
			set
			{
				if ((this._PassangerLastName != value))
				{
					this.OnPassangerLastNameChanging(value);
					this.SendPropertyChanging();
					this._PassangerLastName = value;
					this.SendPropertyChanged("PassangerLastName");
					this.OnPassangerLastNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Another SmallInt count, held separately from NoOfLuggages.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NoOfHandLuggages", DbType="SmallInt")]
		public System.Nullable<short> NoOfHandLuggages
		{
			get
			{
				return this._NoOfHandLuggages;
			}
			set
			{
				if ((this._NoOfHandLuggages != value))
				{
					this.OnNoOfHandLuggagesChanging(value);
					this.SendPropertyChanging();
					this._NoOfHandLuggages = value;
					this.SendPropertyChanged("NoOfHandLuggages");
					this.OnNoOfHandLuggagesChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as given. No format check on the address happens in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email", DbType="VarChar(250)")]
		public string Email
		{
			get
			{
				return this._Email;
			}
			set
			{
				if ((this._Email != value))
				{
					this.OnEmailChanging(value);
					this.SendPropertyChanging();
					this._Email = value;
					this.SendPropertyChanged("Email");
					this.OnEmailChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text of up to 500 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SpecialRequirement", DbType="VarChar(500)")]
		public string SpecialRequirement
		{
			get
			{
				return this._SpecialRequirement;
			}
			set
			{
				if ((this._SpecialRequirement != value))
				{
					this.OnSpecialRequirementChanging(value);
					this.SendPropertyChanging();
					this._SpecialRequirement = value;
					this.SendPropertyChanged("SpecialRequirement");
					this.OnSpecialRequirementChanged();
				}
			}
		}
		
		/// <summary>
		/// Independent of ViaPoints1 and ViaPoints2. Setting this text changes neither collection,
		/// and changing the collections does not rewrite this text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ViaPoints", DbType="VarChar(350)")]
		public string ViaPoints
		{
			get
			{
				return this._ViaPoints;
			}
			set
			{
				if ((this._ViaPoints != value))
				{
					this.OnViaPointsChanging(value);
					this.SendPropertyChanging();
					this._ViaPoints = value;
					this.SendPropertyChanged("ViaPoints");
					this.OnViaPointsChanged();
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
					this.OnPassengerMobileChanging(value);
					this.SendPropertyChanging();
					this._PassengerMobile = value;
					this.SendPropertyChanged("PassengerMobile");
					this.OnPassengerMobileChanged();
				}
			}
		}
		
		/// <summary>
		/// Street text for the pickup end, up to 100 characters. ToStreet below covers the other
		/// end.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromStreet", DbType="VarChar(100)")]
		public string FromStreet
		{
			get
			{
				return this._FromStreet;
			}
			set
			{
				if ((this._FromStreet != value))
				{
					this.OnFromStreetChanging(value);
					this.SendPropertyChanging();
					this._FromStreet = value;
					this.SendPropertyChanged("FromStreet");
					this.OnFromStreetChanged();
				}
			}
		}
		
		/// <summary>
		/// Bit maps to bool?. Null, false and true are three distinct states, and each change
		/// between them raises events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsUpdated", DbType="Bit")]
		public System.Nullable<bool> IsUpdated
		{
			get
			{
				return this._IsUpdated;
			}
			set
			{
				if ((this._IsUpdated != value))
				{
					this.OnIsUpdatedChanging(value);
					this.SendPropertyChanging();
					this._IsUpdated = value;
					this.SendPropertyChanged("IsUpdated");
					this.OnIsUpdatedChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a plain int with no association here. Setting it loads or checks no related
		/// row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_JourneyTypeid", DbType="Int")]
		public System.Nullable<int> JourneyTypeid
		{
			get
			{
				return this._JourneyTypeid;
			}
			set
			{
				if ((this._JourneyTypeid != value))
				{
					this.OnJourneyTypeidChanging(value);
					this.SendPropertyChanging();
					this._JourneyTypeid = value;
					this.SendPropertyChanged("JourneyTypeid");
					this.OnJourneyTypeidChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(18,2) keeps two places after the point. A fare such as 12.345 is not held
		/// exactly once it has passed through the database, because C# decimal carries more
		/// precision than the column.
		/// </summary>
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
					this.OnFaresChanging(value);
					this.SendPropertyChanging();
					this._Fares = value;
					this.SendPropertyChanged("Fares");
					this.OnFaresChanged();
				}
			}
		}
		
		/// <summary>
		/// Same two-place column as Fares. Null and 0 are different values, so setting 0 over null
		/// raises the change events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnFares", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> ReturnFares
		{
			get
			{
				return this._ReturnFares;
			}
			set
			{
				if ((this._ReturnFares != value))
				{
					this.OnReturnFaresChanging(value);
					this.SendPropertyChanging();
					this._ReturnFares = value;
					this.SendPropertyChanged("ReturnFares");
					this.OnReturnFaresChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToStreet", DbType="VarChar(100)")]
		public string ToStreet
		{
			get
			{
				return this._ToStreet;
			}
			set
			{
				if ((this._ToStreet != value))
				{
					this.OnToStreetChanging(value);
					this.SendPropertyChanging();
					this._ToStreet = value;
					this.SendPropertyChanged("ToStreet");
					this.OnToStreetChanged();
				}
			}
		}
		
		/// <summary>
		/// The four Row_ columns are ordinary properties. Nothing in this class fills them in on
		/// insert or update.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_UpdateDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> Row_UpdateDate
		{
			get
			{
				return this._Row_UpdateDate;
			}
			set
			{
				if ((this._Row_UpdateDate != value))
				{
					this.OnRow_UpdateDateChanging(value);
					this.SendPropertyChanging();
					this._Row_UpdateDate = value;
					this.SendPropertyChanged("Row_UpdateDate");
					this.OnRow_UpdateDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_UpdatedBy", DbType="VarChar(250)")]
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
					this.OnRow_UpdatedByChanging(value);
					this.SendPropertyChanging();
					this._Row_UpdatedBy = value;
					this.SendPropertyChanged("Row_UpdatedBy");
					this.OnRow_UpdatedByChanged();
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
					this.OnRow_InsertedDateChanging(value);
					this.SendPropertyChanging();
					this._Row_InsertedDate = value;
					this.SendPropertyChanged("Row_InsertedDate");
					this.OnRow_InsertedDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Row_InsertedBy", DbType="VarChar(250)")]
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
					this.OnRow_InsertedByChanging(value);
					this.SendPropertyChanging();
					this._Row_InsertedBy = value;
					this.SendPropertyChanged("Row_InsertedBy");
					this.OnRow_InsertedByChanged();
				}
			}
		}
		
		/// <summary>
		/// VarChar(MAX), so unlike the sized string columns it has no small length limit.
		/// </summary>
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
					this.OnUpdateMessageChanging(value);
					this.SendPropertyChanging();
					this._UpdateMessage = value;
					this.SendPropertyChanged("UpdateMessage");
					this.OnUpdateMessageChanged();
				}
			}
		}
		
		/// <summary>
		/// Another DateTime column, with the same rounding and range as PickupDate.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookingDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> BookingDate
		{
			get
			{
				return this._BookingDate;
			}
			set
			{
				if ((this._BookingDate != value))
				{
					this.OnBookingDateChanging(value);
					this.SendPropertyChanging();
					this._BookingDate = value;
					this.SendPropertyChanged("BookingDate");
					this.OnBookingDateChanged();
				}
			}
		}
		
		/// <summary>
		/// The return date is a DateTime, while its time is held as text in ReturnTime, as with the
		/// pickup pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReturnDate
		{
			get
			{
				return this._ReturnDate;
			}
			set
			{
				if ((this._ReturnDate != value))
				{
					this.OnReturnDateChanging(value);
					this.SendPropertyChanging();
					this._ReturnDate = value;
					this.SendPropertyChanged("ReturnDate");
					this.OnReturnDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 100 characters of text. No format is checked here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReturnTime", DbType="VarChar(100)")]
		public string ReturnTime
		{
			get
			{
				return this._ReturnTime;
			}
			set
			{
				if ((this._ReturnTime != value))
				{
					this.OnReturnTimeChanging(value);
					this.SendPropertyChanging();
					this._ReturnTime = value;
					this.SendPropertyChanged("ReturnTime");
					this.OnReturnTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Free text of up to 50 characters. This class gives no fixed set of values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PaymentType", DbType="VarChar(50)")]
		public string PaymentType
		{
			get
			{
				return this._PaymentType;
			}
			set
			{
				if ((this._PaymentType != value))
				{
					this.OnPaymentTypeChanging(value);
					this.SendPropertyChanging();
					this._PaymentType = value;
					this.SendPropertyChanged("PaymentType");
					this.OnPaymentTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// Once OnlineClient has a loaded or assigned value, this setter throws. In that case set
		/// OnlineClient instead, which rewrites _ClientID itself.
		/// </summary>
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
					// This guard runs only on a real change, so assigning the current value again
					// is allowed even while the reference is held.
					if (this._OnlineClient.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnClientIDChanging(value);
					this.SendPropertyChanging();
					this._ClientID = value;
					this.SendPropertyChanged("ClientID");
					this.OnClientIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as a 64-bit number. This class attaches no meaning to its values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookingStatus", DbType="BigInt")]
		public System.Nullable<long> BookingStatus
		{
			get
			{
				return this._BookingStatus;
			}
			set
			{
				if ((this._BookingStatus != value))
				{
					this.OnBookingStatusChanging(value);
					this.SendPropertyChanging();
					this._BookingStatus = value;
					this.SendPropertyChanged("BookingStatus");
					this.OnBookingStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// The four booker fields are plain VarChar(250) text and are independent of the passenger
		/// fields above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookerFullName", DbType="VarChar(250)")]
		public string BookerFullName
		{
			get
			{
				return this._BookerFullName;
			}
			set
			{
				if ((this._BookerFullName != value))
				{
					this.OnBookerFullNameChanging(value);
					this.SendPropertyChanging();
					this._BookerFullName = value;
					this.SendPropertyChanged("BookerFullName");
					this.OnBookerFullNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookerEmail", DbType="VarChar(250)")]
		public string BookerEmail
		{
			get
			{
				return this._BookerEmail;
			}
			set
			{
				if ((this._BookerEmail != value))
				{
					this.OnBookerEmailChanging(value);
					this.SendPropertyChanging();
					this._BookerEmail = value;
					this.SendPropertyChanged("BookerEmail");
					this.OnBookerEmailChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookerMobileNumber", DbType="VarChar(250)")]
		public string BookerMobileNumber
		{
			get
			{
				return this._BookerMobileNumber;
			}
			set
			{
				if ((this._BookerMobileNumber != value))
				{
					this.OnBookerMobileNumberChanging(value);
					this.SendPropertyChanging();
					this._BookerMobileNumber = value;
					this.SendPropertyChanged("BookerMobileNumber");
					this.OnBookerMobileNumberChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BookerHomeNumber", DbType="VarChar(250)")]
		public string BookerHomeNumber
		{
			get
			{
				return this._BookerHomeNumber;
			}
			set
			{
				if ((this._BookerHomeNumber != value))
				{
					this.OnBookerHomeNumberChanging(value);
					this.SendPropertyChanging();
					this._BookerHomeNumber = value;
					this.SendPropertyChanged("BookerHomeNumber");
					this.OnBookerHomeNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// Text column left out of optimistic concurrency checks by UpdateCheck.Never, so an update
		/// does not compare its stored value. The other columns keep the default check, and their
		/// original values take part in the update's conflict test.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EmailData", DbType="Text", UpdateCheck=UpdateCheck.Never)]
		public string EmailData
		{
			get
			{
				return this._EmailData;
			}
			set
			{
				if ((this._EmailData != value))
				{
					this.OnEmailDataChanging(value);
					this.SendPropertyChanging();
					this._EmailData = value;
					this.SendPropertyChanged("EmailData");
					this.OnEmailDataChanged();
				}
			}
		}
		
		/// <summary>
		/// Nullable bit like IsUpdated. Null, false and true are all distinct.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Email_Status", DbType="Bit")]
		public System.Nullable<bool> Email_Status
		{
			get
			{
				return this._Email_Status;
			}
			set
			{
				if ((this._Email_Status != value))
				{
					this.OnEmail_StatusChanging(value);
					this.SendPropertyChanging();
					this._Email_Status = value;
					this.SendPropertyChanged("Email_Status");
					this.OnEmail_StatusChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 50 characters of text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionId", DbType="VarChar(50)")]
		public string TransactionId
		{
			get
			{
				return this._TransactionId;
			}
			set
			{
				if ((this._TransactionId != value))
				{
					this.OnTransactionIdChanging(value);
					this.SendPropertyChanging();
					this._TransactionId = value;
					this.SendPropertyChanged("TransactionId");
					this.OnTransactionIdChanged();
				}
			}
		}
		
		/// <summary>
		/// AccountID, AccountUserID and WebMemberID are int, while SystemJobID and CardTypeID are
		/// long. None has an association here, so setting them touches no related row.
		/// </summary>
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
					this.OnAccountIDChanging(value);
					this.SendPropertyChanging();
					this._AccountID = value;
					this.SendPropertyChanged("AccountID");
					this.OnAccountIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SystemJobID", DbType="BigInt")]
		public System.Nullable<long> SystemJobID
		{
			get
			{
				return this._SystemJobID;
			}
			set
			{
				if ((this._SystemJobID != value))
				{
					this.OnSystemJobIDChanging(value);
					this.SendPropertyChanging();
					this._SystemJobID = value;
					this.SendPropertyChanged("SystemJobID");
					this.OnSystemJobIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountUserID", DbType="Int")]
		public System.Nullable<int> AccountUserID
		{
			get
			{
				return this._AccountUserID;
			}
			set
			{
				if ((this._AccountUserID != value))
				{
					this.OnAccountUserIDChanging(value);
					this.SendPropertyChanging();
					this._AccountUserID = value;
					this.SendPropertyChanged("AccountUserID");
					this.OnAccountUserIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WebMemberID", DbType="Int")]
		public System.Nullable<int> WebMemberID
		{
			get
			{
				return this._WebMemberID;
			}
			set
			{
				if ((this._WebMemberID != value))
				{
					this.OnWebMemberIDChanging(value);
					this.SendPropertyChanging();
					this._WebMemberID = value;
					this.SendPropertyChanged("WebMemberID");
					this.OnWebMemberIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CardTypeID", DbType="BigInt")]
		public System.Nullable<long> CardTypeID
		{
			get
			{
				return this._CardTypeID;
			}
			set
			{
				if ((this._CardTypeID != value))
				{
					this.OnCardTypeIDChanging(value);
					this.SendPropertyChanging();
					this._CardTypeID = value;
					this.SendPropertyChanged("CardTypeID");
					this.OnCardTypeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 100 characters of text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrderNumber", DbType="VarChar(100)")]
		public string OrderNumber
		{
			get
			{
				return this._OrderNumber;
			}
			set
			{
				if ((this._OrderNumber != value))
				{
					this.OnOrderNumberChanging(value);
					this.SendPropertyChanging();
					this._OrderNumber = value;
					this.SendPropertyChanged("OrderNumber");
					this.OnOrderNumberChanged();
				}
			}
		}
		
		/// <summary>
		/// BabySeat1 and BabySeat2 are two independent text columns of up to 150 characters each.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BabySeat1", DbType="VarChar(150)")]
		public string BabySeat1
		{
			get
			{
				return this._BabySeat1;
			}
			set
			{
				if ((this._BabySeat1 != value))
				{
					this.OnBabySeat1Changing(value);
					this.SendPropertyChanging();
					this._BabySeat1 = value;
					this.SendPropertyChanged("BabySeat1");
					this.OnBabySeat1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BabySeat2", DbType="VarChar(150)")]
		public string BabySeat2
		{
			get
			{
				return this._BabySeat2;
			}
			set
			{
				if ((this._BabySeat2 != value))
				{
					this.OnBabySeat2Changing(value);
					this.SendPropertyChanging();
					this._BabySeat2 = value;
					this.SendPropertyChanged("BabySeat2");
					this.OnBabySeat2Changed();
				}
			}
		}
		
		/// <summary>
		/// Up to 50 characters of text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PostedFrom", DbType="VarChar(50)")]
		public string PostedFrom
		{
			get
			{
				return this._PostedFrom;
			}
			set
			{
				if ((this._PostedFrom != value))
				{
					this.OnPostedFromChanging(value);
					this.SendPropertyChanging();
					this._PostedFrom = value;
					this.SendPropertyChanged("PostedFrom");
					this.OnPostedFromChanged();
				}
			}
		}
		
		/// <summary>
		/// Up to 200 characters of text. This class gives it no fixed values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DriverStatus", DbType="VarChar(200)")]
		public string DriverStatus
		{
			get
			{
				return this._DriverStatus;
			}
			set
			{
				if ((this._DriverStatus != value))
				{
					this.OnDriverStatusChanging(value);
					this.SendPropertyChanging();
					this._DriverStatus = value;
					this.SendPropertyChanged("DriverStatus");
					this.OnDriverStatusChanged();
				}
			}
		}
		
		/// <summary>
		/// The getter always returns the same EntitySet. The setter does not replace it; it uses
		/// Assign to swap its contents, so each removed ViaPoint passes through detach_ViaPoints1
		/// and each added one through attach_ViaPoints1.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Booking_ViaPoint", Storage="_ViaPoints1", ThisKey="ID", OtherKey="BookingID")]
		public EntitySet<ViaPoint> ViaPoints1
		{
			get
			{
				return this._ViaPoints1;
			}
			set
			{
				this._ViaPoints1.Assign(value);
			}
		}
		
		/// <summary>
		/// Same key pair as ViaPoints1 but under a separate association, Booking_ViaPoint1. Its
		/// callbacks set ViaPoint.OnlineBooking rather than ViaPoint.Booking.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Booking_ViaPoint1", Storage="_ViaPoints2", ThisKey="ID", OtherKey="BookingID")]
		public EntitySet<ViaPoint> ViaPoints2
		{
			get
			{
				return this._ViaPoints2;
			}
			set
			{
				this._ViaPoints2.Assign(value);
			}
		}
		
		/// <summary>
		/// Non-foreign-key end of a one-to-one self-association that matches ID to ID. Its partner
		/// is Booking1 on the other object.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Booking_Booking", Storage="_OnlineBooking1", ThisKey="ID", OtherKey="ID", IsUnique=true, IsForeignKey=false)]
		public OnlineBooking OnlineBooking1
		{
			get
			{
				return this._OnlineBooking1.Entity;
			}
			set
			{
				// The write goes ahead on a real change, or when the reference has never been
				// loaded or assigned. Even assigning null the first time therefore marks the
				// reference as assigned.
				OnlineBooking previousValue = this._OnlineBooking1.Entity;
				if (((previousValue != value) 
							|| (this._OnlineBooking1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Our end is cleared before the old partner is told. Its Booking1 setter
						// calls back here with null, finds previousValue already null with a value
						// assigned, and stops instead of recursing.
						this._OnlineBooking1.Entity = null;
						previousValue.Booking1 = null;
					}
					this._OnlineBooking1.Entity = value;
					if ((value != null))
					{
						// Trace: a.OnlineBooking1 = b stores b, then b.Booking1 = a stores a. That
						// sets b's _ID from a.ID and calls a.OnlineBooking1 = b again, which finds
						// b already assigned and returns.
						value.Booking1 = this;
					}
					this.SendPropertyChanged("OnlineBooking1");
				}
			}
		}
		
		/// <summary>
		/// Foreign-key end of Booking_Booking. Assigning it copies the partner's ID into this row's
		/// _ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Booking_Booking", Storage="_Booking1", ThisKey="ID", OtherKey="ID", IsForeignKey=true)]
		public OnlineBooking Booking1
		{
			get
			{
				return this._Booking1.Entity;
			}
			set
			{
				OnlineBooking previousValue = this._Booking1.Entity;
				if (((previousValue != value) 
							|| (this._Booking1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Booking1.Entity = null;
						previousValue.OnlineBooking1 = null;
					}
					this._Booking1.Entity = value;
					if ((value != null))
					{
						value.OnlineBooking1 = this;
						// _ID is written directly, so the ID setter's hooks, events and guard do
						// not run. Only Booking1 is reported as changed.
						this._ID = value.ID;
					}
					else
					{
						// With no partner, _ID falls back to 0, the default for long.
						this._ID = default(long);
					}
					this.SendPropertyChanged("Booking1");
				}
			}
		}
		
		/// <summary>
		/// Many-to-one link from ClientID to the client's ID. The client side is held in that
		/// client's OnlineBookings collection.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Client_OnlineBooking", Storage="_OnlineClient", ThisKey="ClientID", OtherKey="ID", IsForeignKey=true)]
		public OnlineClient OnlineClient
		{
			get
			{
				return this._OnlineClient.Entity;
			}
			set
			{
				OnlineClient previousValue = this._OnlineClient.Entity;
				if (((previousValue != value) 
							|| (this._OnlineClient.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Our end is cleared before the booking is removed from the old client's
						// collection, so any call back into this setter during Remove finds
						// nothing left to undo.
						this._OnlineClient.Entity = null;
						previousValue.OnlineBookings.Remove(this);
					}
					this._OnlineClient.Entity = value;
					if ((value != null))
					{
						// Example: moving a booking from client 5 to client 7 removes it from
						// client 5's OnlineBookings, adds it to client 7's, and sets _ClientID to
						// 7. ClientID's own hooks and events are not raised.
						value.OnlineBookings.Add(this);
						this._ClientID = value.ID;
					}
					else
					{
						// Assigning null sets _ClientID to null rather than 0, since the key is
						// nullable.
						this._ClientID = default(Nullable<long>);
					}
					this.SendPropertyChanged("OnlineClient");
				}
			}
		}
		
		/// <summary>
		/// Raised before each real change to a column, reference or collection, always with an
		/// empty property name.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised after each change, with the name of the property that changed.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raises PropertyChanging with the shared empty-name argument, and only when there is at
		/// least one subscriber. It is virtual, so a derived class can change how it is raised.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Allocates a new argument on each call, carrying the property's name. With no
		/// subscribers, nothing is raised.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by ViaPoints1 when a ViaPoint is added. PropertyChanging first marks this booking
		/// as changing, then the ViaPoint's Booking reference is pointed here.
		/// </summary>
		private void attach_ViaPoints1(ViaPoint entity)
		{
			this.SendPropertyChanging();
			entity.Booking = this;
		}
		
		/// <summary>
		/// Called on removal from ViaPoints1. Setting the ViaPoint's Booking to null breaks its
		/// link to this booking.
		/// </summary>
		private void detach_ViaPoints1(ViaPoint entity)
		{
			this.SendPropertyChanging();
			entity.Booking = null;
		}
		
		/// <summary>
		/// Counterpart of attach_ViaPoints1 for ViaPoints2. It sets ViaPoint.OnlineBooking instead.
		/// </summary>
		private void attach_ViaPoints2(ViaPoint entity)
		{
			this.SendPropertyChanging();
			entity.OnlineBooking = this;
		}
		
		/// <summary>
		/// Counterpart of detach_ViaPoints1 for ViaPoints2. It clears ViaPoint.OnlineBooking after
		/// raising PropertyChanging.
		/// </summary>
		private void detach_ViaPoints2(ViaPoint entity)
		{
			this.SendPropertyChanging();
			entity.OnlineBooking = null;
		}
	}
}

/*
 * Holds one row of a stored procedure's result, a numeric ID and an address string, which LINQ to
 * SQL fills through the Storage fields.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace CustomerService
{
	/// <summary>
	/// This class is used by the DataContext to create a result shape (structure).
	/// </summary>
	public class spGetPostCodeAddressResult
	{
		private long _ID;
		private string _Address;
				
		public spGetPostCodeAddressResult()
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
				// Unlike the table entities, these setters raise no events; the equality check
				// only skips writing a value already held.
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="VarChar(4000)")]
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
}
#pragma warning restore 1591

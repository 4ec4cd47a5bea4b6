using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

namespace LandaBex.Data
{
	/// <summary>
	/// Database Base class.
	/// </summary>
	public abstract class DBBase : IDisposable
	{
		/// <summary>
		/// Created unopened by InitClass; Dispose closes and releases it only if it is open at that
		/// moment.
		/// </summary>
		private System.Data.SqlClient.SqlConnection m_Connection;
		private double m_RowCount;
		private System.Data.SqlTypes.SqlInt32 m_ErrorCode;

		/// <summary>
		/// Starts at zero from InitClass; nothing in this class changes it afterwards.
		/// </summary>
		protected System.Data.SqlTypes.SqlInt32 ErrorCode
		{
			get
			{
				return m_ErrorCode;
			}
			set
			{
				m_ErrorCode = value;
			}
		}

		/// <summary>
		/// A double, matching the double that SqlHelper.ExecuteNonQuery returns for affected rows.
		/// </summary>
		protected double RowCount
		{
			get
			{
				return m_RowCount;
			}
			set
			{
				m_RowCount = value;
			}
		}

		/// <summary>
		/// The connection object.
		/// </summary>
		protected System.Data.SqlClient.SqlConnection Connection
		{
			get
			{
				return m_Connection;
			}
			set
			{
				m_Connection = value;
			}
		}

		/// <summary>
		/// Default IDispose method used for custom collection of the contact.
		/// </summary>
		public void Dispose()
		{
			// Passes true, so the SuppressFinalize call on this instance in Dispose(bool) is
			// skipped on this path.
			Dispose(true);
		} //Dispose Method

		/// <summary>
		/// Dispose method to dispose all the collection in the class.
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			try
			{
				if (!disposing)
				{
					System.GC.SuppressFinalize(this);
				}
			}
			finally
			{
				// A connection that is closed or broken is left as it is and keeps its reference.
				// Only an open one is closed, disposed and then set to null, so a second Dispose
				// does nothing.
				if (Connection != null && Connection.State == System.Data.ConnectionState.Open)
				{
					Connection.Close();
					Connection.Dispose();
					System.GC.SuppressFinalize(Connection);
					Connection = null;
				}
			}
		} //Close Dispse

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <param name="con">The connection string.</param>
		protected DBBase(string con)
		{
			// Only sets the connection string. The connection is not opened here, so a bad string
			// surfaces on the first Open.
			this.InitClass(con);
		} //Default Constructor

		/// <summary>
		/// Initializes the class
		/// </summary>
		/// <param name="connString">The connection to the database.</param>
		private void InitClass(string connString)
		{
			Connection = new System.Data.SqlClient.SqlConnection();
			Connection.ConnectionString = connString;
			ErrorCode = new System.Data.SqlTypes.SqlInt32(0);
		} //Init
	}
}

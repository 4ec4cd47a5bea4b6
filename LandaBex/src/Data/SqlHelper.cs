using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Security.Cryptography;
using System.Reflection;

namespace LandaBex.Data
{
	/// <summary>
	/// SqlHelper is a static class containing convenience member functions
	/// that create SqlServer database objects, for example is a wrapper to
	/// build sqlCommand objects.
	/// </summary>
	/// <remarks><p>
	/// The design pattern used in this class as a utility class for creating
	/// common objects used by a Sql Server database client application 
	/// implementation, with the focus on optimizing performance.
	/// See comments about why each method is implemented the way it is.
	/// </p></remarks>
	public sealed class SqlHelper 
	{
																																
		#region Internal Validation Methods
																																
		private static bool _licensed    = false;
		private static bool _initialized = false;


		/// <summary>
		/// The licence check runs once per process, and its result is cached in static fields. Any
		/// exception from EnsurePremium counts as unlicensed. After that, every call throws
		/// RestrictedFeatureException until the process restarts. The two flags are plain statics
		/// with no lock, so concurrent first calls may each run the check.
		/// </summary>
		private static void Validate()
		{
			if(!_initialized)
			{
                try
                {
                    LandaBex.Feed.FeedLicenseContext.EnsurePremium();
										_licensed = true;
                }
                catch (Exception)
                {
                    _licensed = false;
                }
				
                _initialized = true;
			}
				
			if(!_licensed)
				throw new LandaBex.ExceptionFramework.RestrictedFeatureException();
		}

		#endregion Internal Validation Methods																																
		#region Constructor
																																
		/// <summary>
		/// Disable constructing for object of SqlhelperCommand.
		/// </summary>
		/// <remarks>All methods are static so constructing should not allowed.</remarks>
		private SqlHelper()
		{
			// Throws even if reflection reaches the private constructor, so no instance can exist.
			throw new DataException(new System.NotSupportedException());
		} //End of constructor and default constructor
				
		#endregion																														
		#region Static Methods

		/// <summary>
		/// Creates and fills a SqlDataReader.
		/// </summary>
		/// <param name="cn">an database connection to use</param>
		/// <param name="cmd">a SqlCommand which stores query text</param>
		/// <returns>a SqlDataReader</returns>
		public static SqlDataReader GetSqlDataReader(SqlConnection cn, SqlCommand cmd)
		{
			// The licence check runs before argument checks, so an unlicensed caller gets
			// RestrictedFeatureException even with null arguments.
			Validate();
			try
			{
				if(cn == null)
					throw new DataException(new System.ArgumentNullException("cn"));

				if(cmd == null)
					throw new DataException(new System.ArgumentNullException("cmd"));

				// Youcan not allows open/close the connection, it need to be close and open at client end.
				if(cn.State != ConnectionState.Open)cn.Open();
			
				// The connection is left open on return because the reader still needs it. Closing
				// it is the caller's job, unlike the other helpers.
				cmd.Connection = cn;
				return cmd.ExecuteReader();
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new DataException(e);
			}
			catch(System.Exception e)
			{
				// Every failure, including the null-argument DataExceptions thrown above, is
				// wrapped once more in a new DataException.
				throw new DataException(e);
			}
		} //End of GetSqlDataReader method
																																
		/// <summary>
		/// Creates and fills a DataTable.
		/// </summary>
		/// <param name="cn">an database connection to use</param>
		/// <param name="cmd">a SqlCommand which stores query text</param>
		/// <returns>a DataTable</returns>
		public static DataTable GetDataTable(System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlCommand cmd)
		{
			Validate();
			// Records whether this call opened the connection. Only then is it closed in finally,
			// so a connection the caller opened stays open.
			bool openedHere = false;

			if(cn == null)
				throw new DataException(new System.ArgumentNullException("cn"));

			if(cmd == null)
				throw new DataException(new System.ArgumentNullException("cmd"));

			DataTable data = new DataTable();
			// Invariant culture keeps sorting and formatting in the table independent of the
			// server's locale.
			data.Locale = CultureInfo.InvariantCulture;
			try
			{
				if(cn.State != ConnectionState.Open) 
				{
					cn.Open();
					openedHere = true;
				}	
				cmd.Connection = cn;
				SqlDataAdapter adapter = new SqlDataAdapter(cmd);
				adapter.Fill(data);
				return data;
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new DataException(e);
			}
			catch(System.Exception e)
			{
				throw new DataException(e);
			}
			finally
			{
				if((openedHere) && (cn.State == System.Data.ConnectionState.Open))
				{
					cn.Close();
				}
			}
		} //End of GetDataTable method
		/// <summary>
		/// Creates and fills a DataSet.
		/// </summary>
		/// <param name="cn">an database connection to use</param>
		/// <param name="cmd">a SqlCommand which stores query text</param>
		/// <returns>a DataSet</returns>
		public static DataSet GetDataSet(System.Data.SqlClient.SqlConnection cn, System.Data.SqlClient.SqlCommand cmd)
		{
			Validate();
			bool openedHere = false;
			if(cn == null)
				throw new DataException(new System.ArgumentNullException("cn"));

			if(cmd == null)
				throw new DataException(new System.ArgumentNullException("cmd"));

			DataSet ds =  new DataSet();
			ds.Locale = CultureInfo.InvariantCulture;
			// The connection objects are being used in every database transection,
			// so no need to cloase the connection status, it will be closed at end.
			if(cn.State != ConnectionState.Open) 
			{
				cn.Open();
				openedHere = true;
			}	
			cmd.Connection = cn;
			SqlDataAdapter a = new SqlDataAdapter(cmd);
			
			try
			{
				a.Fill(ds);
				return ds;
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new DataException(e);
			}
			catch(System.Exception e)
			{
				throw new DataException(e);
			}
			finally
			{
				if((openedHere) && (cn.State == System.Data.ConnectionState.Open))
				{
					cn.Close();
				}
			}
		} //End of method GetDataSet
																																
		/// <summary>
		/// Creates and executes a SqlCommand.
		/// </summary>
		/// <param name="cn">an database connection to use</param>
		/// <param name="cmd">a SqlCommand to execute</param>
		public static string ExecuteScalar(SqlConnection cn, SqlCommand cmd)
		{
			Validate();
			bool openedHere = false;
			if(cn == null)
				throw new DataException(new System.ArgumentNullException("cn"));

			if(cmd == null)
				throw new DataException(new System.ArgumentNullException("cmd"));
			object oValue;
		
			// Looks up the failure message text for the null-result case below.
			ResourceManager rm = new ResourceManager("LandaBex.Data.DBHelperResource",Assembly.GetExecutingAssembly());	
			try
			{
				if(cn.State != ConnectionState.Open) 
				{
					cn.Open();
					openedHere = true;
				}	
				cmd.Connection = cn;
				oValue = cmd.ExecuteScalar();

				// Null means the command produced no result set or no rows, and that is treated as
				// a failure. A database NULL comes back as DBNull and is returned as an empty
				// string instead.
				if(oValue == null)
					throw new DataException(rm.GetString("msgCommandFailed"));
																																
				if(oValue == DBNull.Value)
					return string.Empty;
				
				// The result is converted with the current culture's ToString. For example, a
				// decimal 1.5 may come back as "1,5" on some locales.
				return oValue.ToString();
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new DataException(e);
			}
			catch(System.Exception e)
			{
				throw new DataException(e);
			}
			finally
			{
				if((openedHere) && (cn.State == ConnectionState.Open))
				{
					cn.Close();
				}
			}
		} //End of method ExecuteScalar
																																
		/// <summary>
		/// Executes a command (such as Insert, Update, or Delete).
		/// </summary>
		/// <param name="cn">an database connection to use</param>
		/// <param name="cmd">the command to execute</param>
		/// <returns>the number of records affected</returns>
		public static double ExecuteNonQuery(SqlConnection cn, SqlCommand cmd)
		{
			Validate();
			bool openedHere = false;
			if(cn == null)
				throw new DataException(new System.ArgumentNullException("cn"));

			if(cmd == null)
				throw new DataException(new System.ArgumentNullException("cmd"));
			// Widened from the int that ExecuteNonQuery returns. This is -1 for statements that
			// report no row count.
			double iRecordAffected = 0.0;

			try
			{
				if(cn.State != ConnectionState.Open) 
				{
					cn.Open();
					openedHere = true;
				}		
				cmd.Connection = cn;
				iRecordAffected = cmd.ExecuteNonQuery();	
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new DataException(e);
			}
			catch(System.Exception e)
			{
				throw new DataException(e);
			}
			finally
			{
				if((openedHere) && (cn.State == ConnectionState.Open))
				{
					cn.Close();
				}
			}
			return iRecordAffected;
		} //End of method ExecuteNonQuery
				

		/// <summary>
		/// Create a command object for calling a stored procedure.
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="method"></param>
		/// <param name="values"></param>
		/// <param name="sqlCommandText"></param>
		/// <param name="sqlCommandType"></param>
		/// <returns></returns>
		public static SqlCommand GenerateCommand(SqlConnection connection, MethodInfo method, object[] values, string sqlCommandText, System.Data.CommandType sqlCommandType)
		{
			Validate();
			bool openedHere = false;
			if(connection == null)
				throw new DataException(new System.ArgumentNullException("connection"));

			// Null is rejected, but an empty string is allowed and means "use the method name as
			// the command text".
			if(sqlCommandText == null)
				throw new DataException(new System.ArgumentNullException("sqlCommandText"));
	
			try
			{
				// The connection is opened only for the time it takes to build the command, then
				// closed again in finally if this call opened it. Executing the command later
				// needs an open connection again.
				if(connection.State != ConnectionState.Open) 
				{
					connection.Open();
					openedHere = true;
				}
																																	
				if(method == null)
				{
					// With no method given, it takes the immediate caller's frame. Inlining or an
					// extra wrapper method changes which method's name and parameters are used.
					// The cast fails if the caller is a constructor.
					method = (MethodInfo) new System.Diagnostics.StackTrace().GetFrame(1).GetMethod();
				}
																																	
				//create the command object
				SqlCommand command = new SqlCommand();
				command.Connection = connection;
				command.CommandType = sqlCommandType;

				//If user has not passed the sql text, consider it as a sp name.
				if(sqlCommandText.Length == 0)
				{
					command.CommandText = method.Name;
				}
				else
				{
					command.CommandText = sqlCommandText;
				}
																																	
				//derive the parameters for the stored procedure, if user has ever used.
				if(command.CommandType == System.Data.CommandType.StoredProcedure)
				{
					// Parameters are derived only for stored procedures; text commands get none,
					// and values is ignored.
					GenerateCommandParameters(command, method, values);
				}
																																	
				return command;
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new DataException(e);
			}
			catch(System.Exception e)
			{
				throw new DataException(e);
			}
			finally
			{
				if((openedHere) && (connection.State == ConnectionState.Open))
				{
					connection.Close();
				}
			}
		} //End of GenerateCommand

		/// <summary>
		/// Sets the values into the command parameter collection.
		/// </summary>
		/// <param name="command">The SqlCommand object.</param>
		/// <param name="method">This class reflect neccessary information about the method.</param>
		/// <param name="values">the value to set the parameter. Each item in thie array is the value
		///							for the respective parameter in the same order as it appears for the current method.</param>
		private static void GenerateCommandParameters(SqlCommand command, MethodInfo method, object[] values)
		{
			// Parameters are taken in declaration order. values must line up with the included
			// parameters, not with all of them.
			ParameterInfo[] infoParameters = method.GetParameters();

			int parameterIndex = 0;

			try
			{
				foreach(ParameterInfo pi in infoParameters)
				{
					// Any parameter that carries any attribute at all is skipped and does not
					// consume a slot in values. For example, with (a, [X] b, c), values[0] goes to
					// @a and values[1] goes to @c.
					if (!System.Attribute.IsDefined(pi, typeof(System.Attribute)))
					{
						SqlParameter parameter = new SqlParameter();

						//create a parameter for the Selectcommand
						parameter.ParameterName = pi.Name;
						// Parameter names are prefixed with "@" so they match stored procedure
						// parameter names. A name that already starts with "@" is kept as is.
						if(!parameter.ParameterName.StartsWith("@"))
						{
							parameter.ParameterName = "@" + parameter.ParameterName;
						}

						// ref maps to InputOutput and out maps to Output. Their values are still
						// sent as input from values.
						if(pi.ParameterType.IsByRef)
						{
							if(pi.IsOut)
							{
								parameter.Direction = System.Data.ParameterDirection.Output;
							}
							else
							{
								parameter.Direction = System.Data.ParameterDirection.InputOutput;
							}
						}
						else
						{
							parameter.Direction = System.Data.ParameterDirection.Input;
						}

						// An IndexOutOfRangeException is thrown if values is shorter than the
						// included parameters; it is then wrapped as DataException. A null values
						// array fails the same way.
						parameter.Value = values[parameterIndex];
						command.Parameters.Add(parameter);
						parameterIndex++;
					}
				}

				// Add a parameter for the return value also otherwise a parameter count mismatch exception will occur.
				command.Parameters.Add("@Ret_Val", "");
				command.Parameters["@Ret_Val"].Direction = System.Data.ParameterDirection.ReturnValue;
			}
			catch(System.Data.SqlClient.SqlException e)
			{
				throw new DataException(e);
			}
			catch(System.Exception e)
			{
				throw new DataException(e);
			}
		} // End GenerateCommandParameters for method.
		#endregion																														
	} //End of class SqlHelper																															
																																
} //End of namespace

/*
 * Adds an error code and a free-text detail to a message whose response code is Error. Both are
 * held in fields, not the data store, so Message.CopyData copies the detail separately under the
 * ErrorMessage key.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;
using System.Data;

namespace WPA30Messaging
{
	[Serializable]
	public class ErrorMessage : Message
	{
		protected TMessageErrorCode m_ErrorCode;
		protected string m_ErrorDetail;

		/// <summary>
		/// Default constructor
		/// </summary>
		public ErrorMessage() : base(TMessageResponseCode.Error)
		{
			m_ErrorCode = TMessageErrorCode.None;
			m_ErrorDetail = "";
		}

		/// <summary>
		/// Constructor to build custom ErrorMessage and populate code and error detail.
		/// </summary>
		public ErrorMessage(TMessageErrorCode code, string msg) : base(TMessageResponseCode.Error)
		{
			m_ErrorCode = code;
			m_ErrorDetail = msg;
		}
	
		#region Properties
		public TMessageErrorCode ErrorCode
		{
			get { return m_ErrorCode; }
			set { m_ErrorCode = value; }
		}

		public string ErrorDetail
		{
			get { return m_ErrorDetail; }
			set { m_ErrorDetail = value; }
		}

		/// <summary>
		/// Lists Code, Error Code and Error Detail, then one row per data entry. Unlike the base
		/// version it has no Subject or Action rows and no CallbackID handling. A null entry value
		/// throws NullReferenceException at ToString.
		/// </summary>
		public override System.Data.DataTable ToDataTable()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("Key", typeof(string));
			dt.Columns.Add("Value", typeof(string));

			DataRow row = dt.NewRow();
			row["Key"] = "Code";
			row["Value"] = m_Code;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Key"] = "Error Code";
			row["Value"] = m_ErrorCode;
			dt.Rows.Add(row);

			row = dt.NewRow();
			row["Key"] = "Error Detail";
			row["Value"] = m_ErrorDetail;
			dt.Rows.Add(row);

			foreach (KeyValuePair<TMessageData, object> pair in m_Data)
			{
				row = dt.NewRow();
				row["Key"] = pair.Key;
				row["Value"] = pair.Value.ToString();
				dt.Rows.Add(row);
			}
			return dt;
		}
		#endregion
	}
}

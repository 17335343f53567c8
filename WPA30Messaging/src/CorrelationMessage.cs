/*
 * Carries an asset correlation matrix and the risk estimate it belongs to. The full matrix is
 * stored as MatrixData under the Data key. Correlation1D converts between that matrix and a flat
 * array of the entries above the diagonal, row by row.
 */
using System;
using System.Collections.Generic;
using BelteTroTypes;


namespace WPA30Messaging
{
	[Serializable]
	public class CorrelationMessage : Message, ICorrelationMessage
	{
		/// <summary>
		/// Default constructor
		/// </summary>
		public CorrelationMessage()
		{
			m_Subject = TMessageSubject.AssetCorrelations;
			m_Action = TMessageAction.None;
			m_Code = TMessageResponseCode.NotHandled;
			m_Data = new Dictionary<TMessageData, object>();
		}

		/// <summary>
		/// Constructor that takes a message, used in IMessageHandler when converting message to proper type
		/// </summary>
		public CorrelationMessage(Message m) : base(m) { }


		#region Properties -- ICorrelationMessage
        public MatrixData Correlation2D
		{
			get { return (MatrixData)m_Data[TMessageData.Data]; }
			set
			{
				if (m_Data.ContainsKey(TMessageData.Data))
					m_Data[TMessageData.Data] = value;
				else
					m_Data.Add(TMessageData.Data, value);
			}
		}

		public double[] Correlation1D
		{
			get
			{
				double[] a = null;
				if (HasData(TMessageData.Data))
				{
                    MatrixData c = (MatrixData)GetData(TMessageData.Data);
					// Returns null when there is no entry or the matrix is empty or not
					// two-dimensional. For n = 3 the loop writes a[0]=[0,1], a[1]=[0,2],
					// a[2]=[1,2]; when j reaches n it moves to the next row without writing.
					if (!c.IsEmpty && c.Dimensions != null && c.Dimensions.Length == 2)
					{
						long n = c.Dimensions[0];
						// Counts the entries above the diagonal, n(n-1)/2, so a 1x1 matrix yields
						// an empty array.
						long siz = (n * (n - 1) / 2);
						a = new double[siz];
						int i = 0;
						int j = 1;
						for (int ndx = 0; ndx < siz; )
						{
							if (j < n)
							{
								a[ndx++] = ((double[,])c.Value)[i, j++];
							}
							else
							{
								i++;
								j = i + 1;
							}
						}
					}
				}
				return a;
			}
			set
			{
				// A null value leaves the stored matrix unchanged.
				if (value != null)
				{
                    MatrixData c = new MatrixData();

					// given count = n(n-1)/2
					double[] d = value;
                    // Inverts count = n(n-1)/2 as n = (sqrt(8*count+1)+1)/2: 3 entries give
                    // (5+1)/2 = 3, and an empty array gives n = 1, a single 1 on the diagonal.
                    int n = Convert.ToInt32((Math.Sqrt(d.Length * 2 * 4 + 1) + 1) / 2);
					if (n > 0)
					{
						double[,] temp = new double[n, n];
						int i, j;
						long ndx;
						for (i = 0; i < n; i++)
						{
							for (j = 0; j < n; j++)
							{
								ndx = i * n + j;
								// The diagonal is set to 1 and the lower triangle mirrors the
								// upper one: for n = 3, [1,0] and [0,1] both read d[0], [2,0]
								// reads d[1], and [2,1] reads d[2].
								if (i == j) temp[i, j] = 1;
								else if (i > j) temp[i, j] = d[j * (n) + i - ((j + 1)*(j + 2))/2];
								else temp[i, j] = d[ndx - ((i + 1) * (i + 2)) / 2];
							}
						}
						c.Value = temp;
						c.Dimensions = new int[2] { n, n };
						Correlation2D = c;
					}
				}
			}
		}

        public TAssetRiskEstimates RiskType
		{
            get { return (TAssetRiskEstimates)m_Data[TMessageData.Type]; }
			set
			{
				if (m_Data.ContainsKey(TMessageData.Type))
					m_Data[TMessageData.Type] = value;
				else
					m_Data.Add(TMessageData.Type, value);
			}
		}
		#endregion
	}
}

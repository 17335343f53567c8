/*
 * Shows one status form of type T on its own thread-pool thread, centred over a parent form, and
 * forwards status, progress and full-scale updates to it. The first update call creates the form
 * and blocks until it is shown. Later calls post their work with BeginInvoke, because the form
 * runs its own modal message loop on that thread. Close runs on the form's thread and clears the
 * form, so the next update creates a fresh one, then brings the parent to the front. SetParentForm
 * must be called before any update or Close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace WPA30FormStatus
{
	public static class StatusUtility<T> where T : Form, IStatusForm
	{
		/// <summary>
		/// As a static field of a generic class, this exists once per closed type T, so each form
		/// type has its own form and event.
		/// </summary>
		private static T _splash = null;
		private static Form parentForm = null;
		private static ManualResetEvent resetEvent = new ManualResetEvent( false );

		#region Public methods
		public static void SetParentForm( Form parent_form )
		{
			parentForm = parent_form;
		}

		/// <summary>
		/// Close the form if it is opened
		/// </summary>
		public static void Close()
		{
			if ( _splash != null )
			{
				// Invoke waits until CloseDelegate has run on the form's thread, so _splash is
				// null by the time it returns.
				_splash.Invoke( new MethodInvoker( CloseDelegate ) );
			}

			// Bring the parent form back to top
			//
			parentForm.BringToFront();
		}

		public static void SetStatusTextProgress( string text, int progress )
		{
			if ( _splash == null )
				Show();

			if ( _splash != null )
				_splash.BeginInvoke( new MethodInvoker( delegate() { _splash.SetStatusText( text ); } ) );
			if ( _splash != null )
				_splash.BeginInvoke( new MethodInvoker( delegate() { _splash.SetStatusProgress( progress ); } ) );
		}

		public static void SetStatusTextTimer( string text )
		{
			if ( _splash == null )
				Show( true );

			if ( _splash != null )
				_splash.BeginInvoke( new MethodInvoker( delegate() { _splash.SetStatusText( text ); } ) );
		}

		public static void FullScaleInitializeFormAndAssets( List<string> assets  )
		{
			if ( _splash == null )
				Show( true );

			if ( _splash != null )
				_splash.BeginInvoke( new MethodInvoker( delegate() { _splash.FullScaleInitializeFormAndAssets( assets  ); } ) );
		}

		public static int FullScaleInterimUpdate( double[,] weights, double utility, double progressValue, bool isFinal )
		{
			int retVal = 0;
			if ( _splash == null )
				Show( true );

			if ( _splash != null )
			{
				_splash.BeginInvoke( new MethodInvoker( delegate() { _splash.FullScaleInterimUpdate( weights, utility, progressValue, isFinal ); } ) );
				// Returns 0 when cancel has been pressed and 1 otherwise; the check runs on the
				// calling thread, possibly before the posted update has been processed.
				retVal = _splash.IsCancelPressed() ? 0 : 1;
			}

			return retVal;
		}

		public static int FullScaleStatusUpdate( int phase )
		{
			int retVal = 0;
			if ( _splash == null )
				Show( true );

			if ( _splash != null )
			{
				_splash.BeginInvoke( new MethodInvoker( delegate() { _splash.FullScaleStatusUpdate( phase ); } ) );
				retVal = _splash.IsCancelPressed() ? 0 : 1;
			}

			return retVal;
		}

		public static int FullScaleInterimMVUpdate( double progressValue )
		{
			int retVal = 0;
			if ( _splash == null )
			{
				Show( true );
			}

			if ( _splash != null )
			{
				_splash.BeginInvoke( new MethodInvoker( delegate() { _splash.FullScaleInterimMVUpdate( progressValue ); } ) );
				retVal = _splash.IsCancelPressed() ? 0 : 1;
			}

			return retVal;
		}

		public static int FullScaleFinalMVUpdate( double[,] weights, double utility, double lambda )
		{
			int retVal = 0;

			if ( _splash == null )
			{
				Show( true );
			}

			if ( _splash != null )
			{
				retVal = _splash.IsCancelPressed() ? 0 : 1;
			}

			return retVal;
		}
		#endregion

		#region Private methods
		private static void CloseDelegate()
		{
			_splash.Close();
			_splash = null;
		}

		private static void Show( bool enable_timer = false )
		{
			ThreadPool.QueueUserWorkItem( delegate( Object param )
			{
				_splash = Activator.CreateInstance<T>();
				_splash.Shown += delegate( Object s, EventArgs e )
				{
					resetEvent.Set();
				};
				_splash.TopMost = true;

				// Centres the form over the parent: a parent at X 100 that is 800 wide, with a
				// 200-wide form, gives X = 100 + 400 - 100 = 400.
				_splash.Location = new System.Drawing.Point( parentForm.Location.X + parentForm.Size.Width / 2 - _splash.Size.Width / 2,
												parentForm.Location.Y + parentForm.Size.Height / 2 - _splash.Size.Height / 2 );

				_splash.EnableTimer( enable_timer );

				_splash.ShowDialog();
			} );

			// Blocks the caller until the form's Shown event fires, so _splash exists and can take
			// BeginInvoke calls; Reset rearms the event for the next Show.
			resetEvent.WaitOne();
            resetEvent.Reset();
		}
		#endregion
	}
}

/*
 * Declares what a status form must offer so StatusUtility can show, update and close it:
 * Form-style members that a Form already provides, plus setters for status text, progress, timer
 * and full-scale updates, and a cancel query.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WPA30FormStatus
{
	public interface IStatusForm
	{
		IAsyncResult BeginInvoke( Delegate method );
		DialogResult ShowDialog( IWin32Window owner );
		void Show( IWin32Window owner );
		void Close();
		void EnableTimer( bool enable_timer );
		void SetStatusText( string text );
		void SetStatusProgress( int percent );
		void FullScaleInitializeFormAndAssets( List<string> assets  );
		void FullScaleInterimUpdate( double[,] weights, double utility, double progressValue, bool isFinal );
		void FullScaleStatusUpdate( int phase );
		void FullScaleInterimMVUpdate( double progressValue );
		bool IsCancelPressed();
	}
}

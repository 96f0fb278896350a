/*
 * Static helpers that each build a MyMessageBoxInstance from a message or array of messages, with
 * an optional icon and button set, show it modally and return its DialogResult.
 */
using System;
using System.Windows.Forms;

namespace WorkBench
{
	public static class MyMessageBox
	{
public enum Icons { TICK, CROSS, EXCLAMATION, INFORMATION, NONE };

		public enum Buttons { OK, ABORT, CONTINUE, YES_NO, RETRY_YES_NO, RETRY_SKIP_ENDTEST }; // Allow different button sets.

		public static DialogResult Show ( String message )
		{
			MyMessageBoxInstance mbi = new MyMessageBoxInstance ( message );

			// ShowDialog blocks until the box closes, so the caller receives the user's choice
			// directly.
			return mbi.ShowDialog ();
		}

		public static DialogResult Show ( String message, Icons iconSel )
		{
			MyMessageBoxInstance mbi = new MyMessageBoxInstance ( message, iconSel );

			return mbi.ShowDialog ();
		}

		public static DialogResult Show ( String message, Icons iconSel, Buttons btns )
		{
			MyMessageBoxInstance mbi = new MyMessageBoxInstance ( message, iconSel, btns );

			return mbi.ShowDialog ();
		}

		/// <summary>
		/// Passes the whole message array to the instance, which decides how the messages are
		/// shown.
		/// </summary>
		public static DialogResult Show ( String[] messages, Icons iconSel, Buttons btns )
		{
			MyMessageBoxInstance mbi = new MyMessageBoxInstance ( messages, iconSel, btns );

			return mbi.ShowDialog ();
		}
	}
}

/*
 * Event data that carries a message and an optional error text.
 */
using System;
namespace WelsaTro
{
	public class ArduinoEventArgs: EventArgs
	{
		public string message { get; private set; }
		public string error { get; private set; }
		/// <summary>
		/// Omitting the error argument leaves error as an empty string.
		/// </summary>
		public ArduinoEventArgs(string msg, string _error = "")
		{
			message = msg;
			error = _error;
		}
	}
}

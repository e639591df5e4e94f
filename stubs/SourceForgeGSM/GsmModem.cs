// Stand-in for the SourceForge.GSM library together with the GSM modem behind it (a device on a
// serial port, which this machine cannot reach). It sends nothing: each message it is asked to
// send is recorded in GsmModem.SentMessages with its port, number, text and options, and printed.
using System;
using System.Collections.Generic;
using SourceForge.GSM.EventArg;
using SourceForge.GSM.Parse;
using SourceForge.GSM.Setting;
using SourceForge.GSM.Sms.Pdu;

namespace SourceForge.GSM.Setting
{
	//
	// Serial port of the modem
	//
	public class ComSetting
	{
		public int Port;
		public int BaudRate;
		public int Timeout;

		public ComSetting (int port, int baudRate, int timeout) {Port = port; BaudRate = baudRate; Timeout = timeout;}

		public string PortName {get {return "COM" + Port;}}
	}
}

namespace SourceForge.GSM.Sms.Pdu
{
	//
	// One SMS to submit
	//
	public class SmsSubmitPdu
	{
		public string Number;
		public string Text;
		public string ServiceCenter;   // null: the modem's own
		public bool IsUnicode;         // UCS-2 instead of the GSM alphabet
		public bool IsFlash;           // immediate display

		public SmsSubmitPdu (string number, string text, string serviceCenter, bool isUnicode, bool isFlash)
		{
			Number = number; Text = text; ServiceCenter = serviceCenter; IsUnicode = isUnicode; IsFlash = isFlash;
		}
	}
}

namespace SourceForge.GSM.Parse
{
	//
	// The modem's answer to a command
	//
	public class ModemReply
	{
		public bool IsOK;
	}
}

namespace SourceForge.GSM.EventArg
{
	public class MessageSentEventArgs : EventArgs
	{
		public string PortName;
		public SmsSubmitPdu Message;
	}
}

namespace SourceForge.GSM
{
	public class GsmModem : IDisposable
	{
		static List<MessageSentEventArgs> s_lsSent = new List<MessageSentEventArgs> ();
		ComSetting m_Setting;
		bool m_bOpen;

		//
		// Every message sent through any modem of the process
		//
		public static List<MessageSentEventArgs> SentMessages {get {lock (s_lsSent) {return new List<MessageSentEventArgs> (s_lsSent);}}}

		public static void ClearSentMessages () {lock (s_lsSent) {s_lsSent.Clear ();}}

		public GsmModem (ComSetting setting) {m_Setting = setting;}

		public bool Open ()
		{
			m_bOpen = true;
			return true;
		}

		public ModemReply Send (SmsSubmitPdu pdu)
		{
			if (!m_bOpen) {return new ModemReply {IsOK = false};}

			MessageSentEventArgs e = new MessageSentEventArgs {PortName = m_Setting.PortName, Message = pdu};
			lock (s_lsSent) {s_lsSent.Add (e);}
			Console.WriteLine ("gsm: {0} ({1} baud) to {2}{3}{4}{5}: {6}", e.PortName, m_Setting.BaudRate, pdu.Number,
				pdu.ServiceCenter != null ? " via " + pdu.ServiceCenter : "", pdu.IsUnicode ? " UCS-2" : "", pdu.IsFlash ? " flash" : "", pdu.Text);
			return new ModemReply {IsOK = true};
		}

		public void Close () {m_bOpen = false;}

		public void Dispose () {Close ();}
	}
}

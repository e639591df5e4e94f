/*
 * Holds fixed Guid values: media subtype identifiers that streams' format types are compared
 * against, and event UIDs grouped by kind. IsPTZCommand recognises PTZ commands by reflecting over
 * PTZCommand's public static fields. Because of this, a Guid field added to that class is
 * recognised without changing the method.
 */
using System;
using System.Reflection;

namespace SDK.Tools
{
	/// <summary>
	/// Media subtypes: the FOURCC (or wave format tag) in the first field of the base GUID
	/// XXXXXXXX-0000-0010-8000-00AA00389B71.
	/// </summary>
	public static class SdkGUIDs
	{
		/// <summary>
		/// The render point compares a video stream's formatType with this value to choose which
		/// streams to decode.
		/// </summary>
		public static readonly Guid MediaSubtype_MJPG = new Guid ("47504A4D-0000-0010-8000-00AA00389B71");
		public static readonly Guid MediaSubtype_MP4V = new Guid ("5634504D-0000-0010-8000-00AA00389B71");
		public static readonly Guid MediaSubtype_H264 = new Guid ("34363248-0000-0010-8000-00AA00389B71");
		public static readonly Guid MediaSubtype_PCMU = new Guid ("00000007-0000-0010-8000-00AA00389B71");
		//
		// Uncompressed 32-bit RGB frames
		//
		public static readonly Guid MediaSubtype_RGB32 = new Guid ("E436EB7E-524F-11CE-9F53-0020AF0BA770");
	}

	/// <summary>
	/// Fixed UIDs of the events modules exchange.
	/// </summary>
	public static class SdkEventGUIDs
	{
		/// <summary>
		/// The command UIDs share every group except the last, which counts up by one from command
		/// to command.
		/// </summary>
		public static class PTZCommand
		{
			public static readonly Guid Tilt_Up = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F101");
			public static readonly Guid Tilt_Down = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F102");
			public static readonly Guid Pan_Left = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F103");
			public static readonly Guid Pan_Right = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F104");
			public static readonly Guid PanTilt_LeftUp = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F105");
			public static readonly Guid PanTilt_LeftDown = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F106");
			public static readonly Guid PanTilt_RightUp = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F107");
			public static readonly Guid PanTilt_RightDown = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F108");
			public static readonly Guid ZoomTele = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F109");
			public static readonly Guid ZoomWide = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F10A");
			public static readonly Guid FocusNear = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F10B");
			public static readonly Guid FocusFar = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F10C");
			public static readonly Guid IrisOpen = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F10D");
			public static readonly Guid IrisClose = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F10E");
			public static readonly Guid Stop = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F10F");
			public static readonly Guid Patrol = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F110");
			public static readonly Guid StopPatrol = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F111");
			public static readonly Guid SetPreset = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F112");
			public static readonly Guid GotoPreset = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F113");
			public static readonly Guid ClearPreset = new Guid ("6E0C1A01-3B7D-4C55-9A20-5D8E20C4F114");
		}

		/// <summary>
		/// The first group differs from PTZCommand's, so no channel UID equals a command UID.
		/// </summary>
		public static class Channel
		{
			public static readonly Guid CaptureSourceConnectionFaulted = new Guid ("6E0C1A02-3B7D-4C55-9A20-5D8E20C4F201");
		}

		//
		// True for any UID of PTZCommand
		//
		public static bool IsPTZCommand (Guid uid)
		{
			// Every public static field of PTZCommand is unboxed to Guid, so each must be one.
			// Reflection runs on each call, and a UID that is not a command is compared with all
			// twenty fields before false is returned.
			foreach (FieldInfo f in typeof (PTZCommand).GetFields (BindingFlags.Public | BindingFlags.Static))
			{
				if ((Guid) f.GetValue (null) == uid) {return true;}
			}
			return false;
		}
	}
}

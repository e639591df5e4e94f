/*
 * Defines the SDK's shared data types. Geometry values (points, lines, ellipses, rectangles) come
 * in integer and double forms, each with field-by-field IsEqualTo and a ScaleTo that returns a new
 * scaled value. Stream descriptions and media sample packages have Duplicate methods that build
 * new objects, so holders can keep a copy apart from the sender's. sdkStreamPackage.Duplicate
 * calls sdkMediaPackage.Duplicate for each sample, and that copies only the effective bytes. A
 * time-reference struct converts between a stream's millisecond clock and UTC. Tag-of-interest
 * settings can be copied, compared and merged.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace SDK.Data
{
		#region Geometrical structures

	[Serializable]
	public struct sdkPOINT
	{
		public int x;
		public int y;

		public sdkPOINT (int _x, int _y) {x = _x; y = _y;}

		public bool IsEqualTo (ref sdkPOINT rhs) {return (x == rhs.x && y == rhs.y);}

		/// <summary>
		/// The cast to int truncates toward zero, so x = 7 at scale 0.5 gives 3 and x = -7 gives
		/// -3; scaling back up does not restore the original value.
		/// </summary>
		public sdkPOINT ScaleTo (double xScale, double yScale)
		{return new sdkPOINT ((int) (xScale*x), (int) (yScale*y));}
	}

	[Serializable]
	public struct sdkPOINT_f
	{
		public double x;
		public double y;

		public sdkPOINT_f (double _x, double _y) {x = _x; y = _y;}

		public bool IsEqualTo (ref sdkPOINT_f rhs) {return (x == rhs.x && y == rhs.y);}

		public sdkPOINT_f ScaleTo (double xScale, double yScale)
		{return new sdkPOINT_f (xScale*x, yScale*y);}
	}

	[Serializable]
	public struct sdkEllipse2D
	{
		public sdkPOINT center;
		public double AxesA;
		public double AxesB;
		public double angle;

		public sdkEllipse2D (int x, int y, double _axesA, double _axesB, double _angle)
		{
			center.x = x; center.y = y;
			AxesA = _axesA; AxesB = _axesB;
			angle = _angle;
		}

		public bool IsEqualTo (ref sdkEllipse2D rhs)
		{return (center.x == rhs.center.x && center.y == rhs.center.y && AxesA == rhs.AxesA && AxesB == rhs.AxesB && angle == rhs.angle);}

		/// <summary>
		/// AxesA is scaled by xScale and AxesB by yScale whatever the angle is, and the angle is
		/// kept as is; the center is truncated to int like sdkPOINT.
		/// </summary>
		public sdkEllipse2D ScaleTo (double xScale, double yScale)
		{return new sdkEllipse2D ((int) (xScale*center.x), (int) (yScale*center.y), xScale*AxesA, yScale*AxesB, angle);}
	}

	[Serializable]
	public struct sdkEllipse2D_f
	{
		public sdkPOINT_f center;
		public double AxesA;
		public double AxesB;
		public double angle;

		public sdkEllipse2D_f (double x, double y, double _axesA, double _axesB, double _angle)
		{
			center.x = x; center.y = y;
			AxesA = _axesA; AxesB = _axesB;
			angle = _angle;
		}

		public bool IsEqualTo (ref sdkEllipse2D_f rhs)
		{return (center.x == rhs.center.x && center.y == rhs.center.y && AxesA == rhs.AxesA && AxesB == rhs.AxesB && angle == rhs.angle);}

		public sdkEllipse2D_f ScaleTo (double xScale, double yScale)
		{return new sdkEllipse2D_f (xScale*center.x, yScale*center.y, xScale*AxesA, yScale*AxesB, angle);}
	}
	
	[Serializable]
	public struct sdkLINE_f
	{
		public double x0;
		public double y0;
		public double x1;
		public double y1;

		/// <summary>
		/// Endpoints are compared by position, so the same segment stored with its ends swapped is
		/// not equal.
		/// </summary>
		public bool IsEqualTo (ref sdkLINE_f rhs) {return (x0 == rhs.x0 && x1 == rhs.x1 && y1 == rhs.y1 && y0 == rhs.y0);}

		public sdkLINE_f (double x0, double y0, double x1, double y1) {this.x0 = x0; this.y0 = y0; this.x1 = x1; this.y1 = y1;}

		public sdkLINE_f ScaleTo (double xScale, double yScale)
		{return new sdkLINE_f (xScale*x0, yScale*y0, xScale*x1, yScale*y1);}
	}

	[Serializable]
	public struct sdkLINE
	{
		public int x0;
		public int y0;
		public int x1;
		public int y1;

		public sdkLINE (int x0, int y0, int x1, int y1) {this.x0 = x0; this.y0 = y0; this.x1 = x1; this.y1 = y1;}

		public bool IsEqualTo (ref sdkLINE rhs) {return (x0 == rhs.x0 && x1 == rhs.x1 && y1 == rhs.y1 && y0 == rhs.y0);}

		public sdkLINE ScaleTo (double xScale, double yScale)
		{return new sdkLINE ((int) (xScale*x0), (int) (yScale*y0), (int) (xScale*x1), (int) (yScale*y1));}
	}

	[Serializable]
	public struct sdkRECTANGLE_f
	{
		public double left;
		public double top;
		public double right;
		public double bottom;

		public sdkRECTANGLE_f (double _left, double _top, double _right, double _bottom) {left = _left; top = _top; right = _right; bottom = _bottom;}

		public bool IsEqualTo (ref sdkRECTANGLE_f rhs) {return (left == rhs.left && top == rhs.top && right == rhs.right && bottom == rhs.bottom);}

		/// <summary>
		/// Each edge is scaled on its own and nothing reorders them, so a negative scale can leave
		/// left greater than right.
		/// </summary>
		public sdkRECTANGLE_f ScaleTo (double xScale, double yScale)
		{return new sdkRECTANGLE_f (xScale*left, yScale*top, xScale*right, yScale*bottom);}
	}
	
	[Serializable]
	public struct sdkRECTANGLE
	{
		public int left;
		public int top;
		public int right;
		public int bottom;

		public sdkRECTANGLE (int _left, int _top, int _right, int _bottom) {left = _left; top = _top; right = _right; bottom = _bottom;}

		public bool IsEqualTo (ref sdkRECTANGLE rhs) {return (left == rhs.left && top == rhs.top && right == rhs.right && bottom == rhs.bottom);}

		/// <summary>
		/// Each edge is truncated separately, so the scaled width can differ from the scaled
		/// original width: left 1 and right 4 at scale 0.5 give 0 and 2, a width of 2 rather than
		/// 1.5.
		/// </summary>
		public sdkRECTANGLE ScaleTo (double xScale, double yScale)
		{return new sdkRECTANGLE ((int) (xScale*left), (int) (yScale*top), (int) (xScale*right), (int) (yScale*bottom));}
	}
	
	[Serializable]
	public struct sdkRECTANGLE2
	{
		public int left;
		public int top;
		public int width;
		public int height;

		public sdkRECTANGLE2 (int _left, int _top, int _width, int _height) {left = _left; top = _top; width = _width; height = _height;}

		public bool IsEqualTo (ref sdkRECTANGLE2 rhs) {return(left == rhs.left && top == rhs.top && width == rhs.width && height == rhs.height);}

		/// <summary>
		/// Unlike sdkRECTANGLE, width and height are scaled and truncated directly, so the right
		/// edge is left + width after each is truncated.
		/// </summary>
		public sdkRECTANGLE2 ScaleTo (double xScale, double yScale)
		{return new sdkRECTANGLE2 ((int) (xScale*left), (int) (yScale*top), (int) (xScale*width), (int) (yScale*height));}
	}

	[Serializable]
	public struct sdkRECTANGLE2_f
	{
		public double left;
		public double top;
		public double width;
		public double height;

		public sdkRECTANGLE2_f (double _left, double _top, double _width, double _height) {left = _left; top = _top; width = _width; height = _height;}

		public bool IsEqualTo (ref sdkRECTANGLE2_f rhs) {return(left == rhs.left && top == rhs.top && width == rhs.width && height == rhs.height);}

		public sdkRECTANGLE2_f ScaleTo (double xScale, double yScale)
		{return new sdkRECTANGLE2_f (xScale*left, yScale*top, xScale*width, yScale*height);}
	}
	
	#endregion

	#region Multi-Media related structures/enums

	[Serializable]
	public struct sdkVIDEO_DIM
	{
		public int width;
		public int height;

		public sdkVIDEO_DIM (int _width, int _height) {width = _width; height = _height;}
		public bool IsEqualTo (ref sdkVIDEO_DIM rhs) {return (width == rhs.width && height == rhs.height);}
	}

	[Serializable]
	public struct sdkVIDEOFRAMERATE
	{
		public int rate;
		public int scale;

		public sdkVIDEOFRAMERATE (int _rate, int _scale) {rate = _rate; scale = _scale;}
	}
	
	[Serializable]
	public class sdkSTREAMINFO
	{
		public sdkDateTimeReference dateTimeRef;
		public sdkAUDIOINFO adoInfo;
		public sdkVIDEOINFO vdoInfo;
		public int id;
		public string name;
		public byte[] privData;
		public sdkMEDIATYPE type;

		/// <summary>
		/// privData gets its own array through Clone, so changing the copy's bytes leaves this
		/// instance alone. The struct fields (time reference, audio and video info) are copied by
		/// assignment. The name string is shared, which is harmless because strings are immutable.
		/// </summary>
		public sdkSTREAMINFO Duplicate ()
		{
			sdkSTREAMINFO r = new sdkSTREAMINFO ();

			r.dateTimeRef = dateTimeRef;
			r.id = id;
			r.name = name;
			if (privData != null)
			{
				r.privData = privData.Clone () as byte[];
			}
			else {r.privData = null;}
			r.type = type;
			r.adoInfo = adoInfo;
			r.vdoInfo = vdoInfo;

			return r;
		}
	}
	
	[Serializable]
	public struct sdkDateTimeReference
	{
		public bool IsRefEffective;
        public double Time_in_Millisecond; // '0' is a valid value, so the condition for clock effectiveness must be specified in a separate variable
        public System.DateTime Time_in_UtcDateTimeStruct;

		/// <summary>
		/// When the reference is not effective there is no anchor to offset from, so the current
		/// time is returned in UTC whatever msTime is.
		/// </summary>
		public DateTime UtcDateTimeOf (double msTime)
		{
			DateTime t;
			if (!IsRefEffective)
			{
				t = DateTime.Now;
				return t.ToUniversalTime ();
			}

			try
			{
				// The millisecond difference is cast to long before it is turned into ticks, so
				// fractions are dropped: with Time_in_Millisecond 1000 and msTime 3500.7 the
				// result is the anchor UTC time plus 2500 ms. A result outside DateTime's range
				// throws ArgumentOutOfRangeException, which the catch below handles.
				t = Time_in_UtcDateTimeStruct + new TimeSpan ((long)(msTime-Time_in_Millisecond)*TimeSpan.TicksPerMillisecond);
			}
			catch (ArgumentOutOfRangeException ex)
			{
				// The exception is logged, then a second log entry carries the three input values,
				// and the current UTC time is returned instead.
				Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException (ex, "Log Only Policy");
				Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.HandleException  (new Exception (String.Format ("sdkUtcDateTimeOf: msTime = {0}, Time_in_Millisecond = {1}, Time_in_UtcDateTimeStruct = {2}", msTime, Time_in_Millisecond, Time_in_UtcDateTimeStruct.ToString ())), "Log Only Policy");
				t = DateTime.Now.ToUniversalTime ();
			}
			return t;
		}

		/// <summary>
		/// This is the inverse of UtcDateTimeOf, but it returns 0.0 when the reference is not
		/// effective, which a caller cannot tell apart from a real reading of zero.
		/// </summary>
		public double TimeInMillisecondOf (DateTime UtcTime)
		{
			if (!IsRefEffective) {return 0.0;}

			// The tick difference is divided as a double, so sub-millisecond parts are kept: a
			// UtcTime 2.5 s after the anchor with Time_in_Millisecond 1000 gives 3500.0.
			return Time_in_Millisecond + (UtcTime.Ticks-Time_in_UtcDateTimeStruct.Ticks)/(double)TimeSpan.TicksPerMillisecond;
		}
	}
	
	//
	// Framework for media data (in the unit of sample)
	//
	[Serializable]
	public class sdkMediaPackage
	{
        /*************************************************************************************
         * Data members only valid for tracks of video type
        **************************************************************************************/
		//
		// the I-frame flag for video codec
		//
		public bool bKey;
		//
		// Sample Index
		//
		public int nSample;
		//
		// Size of a sample (not effective for compressed data)
		//
		public int cbSample;
		//
		// Presentation time stamp for PTS (in the unit of milliseconds)
		//
		public double msPresentTime;
		//
		// Sample Duration (in the unit of milliseconds)
		//
		public double msDuration;
		//
		public bool IsPresentTimeEffective;
		//
		public bool IsDurationEffective;
		//
		// Data
		//
		public byte[] byData;
		//
		// Effective Data (not complete flags from UVC)
		//
		public long cbEffectiveData;

        /*************************************************************************************
         * Data members only valid for tracks of video type
        **************************************************************************************/
		//
		// sequency number
		//
		public long SeqNum;
		//
		// track type
		//
		public int SubType;
		//
		public bool IsSequNumEffective;
		//
		public bool IsSubTypeEffective;
		//
        public bool IsRP188Effective;
        //
        // This method has a typo: Dupli"cl"ate. It is obsolete and you MUST use Duplicate ()
        //
        [Obsolete("Misspelled")]
		public sdkMediaPackage Dupliclate ()
        {
            return Duplicate();
        }
		public sdkMediaPackage Duplicate()
		{
			sdkMediaPackage r = new sdkMediaPackage ();

			// A null buffer gives a null copy, and cbEffectiveData is then not used for sizing.
			if (byData == null)
			{
				r.byData = null;
			} else
			{
				// The copy's array has exactly cbEffectiveData bytes, not the source array's
				// length: a 4096-byte buffer with cbEffectiveData 1500 yields a 1500-byte array.
				// cbEffectiveData must lie between 0 and byData.Length, or the allocation or
				// BlockCopy throws.
				r.byData = new byte[cbEffectiveData];
				Buffer.BlockCopy (byData, 0, r.byData, 0, (int) cbEffectiveData);
			}

			r.bKey = bKey;
			r.cbEffectiveData = cbEffectiveData;
			r.cbSample = cbSample;
			r.IsDurationEffective = IsDurationEffective;
			r.IsPresentTimeEffective = IsPresentTimeEffective;
			r.IsRP188Effective = IsRP188Effective;
			r.IsSequNumEffective = IsSequNumEffective;
			r.IsSubTypeEffective = IsSubTypeEffective;
			r.msDuration = msDuration;
			r.msPresentTime = msPresentTime;
			r.nSample = nSample;
			r.SeqNum = SeqNum;
			r.SubType = SubType;

			return r;
		}
	}

	//
	// Package data of one track
	//
	[Serializable]
	public class sdkStreamPackage
	{
		//
		// ID of the track
		//
		public int StreamID;
		//
		// Track Type
		//
		public sdkMEDIATYPE Type;
		//
		// Collection of Media Data
		//
		public List<sdkMediaPackage> PackageCollection;

        //
        // This method has a typo: Dupli"cl"ate. It is obsolete and you MUST use Duplicate ()
        //
        [Obsolete("Misspelled")]
        public sdkStreamPackage Dupliclate ()
        {
            return Duplicate ();
        }
        
        /// <summary>
        /// Each sample is duplicated, so the new package shares no buffers or list with this one.
        /// PackageCollection must not be null here, because the foreach would throw.
        /// </summary>
        public sdkStreamPackage Duplicate()
		{
			sdkStreamPackage r = new sdkStreamPackage ();

			r.PackageCollection = new List<sdkMediaPackage> ();
			foreach (sdkMediaPackage p in PackageCollection)
			{
				r.PackageCollection.Add (p.Duplicate ());
			}
			r.StreamID = StreamID;
			r.Type = Type;

			return r;
		}
	}

    [Serializable]
    public class sdkTransactEntity
    {
        //
        // UTC start time of this transaction
        //
        public DateTime UtcStartTime;
        //
        // UTC end time of this transaction
        //
        public DateTime UtcEndTime;
        //
        // ID of this transaction
        //
        public int TransactNum;
        //
        // Specific content of the transaction
        //
        public IList<string> TransactDetail;
        //
        // Index of channel in the VMS
        //
        public int ChannelIndex;
        //
        // Line number where matching pattern is found (only from VMS), -1 if event triggered in PI side
        //
        public IList<int> MatchSearchTagLineNum;
		//
		// Auxiliary channel(s) where data is to be shown
		//
		public IList<int> HelperChannels;

        /// <summary>
        /// The lists are stored by reference, not copied, so later changes the caller makes to them
        /// show through this entity.
        /// </summary>
        public sdkTransactEntity (DateTime utcStart, DateTime utcEnd, int transactNum, IList<string> detail, IList<int> lsMatchSearchTagLineNum, int channel, IList<int> helperChannels)
        {
            UtcStartTime = utcStart;
            UtcEndTime = utcEnd;
            TransactNum = transactNum;
            TransactDetail = detail;
            ChannelIndex = channel;
            MatchSearchTagLineNum = lsMatchSearchTagLineNum;
			HelperChannels = helperChannels;
        }
    }

	[Serializable]
	public class sdkAppEvtArgs
	{
		//
		// Even UID
		//
		public Guid EventUID;
		//
		// Actual Time
		//
		public DateTime EventTimeInUtc;
		//
		// Event Type
		//
		public sdkAppEventType EventType;
		//
		// acutal tag
		//
		public string szTag;
		//
		// description of the tag
		//
		public string szTagDesc;
		//
		// data bound to the tag
		//
        public byte[] tagAdditionalDat;
        //
        // packed Data
        //
        public byte[] PackedData;
        //
        // depth of call stacks
        //
        public short  Depth;
	}

    [Serializable]
    public class sdkPiEvtArgs
    {
		//
		// Even UID
		//
		public Guid EventUID;
        //
        // Actual Time
        //
        public DateTime EventTimeInUtc;
        //
        // Event Type
        //
        public sdkPiEventType EventType;
        //
        // acutal tag
        //
        public string szTag;
        //
        // description of the tag
        //
        public string szTagDesc;
        // 
        // data bound to the tag
        //
        public byte[] tagAdditionalDat;
        //
        // PackedData
        //
        public byte[] PackedData;
        //
        // call stack depth
        //
        public short  Depth;
    }

	[Serializable]
	public struct sdkEventMetaData
	{
		Guid m_EventUID;
		Guid m_EventCategory;
		string m_EventFriendlyName;

		public Guid EventUID {get {return m_EventUID;} set {m_EventUID = value;}}
		public string EventFriendlyName {get {return m_EventFriendlyName;} set {m_EventFriendlyName = value;}}
		public Guid EventCategory {get {return m_EventCategory;} set {m_EventCategory = value;}}

		public sdkEventMetaData (Guid evtUID, string friendlyName, Guid category)
		{
			m_EventUID = evtUID;
			m_EventFriendlyName = friendlyName;
			m_EventCategory = category;
		}
	}

	#endregion

	#region Data class that does not belong to other sub systems

	//
	// Track Object
	//
	[Serializable]
	public class sdkTrackObject
	{
		//
		// ID
		//
		public int id;
		//
		// how many pixels have moved, in the unit of pixel (NON-GEO position)
		//
		public double nPixel;
		//
		// moving direction
		//
		public double moveDirection2D;
		//
		// in-screen duration
		//
		public double msDuration;
		//
		// number of milli-sec for it not move
		//
		public double msMotionlessDuration;
		//
		// presentation time
		//
		public double msPresentTime;
		//
		// center point of the body
		//
		public sdkPOINT_f ptCenter;
		//
		//
		public sdkRECTANGLE2_f rect;

		public sdkTrackObject (int id, double nPixel, double moveDirection2D, double msDuration, double msMotionlessDuration, double msPresentTime, sdkPOINT_f ptCenter, sdkRECTANGLE2_f rect)
		{
			this.id = id;
			this.nPixel = nPixel;
			this.moveDirection2D = moveDirection2D;
			this.msDuration = msDuration;
			this.msMotionlessDuration = msMotionlessDuration;
			this.msPresentTime = msPresentTime;
			this.ptCenter = ptCenter;
			this.rect = rect;
		}

		/// <summary>
		/// Only the center point and rectangle are scaled. nPixel and the direction are carried
		/// over unchanged even though nPixel is a pixel count.
		/// </summary>
		public sdkTrackObject ScaleTo (double xScale, double yScale)
		{
			return new sdkTrackObject (id, nPixel, moveDirection2D, msDuration, msMotionlessDuration, msPresentTime, ptCenter.ScaleTo (xScale, yScale), rect.ScaleTo (xScale, yScale));
		}
	}

	#endregion

	#region Data classes for Runtime
	
	[Serializable]
	public class sdkTagsOfInterest
	{
		string m_Tag;
		string m_TagDesc;
		bool m_bUseRegxOnTag;

		public string Tag {get {return m_Tag;} set {m_Tag = value;}}
		public string TagDesc {get {return m_TagDesc;} set {m_TagDesc = value;}}
		public bool IsUseRegxOnTag {get {return m_bUseRegxOnTag;} set {m_bUseRegxOnTag = value;}}

		public sdkTagsOfInterest () {}

		public sdkTagsOfInterest (string szTag, string szTagDesc, bool bUseRegxOnTag)
		{
			m_Tag = szTag;
			m_TagDesc = szTagDesc;
			m_bUseRegxOnTag = bUseRegxOnTag;
		}

		public sdkTagsOfInterest Duplicate ()
		{
			return new sdkTagsOfInterest (m_Tag, m_TagDesc, m_bUseRegxOnTag);
		}

		/// <summary>
		/// The strings are compared with == (ordinal, case-sensitive). obj must not be null, since
		/// its fields are read directly.
		/// </summary>
		public bool IsIdentical (sdkTagsOfInterest obj)
		{return (obj.m_Tag == m_Tag && obj.m_bUseRegxOnTag == m_bUseRegxOnTag && obj.m_TagDesc == m_TagDesc);}
	}
	
	[Serializable]
	public class sdkEventOfInterest
	{
		public Guid EventUID;
		public bool IsTagOfInterestEffective;
		public List<sdkTagsOfInterest> lsTagOfInterest;

		public sdkEventOfInterest () {}

		public sdkEventOfInterest (Guid evtID, bool bTagOfInterestEffective, List<sdkTagsOfInterest> _lsTagOfInterest)
		{
			EventUID = evtID;
			IsTagOfInterestEffective = bTagOfInterestEffective;
			lsTagOfInterest = _lsTagOfInterest;
		}

		/// <summary>
		/// The tags are copied one by one into a new list. A null list comes back as an empty one,
		/// so IsIdentical then treats the copy and the original as different.
		/// </summary>
		public sdkEventOfInterest Dulpicate ()
		{
			List<sdkTagsOfInterest> lsTmp = new List<sdkTagsOfInterest> ();
			if (lsTagOfInterest != null)
			{
				foreach (sdkTagsOfInterest t in lsTagOfInterest) {lsTmp.Add (t.Duplicate ());}
			}

			return new sdkEventOfInterest (EventUID, IsTagOfInterestEffective, lsTmp);
		}
		
		/// <summary>
		/// The comparison depends on order: the same tags listed in a different order make this
		/// return false. Two null lists count as identical, but one null list and one empty list do
		/// not.
		/// </summary>
		public bool IsIdentical (sdkEventOfInterest cfg)
		{
			if (cfg.EventUID != EventUID || cfg.IsTagOfInterestEffective != IsTagOfInterestEffective)
				return false;

			if (cfg.lsTagOfInterest == null && lsTagOfInterest == null)
				return true;

			if (lsTagOfInterest == null || cfg.lsTagOfInterest == null)
				return false;

			if (lsTagOfInterest.Count != cfg.lsTagOfInterest.Count)
				return false;

			for (int i = 0; i < lsTagOfInterest.Count; i++)
			{
				if (!lsTagOfInterest[i].IsIdentical (cfg.lsTagOfInterest[i]))
					return false;
			}
			
			return true;
		}
		
		/// <summary>
		/// Merges rhs into this instance. It returns false and changes nothing when rhs is null or
		/// has a different EventUID. The effective flag becomes the AND of both flags, so one side
		/// with tag filtering off turns it off for the result.
		/// </summary>
		public bool Union (sdkEventOfInterest rhs)
		{
			if (rhs == null || EventUID != rhs.EventUID) {return false;}

			if (!IsTagOfInterestEffective || !rhs.IsTagOfInterestEffective)
			{
				IsTagOfInterestEffective = false;
			}

			if (rhs.lsTagOfInterest != null)
			{
				if (lsTagOfInterest == null) {lsTagOfInterest = new List<sdkTagsOfInterest> ();}

				// Additions are held back until the loop ends, so each rhs tag is checked only
				// against the original list. A tag repeated inside rhs is therefore added more
				// than once: this {A} merged with rhs {A, B, B} gives {A, B, B}. The added tags
				// are copies, not shared instances.
				List<sdkTagsOfInterest> lsAdd = new List<sdkTagsOfInterest> ();

				bool bFound;
				foreach (sdkTagsOfInterest t in rhs.lsTagOfInterest)
				{
					bFound = false;
					
					foreach (sdkTagsOfInterest e in lsTagOfInterest)
					{
						if (t.IsIdentical (e))
						{
							bFound = true;
							break;
						}
					}

					if (!bFound)
					{
						lsAdd.Add (t.Duplicate ());
					}
				}

				lsTagOfInterest.AddRange (lsAdd);
			}

			return true;
		}
	}

	#endregion

	#region Media data transfering structures
	
	//
	// Media Data Event Argument
	// IMPORTANT: This data structure is "*READ-ONLY*". I.e. user can NOT modify contents in the EventArgs.
	//	You must adhere to this rule in order to avoid potential plug-in side effects.
	//
	[Serializable]
	public class sdkMediaDataEventArgs : EventArgs
	{
		/// <summary>
		/// readonly only stops the list reference from being reassigned. The list and its packages
		/// can still be changed, so the read-only rule depends on handlers keeping to it.
		/// </summary>
		public readonly IList<sdkStreamPackage> Packages;

		public sdkMediaDataEventArgs (IList<sdkStreamPackage> packages) {Packages = packages;}
	}

	#endregion
}

/*
 * Serializable value records that describe image, video and audio formats. The video record embeds
 * an image record and a frame rate. All of them are structs, so assigning a stream description's
 * audio or video info copies every nested field instead of sharing it.
 */
using System;

namespace SDK.Data
{
	[Serializable]
	public struct sdkIMAGEINFORMATION
	{
		public int cImgSize;
		public Guid formatType;
		public int nBitCount;
		public int nWidth;
		public int nHeight;
		public int nImgPadding;
		public int nLinePitch;
		public int orientation;
	}

	[Serializable]
	public struct sdkVIDEOINFO
	{
		public double bitRate;
		public int bTemporalCompression;
		public sdkIMAGEINFORMATION imgInfo;
		public sdkVIDEOFRAMERATE frmRate;
		public int bFixedSizeSamples;
		public double msAvgTimePerFrame;
	}

	[Serializable]
	public struct sdkAUDIOINFO
	{
		public Guid audioFormatID;
		public int nChannels;
		public int nSamplesPerSec;
		public int nAvgBytesPerSec;
		public int nBitsPerSample;
		public int nSamplesPerBlock; // "extra" member
		public int cbBlockSize;
		public int bTemporalCompression; // "extra" member
		public int bFixedSizeSamples; // "extra" member
		public int nChannelMask;
	}
}

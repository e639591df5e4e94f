/*
 * Tests CustomServerRSA and CustomClientRSA in both directions, and sdkHttpStreamSource pulling
 * MJPEG frames from a local CameraStandIn server. PrivateDecrypt is an independent PKCS#1 v1.5
 * decryptor, so ciphertext from the client can be checked against the standard rather than only
 * against the server's own decryption. The HTTP tests share StartCamera and the Frames list, build
 * sources with Source, and wait on reset events because frames and connection events arrive on
 * other threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using CyraNexCamera;
using SDK.Data;
using SDK.Tools2;
using SDK.Tools2.Encryption;
using Xunit;

namespace GalraTix.Tests
{
	public class RSAEncryptionTests
	{
		// A standard PKCS#1 v1.5 decryption with the private key, written from the specification
		static byte[] PrivateDecrypt (string privateXml, byte[] cipher)
		{
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider ();
			rsa.FromXmlString (privateXml);
			RSAParameters p = rsa.ExportParameters (true);
			// Converts big-endian key or block bytes to BigInteger: reversal makes them
			// little-endian and the appended zero byte keeps the value positive.
			Func<byte[], BigInteger> num = b => new BigInteger (b.Reverse ().Concat (new byte[] {0}).ToArray ());
			int k = p.Modulus.Length;
			List<byte> output = new List<byte> ();
			// Ciphertext is cut into blocks of k bytes, the modulus length, each decrypted
			// separately and its payload appended, so a two-block cipher yields both payloads in
			// order.
			for (int offset = 0; offset < cipher.Length; offset += k)
			{
				byte[] little = BigInteger.ModPow (num (cipher.Skip (offset).Take (k).ToArray ()), num (p.D), num (p.Modulus)).ToByteArray ();
				byte[] em = new byte[k];
				// ToByteArray is little-endian and may be shorter (leading zeros) or one byte
				// longer (sign byte); copying from the end right-aligns the value into k bytes and
				// drops any extra byte.
				for (int i = 0; i < k && i < little.Length; i++) {em[k - 1 - i] = little[i];}
				Assert.Equal (0, em[0]);
				Assert.Equal (2, em[1]);
				// Block type 2 padding is nonzero random bytes ended by a zero; at least eight of
				// them puts the separator at index 10 or later.
				int sep = Array.IndexOf (em, (byte) 0, 2);
				Assert.True (sep >= 10);
				output.AddRange (em.Skip (sep + 1));
			}
			return output.ToArray ();
		}

		[Fact]
		public void ServerEncryptsAndClientDecryptsLongMessagesToo ()
		{
			// Each repeat is 10 characters but 11 UTF-8 bytes because of "ä", giving 660 bytes, so
			// both multi-byte characters and the long-message case named by the test are covered.
			string message = string.Concat (Enumerable.Repeat ("message ä ", 60));
			using (CustomServerRSA server = new CustomServerRSA ())
			using (CustomClientRSA client = new CustomClientRSA (server.PublicKey))
			{
				foreach (string text in new[] {"hi", message})
				{
					string cipher = server.EncryptionMessage (text);
					Assert.Equal (text, client.DecryptionMessage (cipher));
				}
				// A block of 128 zero bytes is not valid ciphertext, and the client is expected to
				// return an empty string rather than throw.
				Assert.Equal (string.Empty, client.DecryptionMessage (Convert.ToBase64String (new byte[128])));
			}
		}

		[Fact]
		public void ClientEncryptsForThePrivateKey ()
		{
			using (CustomServerRSA server = new CustomServerRSA ())
			using (CustomClientRSA client = new CustomClientRSA (server.PublicKey))
			{
				string message = new string ('x', 300);
				string c1 = client.EncryptionMessage (message), c2 = client.EncryptionMessage (message);
				// Random padding makes two encryptions of the same text differ.
				Assert.NotEqual (c1, c2);
				Assert.Equal (message, Encoding.UTF8.GetString (PrivateDecrypt (server.PrivateKey, Convert.FromBase64String (c1))));
				Assert.Equal (message, server.DecryptionMessage (c1));
			}
		}

		[Fact]
		public void WithoutKeyResultsAreEmptyOrNull ()
		{
			// An empty key element leaves the client unable to work, and both directions are
			// expected to return an empty string.
			using (CustomClientRSA client = new CustomClientRSA ("<RSAKeyValue/>"))
			{
				Assert.Equal (string.Empty, client.EncryptionMessage ("x"));
				Assert.Equal (string.Empty, client.DecryptionMessage ("AAAA"));
			}
			using (CustomServerRSA server = new CustomServerRSA ("", ""))
			{
				// The server without keys returns null from encryption but an empty string from
				// decryption; the test pins both results.
				Assert.Null (server.EncryptionMessage ("x"));
				Assert.Equal (string.Empty, server.DecryptionMessage ("AAAA"));
			}
		}
	}

	public class HttpStreamSourceTests
	{
		/// <summary>
		/// The second frame embeds CRLF and "--x", bytes that look like a multipart boundary, so
		/// the source must deliver it intact instead of splitting there.
		/// </summary>
		internal static List<byte[]> Frames = new List<byte[]> {Encoding.ASCII.GetBytes ("frame-one"), Encoding.ASCII.GetBytes ("frame-two\r\n--x"), Encoding.ASCII.GetBytes ("frame-three")};

		internal static CameraStandIn StartCamera (IEnumerable<byte[]> frames = null)
		{
			CameraStandIn camera = new CameraStandIn (0, "admin", "secret", frames ?? Frames, 20);
			camera.Start ();
			return camera;
		}

		static sdkHttpStreamSource Source (CameraStandIn camera, string password)
		{
			sdkHttpStreamSource src = new sdkHttpStreamSource ();
			// The frame rate passed here comes back unchanged in the stream info's rate (30000).
			src.SetConfiguration (new sdkHttpStreamSource.Configuration {szLoginID = "admin", szLoginPswd = password, szServerIP = "127.0.0.1", iServerPort = camera.Port,
				szServerPath = "ipcam/mjpeg.mjpg", szMediaHeader = "image/jpeg", FrameRate = new sdkVIDEOFRAMERATE (30000, 1000)});
			src.SetVideoInfo (Guid.NewGuid ());
			return src;
		}

		[Fact]
		public void FramesComeOutInOrderAfterOneFormatChange ()
		{
			CameraStandIn camera = StartCamera ();
			sdkHttpStreamSource src = Source (camera, "secret");
			List<string> seen = new List<string> ();
			List<sdkMediaPackage> frames = new List<sdkMediaPackage> ();
			ManualResetEvent done = new ManualResetEvent (false);
			src.SourceFormatChanging += (s, e) => seen.Add ("changing");
			src.SourceFormatChanged += (s, e) => seen.Add ("changed");
			src.MediaData += (s, e) =>
			{
				Assert.Equal (sdkMEDIATYPE.MEDIATYPE_VIDEO, e.Packages[0].Type);
				frames.Add (e.Packages[0].PackageCollection[0]);
				// Four frames means the camera has looped: the fourth is expected to equal the
				// first.
				if (frames.Count == 4) {done.Set ();}
			};
			src.Start ();
			Assert.True (done.WaitOne (10000));
			src.Dispose ();
			// Dispose only starts shutdown; WaitForDispose blocks until it finishes, so the camera
			// is stopped only afterwards.
			Assert.True (src.WaitForDispose (5000));
			camera.Stop ();

			// Exactly one format change is expected, however many frames follow.
			Assert.Equal (new[] {"changing", "changed"}, seen);
			Assert.Equal (Frames.Concat (Frames.Take (1)), frames.Take (4).Select (f => f.byData));
			Assert.True (frames[1].msPresentTime > frames[0].msPresentTime);
			sdkSTREAMINFO info = src.StreamInfoList.Single ();
			Assert.Equal (sdkMEDIATYPE.MEDIATYPE_VIDEO, info.type);
			Assert.Equal (30000, info.vdoInfo.frmRate.rate);
		}

		[Fact]
		public void WrongPasswordFaultsAndStoppedCameraInterrupts ()
		{
			CameraStandIn camera = StartCamera ();
			// Wrong credentials must raise ConnectionFault before any data.
			sdkHttpStreamSource bad = Source (camera, "wrong");
			ManualResetEvent fault = new ManualResetEvent (false);
			bad.ConnectionFault += (s, e) => fault.Set ();
			bad.Start ();
			Assert.True (fault.WaitOne (10000));

			sdkHttpStreamSource good = Source (camera, "secret");
			ManualResetEvent data = new ManualResetEvent (false), interrupted = new ManualResetEvent (false);
			good.MediaData += (s, e) => data.Set ();
			good.ConnectionInterrupted += (s, e) => interrupted.Set ();
			// Once data flows, losing the camera must raise ConnectionInterrupted, never
			// ConnectionFault.
			good.ConnectionFault += (s, e) => Assert.Fail ("fault after start");
			good.Start ();
			Assert.True (data.WaitOne (10000));
			camera.Stop ();
			Assert.True (interrupted.WaitOne (10000));
			good.Dispose ();
		}
	}
}

using System;
using SDK.Data;

namespace Com.CybeNo.Foundation
{
	public static class Utils
	{
		/// <summary>
		/// True when the segment touches the rectangle (edges included): the part of the segment
		/// left after clipping it to each edge in turn is not empty.
		/// </summary>
		public static bool TestLineOnRect (sdkLINE line, int left, int top, int right, int bottom)
		{
			double dx = line.x1 - line.x0, dy = line.y1 - line.y0;
			double t0 = 0, t1 = 1;

			// p: the segment's direction across the edge, q: the start point's distance inside it
			bool Clip (double p, double q)
			{
				if (p == 0) {return q >= 0;}
				double t = q/p;
				if (p < 0)
				{
					if (t > t1) {return false;}
					t0 = Math.Max (t0, t);
				}
				else
				{
					if (t < t0) {return false;}
					t1 = Math.Min (t1, t);
				}
				return true;
			}

			return Clip (-dx, line.x0 - left) && Clip (dx, right - line.x0) && Clip (-dy, line.y0 - top) && Clip (dy, bottom - line.y0);
		}
	}
}

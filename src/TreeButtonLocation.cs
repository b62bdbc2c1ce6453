/*
 * Animates one button toward a target position and height in per-frame steps. A caller sets
 * ptLocation, ptLocationTo, Height and HeightTo, and puts the start position in fX and fY. It then
 * calls setLocationIncValues once with a frame count, and calls moveLocation once per frame until
 * it returns true. A shrinking height finishes before any movement starts, and a growing height is
 * applied only after both coordinates arrive, so the button shrinks, travels, then grows.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Management;

namespace Renrorio
{
	public class TreeButtonLocation
	{
		public Point ptLocation = new Point();
		public Point ptLocationTo = new Point();
		/// <summary>
		/// Float position that moveLocation steps and truncates into ptLocation; nothing here
		/// copies ptLocation into it, so it must hold the start position before the first move.
		/// </summary>
		public float fX = -1;
		public float fY = -1;
		public int iDistanceX = -1;
		public int iDistanceY = -1;
		public float fIncX = -1;
		public float fIncY = -1;

		public float Height
		{
			set
			{
				fHeight = value;
			}
			get
			{
				return fHeight;
			}
		}
		public float fHeight = 25;
		public int iHeightTo = 25 ;
		public float fIncHeight = 0;
		public int HeightTo
		{
			set
			{
				iHeightTo = value;
			}
			get
			{
				return iHeightTo;
			}
		}
		public int iHeightDistance = 0;

		//setup fHeightInc and fIncX and fIncY here. Set ptLocationTo, set Heights to This.Height, HeightTo
		public void setLocationIncValues(int iFramesTakenToReachDestination)
		{
			iDistanceX = ptLocationTo.X - ptLocation.X;
			iDistanceY = ptLocationTo.Y - ptLocation.Y;

			iHeightDistance = HeightTo - (int)Height;
			// Height changes over a third of the frames. Example: Height 25 to HeightTo 10 over 30
			// frames gives iHeightDistance -15 and fIncHeight -15 / 10 = -1.5 per frame, while a
			// move from (0, 0) to (30, 60) gives fIncX 1 and fIncY 2.
			fIncHeight = iHeightDistance / (iFramesTakenToReachDestination / 3.0f);
			//if we don't move at all then it's a waste to do anything below. Make fIncx and fIncy equal to 0 and 
			//return.
			if ((iDistanceX == 0) && (iDistanceY == 0))
			{
				fIncX = 0;
				fIncY = 0;
				return;
			}
			fIncX = ((float)iDistanceX / ((float)iFramesTakenToReachDestination));
			fIncY = ((float)iDistanceY / ((float)iFramesTakenToReachDestination));
		}

		public bool moveLocation()
		{
			int iEqualCounter = 0;
			//we need to move the height first
			if ((iHeightDistance < 0) && (Height != HeightTo))
			{
				if ((Height + fIncHeight) <= HeightTo)
				{
					Height = HeightTo;
					iEqualCounter++;
				}
				else
				{
					Height += fIncHeight;
				}
			}
			else //this is done after the height is done
			{
				//On initialization you have values that are < 0 even though the location is true. This fixes that
				//if the new location is (0 , 0). Sets x y to be 0,0
				if ((ptLocationTo.X <= 0) && (ptLocationTo.Y <= 0))
				{
					fX = ptLocationTo.X; //this fixes a bug where you initialized and -1 was showing for some reason
					fY = ptLocationTo.Y;
				}

				if (iDistanceX < 0)
				{
					if ((fX + fIncX) <= ptLocationTo.X)
					{
						iEqualCounter++;
						fX = ptLocationTo.X;
					}
					else
					{
						fX += fIncX;
					}
				}
				else
				{
					if ((fX + fIncX) >= ptLocationTo.X)
					{
						iEqualCounter++;
						fX = ptLocationTo.X;
					}
					else
					{
						fX += fIncX;
					}
				}
				if (iDistanceY < 0)
				{
					if ((fY + fIncY) <= ptLocationTo.Y)
					{
						iEqualCounter++;
						fY = ptLocationTo.Y;
					}
					else
					{
						fY += fIncY;
					}
				}
				else
				{
					if ((fY + fIncY) >= ptLocationTo.Y)
					{
						iEqualCounter++;
						fY = ptLocationTo.Y;
					}
					else
					{
						fY += fIncY;
					}
				}
				//setting ptLocation is necesary here
				ptLocation.X = (int)fX;
				ptLocation.Y = (int)fY;
				// Both axes have arrived, so a growing height now steps toward HeightTo, and a
				// shrunk height that already matches counts as done; true needs all three.
				if (iEqualCounter == 2)
				{
					//the location has been reached, now move the height up
					if (iHeightDistance >= 0)
					{
						if ((Height + fIncHeight) >= HeightTo)
						{
							Height = HeightTo;
							iEqualCounter++;
						}
						else
						{
							Height += fIncHeight;
						}
					}
					else if (Height == HeightTo)
					{
						iEqualCounter++;
					}
				}

				if (iEqualCounter == 3)
				{
					return true;
				}
			}
			return false;
		}
	}
}

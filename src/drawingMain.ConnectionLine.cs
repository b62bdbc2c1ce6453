using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Drawing.Design;

namespace Renrorio
{
	partial class drawingMain
	{
		public static void drawConnectionLine( drawingPage myDrawingPage, dictionaryConnections inputDictConn, Form2.ProjectType myType, int iSubInputParameterCellsHigh, cell cellFrom, cell cellTo, bool bFromSimpleVersion, cell.direction directionFrom, cell.direction directionTo, ConnectionLineStatus connectionStatus, string sConnText, int iDebugOffset )
		{
			int iHOffset = 0;
			int iVOffset = 0;

			iHOffset = 14;
			iVOffset = 16;

			int iSrcCellsHigh = -1;
			int iDestCellsHigh = -1;

			//
			// Avoid NullException
			//
			if (cellFrom != null)
			{
				iSrcCellsHigh = cell.getCellsHigh( myType, cellFrom );
			}

			if (cellTo != null)
			{
				iDestCellsHigh = cell.getCellsHigh( myType, cellTo );
			}

			//
			if (cellTo != null)
			{
				int x1 = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, directionFrom, iVOffset, false, false, iDebugOffset );
				int y1 = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, directionFrom, iHOffset, false, false );
				int x2 = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, directionTo, iVOffset, false, false, iDebugOffset );
				int y2 = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, directionTo, iHOffset, false, false );

				int x5 = x1;
				int y5 = y1;
				int toTop = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, cell.direction.up, iVOffset, false, false, iDebugOffset );
				int toBottom = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, cell.direction.down, iVOffset, false, false, iDebugOffset );
				int toLeft = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, cell.direction.left, iHOffset, false, false );
				int toRight = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, cell.direction.right, iHOffset, false, false );
				int toTopX = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, cell.direction.up, iHOffset, false, false );
				int fromTop = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, cell.direction.up, iVOffset, false, false, iDebugOffset );
				int fromBottom = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, cell.direction.down, iVOffset, false, false, iDebugOffset );
				int fromLeft = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, cell.direction.left, iHOffset, false, false );
				int fromRight = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, cell.direction.right, iHOffset, false, false );
				int fromTopX = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, cell.direction.up, iHOffset, false, false );

				int fromTopLane;
				int fromBottomLane;
				int toBottomLane;
				int toTopLane;
				int fromLeftLane;
				int fromRightLane;
				int toRightLane = toRight + 42;
				int toLeftLane = toLeft - 42;

				if (toLeft >= fromRight && toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
				{
					fromRightLane = fromRight + 9;
				}
				else
				{
					fromRightLane = fromRight + 42;
				}

				if (fromTop >= toBottom && fromTop - toBottom < getCellHeight( Form2.ProjectType.FlowChart ))
				{
					toBottomLane = toBottom + 7;
				}
				else
				{
					toBottomLane = toBottom + 27;
				}

				toTopLane = toTop - 27;

				if (fromLeft >= toRight && fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ))
				{
					fromLeftLane = fromLeft - 9;
				}
				else
				{
					fromLeftLane = fromLeft - 42;
				}

				if (fromTop >= toBottom && fromTop - toBottom < getCellHeight( Form2.ProjectType.FlowChart ))
				{
					fromTopLane = fromTop - 7;
				}
				else
				{
					fromTopLane = fromTop - 27;
				}

				if (fromBottom <= toTop && toTop - fromBottom < getCellHeight( Form2.ProjectType.FlowChart ))
				{
					fromBottomLane = fromBottom + 7;
				}
				else
				{
					fromBottomLane = fromBottom + 27;
				}

				int x6 = x2;
				int y6 = y2;
				int y3 = y1;

				switch (directionFrom)
				{
					case cell.direction.up:
						x5 -= 27;
						break;
					case cell.direction.right:
						y5 += 42;
						y3 += 9;
						break;
					case cell.direction.down:
						x5 += 27;
						break;
					case cell.direction.left:
						y5 -= 42;
						y3 -= 9;
						break;
					default:
						break;
				}

				switch (directionTo)
				{
					case cell.direction.up:
						x6 -= 27;
						break;
					case cell.direction.right:
						y6 += 42;
						break;
					case cell.direction.down:
						x6 += 27;
						break;
					case cell.direction.left:
						y6 -= 42;
						break;
					default:
						break;
				}
				Pen myPenBack;
				Pen myPenFront;

				if (connectionStatus == ConnectionLineStatus.invalid) {
					myPenBack = new Pen( Color.FromArgb( 120, 140, 0, 0 ), 5 );
					myPenFront = new Pen( Color.FromArgb( 180, 255, 0, 0 ), 2 );
				} else if (connectionStatus == ConnectionLineStatus.valid) {
					myPenBack = new Pen( Color.FromArgb( 120, 0, 140, 0 ), 5 );
					myPenFront = new Pen( Color.FromArgb( 180, 0, 255, 0 ), 2 );
				} else {
					myPenBack = new Pen( Color.FromArgb( 120, 80, 80, 80 ), 5 );
					myPenFront = new Pen( Color.FromArgb( 180, 240, 240, 240 ), 2 );
				}

				//
				GraphicsPath connectionLine = new GraphicsPath();

				int bendAmount = 30;
				int smallBendAmount = 18;

				switch (directionFrom)
				{
					case cell.direction.up:
						switch (directionTo)
						{
							case cell.direction.up:
								if (fromRight < y6 && x1 <= x2) {
									connectionLine.AddLine( y1, x1, y5, x1 );
									connectionLine.AddArc( y5, x5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( y6 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( y6, x5 + bendAmount, y6, x2 );
								}
								else if (y5 == y6 && x1 <= x2) {
									connectionLine.AddLine( y1, x1, y5, x1 );
									connectionLine.AddArc( y5, x5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									if (x6 < fromBottom)
									{
										connectionLine.AddArc( fromRightLane - smallBendAmount, x6, smallBendAmount, smallBendAmount, 0, 90 );
										connectionLine.AddArc( y6, x6 + smallBendAmount, smallBendAmount, smallBendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( y6, x6 + bendAmount, y6, x2 );
									}
								}
								else if (x1 > x2 && y1 > toLeft && y1 < toRight) {
									if (x5 < toBottom)
									{
										connectionLine.AddArc( y1 - smallBendAmount, x5 + smallBendAmount, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddArc( toLeftLane, x5, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5, x1 );
										connectionLine.AddArc( y1 - bendAmount, x5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( toLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}

									connectionLine.AddArc( toLeftLane, x6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( y6, x6 + bendAmount, y6, x2 );
								}
								else if (y1 < y2) {
									connectionLine.AddLine( y1, x1, y5, x2 );
									connectionLine.AddArc( y5, x6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( y6, x6 + bendAmount, y6, x2 );
								}
								else if (y1 > y2) {
									if (x1 <= x2) {
										connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
										connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x5, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( y6, x5 + bendAmount, y6, x2 );
									}
									else {
										connectionLine.AddLine( y1, x2, y1, x5 + bendAmount );
										connectionLine.AddArc( y5 - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( y6, x6 + bendAmount, y6, x2 );
									}
								}
								break;
							case cell.direction.left:
								if (x1 > x6 && y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x2 + bendAmount );
									connectionLine.AddArc( y1, x2, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddLine( y1 + bendAmount, x2, y2, x2 );
								}
								else if (y1 < y2 && x1 < x2) {
									connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
									connectionLine.AddArc( y1, x5, bendAmount, bendAmount, 180, 90 );

									if (fromRightLane > y6) {
										connectionLine.AddArc( y2 - smallBendAmount - 9, x5, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( y2 - 9, x2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else {
										connectionLine.AddArc( y6 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( y6, x2 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddLine( y6 + bendAmount, x2, y2, x2 );
									}
								}
								else if (toBottom >= x1) {
									connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
									if (x1 <= toTop)
									{
										connectionLine.AddArc( y1 - bendAmount, x5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x5, bendAmount, bendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddArc( y1 - bendAmount, toTopLane, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, toTopLane, bendAmount, bendAmount, 270, -90 );
									}
									connectionLine.AddArc( y6, x2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( y6 + bendAmount, x2, y2, x2 );
								}
								else {
									if (x5 < toBottomLane)
									{
										connectionLine.AddArc( y1 - smallBendAmount, x1 - 8, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddArc( y6, x1 - 8 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
										connectionLine.AddArc( y1 - bendAmount, x5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}
									connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddLine( y6 + bendAmount, x2, y2, x2 );
								}
								break;
							case cell.direction.down:
								if (x1 >= x2 && y5 < y6) {
									if (x5 < x6)
									{
										connectionLine.AddArc( y5, x1 - 7, smallBendAmount, smallBendAmount, 180, 90 );
										connectionLine.AddArc( y6 - smallBendAmount, x1 - 7 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									else {
										connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
										connectionLine.AddArc( y5, x5, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( y6 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddLine( y6, x2, y2, x2 );
									}
								}
								else if (x1 > x2 && y5 == y6) {
									connectionLine.AddLine( y1, x1, y2, x2 );
								}
								else if (x1 >= x2 && y5 > y6) {
									if (x5 < x6)
									{
										connectionLine.AddArc( y1 - smallBendAmount, x1 - 7, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddArc( y2, x1 - 7 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else {
										connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
										connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddLine( y6, x2, y2, x2 );
									}
								}
								else if (y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
									connectionLine.AddArc( y5, x5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( fromRightLane, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( y6 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( y6, x6 - bendAmount, y2, x2 );
								}
								else if (y1 == y2) {
									connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
									connectionLine.AddArc( y5, x5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y6, x6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y6, x6 - bendAmount, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
									connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( fromLeftLane, x5, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( fromLeftLane - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y6, x6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y6, x6 - bendAmount, y2, x2 );
								}

								break;
							case cell.direction.right:
								if (y1 > y2 && x1 > x2) {
									connectionLine.AddLine( y1, x1, y1, x2 + bendAmount );
									connectionLine.AddArc( y5 - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddLine( y6 - bendAmount, x6, y2, x2 );
								}
								else if (x1 > x2) {
									if (x5 == x6)
									{
										connectionLine.AddArc( y5, x1 - 7, smallBendAmount, smallBendAmount, 180, 90 );
										connectionLine.AddArc( y6 - smallBendAmount, x1 - 7 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( y6 - smallBendAmount, x6, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddLine( y6 - bendAmount, x6, y2, x2 );
									}
									else {
										connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
										connectionLine.AddArc( y5, x5, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( y6 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( y6 - bendAmount, x6, y2, x2 );
									}
								}
								else if (x1 <= toTop && y1 <= toTopX) {
									connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
									connectionLine.AddArc( y5, x5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( y6 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y6 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y6 - bendAmount, x6, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y1, x5 + bendAmount );
									connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( fromLeftLane, x5, bendAmount, bendAmount, 270, -90 );
									if (fromLeftLane < toRightLane)
									{
										connectionLine.AddArc( fromLeftLane - smallBendAmount, x6 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddArc( fromLeftLane - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
								}

								break;
							case cell.direction.none:
								connectionLine.AddLine( y1, x1, y2, x2 );
								break;
							default:
								break;
						}

						break;
					case cell.direction.right:
						switch (directionTo)
						{
							case cell.direction.up:
								if (y1 < y6 && x1 < x2) {
									if (y5 > y2 - bendAmount)
									{
										connectionLine.AddLine( y1, x1, y2 - bendAmount, x5 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5, x5 );
										connectionLine.AddLine( y5, x5, y6 - bendAmount, x5 );
									}

									connectionLine.AddArc( y6 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );

									if (x5 + bendAmount > x6) {
										connectionLine.AddLine( y6, x5 + bendAmount / 2, y2, x2 );
									}
									else {
										connectionLine.AddLine( y6, x5 + bendAmount, y6, x6 );
										connectionLine.AddLine( y6, x6, y2, x2 );
									}
								}
								else if (y1 < toLeft && x5 > x6) {
									if (y5 > toLeft)
									{
										connectionLine.AddArc( y1 - smallBendAmount / 2, x1 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( y3, x6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y5, x6, bendAmount, bendAmount, 180, 90 );
									}

									connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( y6, x6 + bendAmount / 2, y2, x2 );
								}
								else if (y1 < y6 && y5 > toLeft && x5 > x6) {
									connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
									connectionLine.AddArc( toRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( toRightLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( y6, x6 + bendAmount / 2, y2, x2 );
								}
								else if (y5 > y6 && cellFrom.iRow + cell.getCellsHigh( myType, cellFrom ) > cellTo.iRow) {
									int y30 = toRight + 42;
									int x30 = x6;
									if (fromTop - 27 < x30)
									{
										x30 = fromTop - 27;
									}
									if (y30 > y5)
									{
										connectionLine.AddLine( y1, x1, y30 - bendAmount / 2, x5 );
										connectionLine.AddArc( y30 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y30 - bendAmount, x30, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x30, bendAmount, bendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y5 - bendAmount, x30, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x30, bendAmount, bendAmount, 270, -90 );
									}
									connectionLine.AddLine( y6, x6 + bendAmount / 2, y2, x2 );
								}
								else if (y5 > y6 && x1 < x2 && cellFrom.iRow + cell.getCellsHigh( myType, cellFrom ) == cellTo.iRow) {
									connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
									if (fromBottomLane > x6 && iSrcCellsHigh == 1) {
										connectionLine.AddArc( y5 - smallBendAmount, x5, smallBendAmount, smallBendAmount, 270, 90 );
									}
									else {
										connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									}
									int x31 = x2 - 7;
									if (fromBottomLane > x6 && iSrcCellsHigh == 1) {
										connectionLine.AddArc( y5 - smallBendAmount, x31 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else {
										connectionLine.AddArc( y5 - bendAmount, x31 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}

									connectionLine.AddArc( y2, x31, smallBendAmount, smallBendAmount, 270, -90 );
								}
								else if (y5 > toLeft && fromBottom < x6) {
									connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
									connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y5 - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y6, fromBottomLane, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( y6, x6 + bendAmount / 2, y2, x2 );
								}
								break;
							case cell.direction.left:
								if (y1 < y2) {
									if (x1 == x2)
									{
										connectionLine.AddLine( y1, x1, y2, x2 );
									}
									else if (y2 - y1 < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										if (x1 < x2)
										{
											connectionLine.AddArc( y1 - smallBendAmount / 2, x1, smallBendAmount, smallBendAmount, 270, 90 );
											connectionLine.AddArc( y2 - smallBendAmount / 2, x2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
										}
										else if (x1 > x2)
										{
											connectionLine.AddArc( y1 - smallBendAmount / 2, x1 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
											connectionLine.AddArc( y2 - smallBendAmount / 2, x2, smallBendAmount, smallBendAmount, 180, 90 );
										}
									}
									else if (x1 < x2)
									{
										connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
										connectionLine.AddArc( y6 - bendAmount, x1, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( y6, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddLine( y6 + bendAmount / 2, x6, y2, x2 );
									}
									else if (x1 > x2)
									{
										connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
										connectionLine.AddArc( y5 - bendAmount, x1 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y5, x6, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddLine( y6 + bendAmount / 2, x6, y2, x2 );
									}
								}
								else if (fromTop > toBottom && y1 > y2) {
									connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
									if (fromTopLane == toBottomLane && iSrcCellsHigh == 1) {
										connectionLine.AddArc( y5 - smallBendAmount, x5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( y5 - smallBendAmount, fromTopLane, smallBendAmount, smallBendAmount, 0, -90 );
									}
									else {
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y5 - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									}
									int y32 = toLeft - 42;
									if (fromTopLane == toBottomLane && iDestCellsHigh == 1) {
										connectionLine.AddArc( y32, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
										connectionLine.AddArc( y6, x6, smallBendAmount, smallBendAmount, 180, 90 );
									}
									else {
										connectionLine.AddArc( y32, fromTopLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddLine( y6 + bendAmount / 2, x6, y2, x2 );
								}
								else if (y1 > y2 && fromTop < toBottom && fromBottom > toTop) {
									int y33 = toRight + 42;
									int x33 = fromTop - 27;
									if (toTop - 27 < x33)
									{
										x33 = toTop - 27;
									}
									if (y33 > y5)
									{
										connectionLine.AddLine( y1, x1, y33 - bendAmount / 2, x5 );
										connectionLine.AddArc( y33 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y33 - bendAmount, x33, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x33, bendAmount, bendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y5 - bendAmount, x33, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( y6, x33, bendAmount, bendAmount, 270, -90 );
									}
									connectionLine.AddArc( y6, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( y6 + bendAmount / 2, x6, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y5 - bendAmount / 2, x5 );
									if (fromBottom > toTopLane && iSrcCellsHigh == 1) {
										connectionLine.AddArc( y5 - smallBendAmount, x5, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( y5 - smallBendAmount, fromBottomLane - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else {
										connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( y5 - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									if (fromBottom > toTopLane && iDestCellsHigh == 1) {
										connectionLine.AddArc( y6, fromBottomLane, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( y6, x6 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else {
										connectionLine.AddArc( y6, fromBottomLane, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( y6, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddLine( y6 + bendAmount / 2, x6, y2, x2 );

								}
								break;
							case cell.direction.right:
								if (x1 < x2 && y1 <= y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y6 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y6 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (fromBottom < x2 && y1 > y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y5 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (fromTop < x2 && y1 > y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( y5 - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									if (fromLeftLane < y6) {
										connectionLine.AddArc( y2 + smallBendAmount / 2, fromTopLane, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( y2 - smallBendAmount + smallBendAmount / 2, x6 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else {
										connectionLine.AddArc( fromLeftLane, fromTopLane, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( fromLeftLane - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (x1 == x2 && y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									if (y5 > toLeftLane)
									{
										connectionLine.AddArc( y1 - smallBendAmount + smallBendAmount / 2, x5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( y1 + smallBendAmount / 2, toTopLane, smallBendAmount, smallBendAmount, 180, 90 );
									}
									else {
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y5, toTopLane, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddArc( y6 - bendAmount, toTopLane, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y6 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (y1 > y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( y5 - bendAmount, x2, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y6 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( y6 - bendAmount, x2, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}

								break;
							case cell.direction.down:
								if (y1 >= y2 && fromBottom <= x2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5 - bendAmount, x1, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y5 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y2, x6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (y1 >= y2 && fromTopLane < x2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5 - bendAmount, x1, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y5 - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y2, fromBottomLane - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (y1 >= y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( y5 - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									if (fromTopLane < x6)
									{
										connectionLine.AddArc( y2, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddArc( y2, fromTopLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
								}
								else if (x1 > x2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y6 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else {
									if (y5 > toLeftLane)
									{
										connectionLine.AddArc( y1 - smallBendAmount / 2, x1, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( y1 + smallBendAmount / 2, x6 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y1, x1 );
										connectionLine.AddArc( y5 - bendAmount, x1, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( y5, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddArc( y6 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}

								break;
							case cell.direction.none:
								connectionLine.AddLine( y1, x1, y2, x2 );
								break;
							default:
								break;
						}

						break;
					case cell.direction.down:
						switch (directionTo)
						{
							case cell.direction.up:
								if (fromBottom < toTop)
								{
									if (y1 == y2)
									{
										connectionLine.AddLine( y1, x1, y2, x2 );
									}
									else if (y1 < y2)
									{
										if (x2 - x1 < getCellHeight( Form2.ProjectType.FlowChart ))
										{
											connectionLine.AddArc( y1, x1 - smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 180, -90 );
											connectionLine.AddArc( y2 - smallBendAmount, x2 - smallBendAmount / 2 + 2, smallBendAmount, smallBendAmount, 270, 90 );
										}
										else {
											connectionLine.AddLine( y1, x1, y5, x5 - bendAmount / 2 );
											connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
											connectionLine.AddArc( y2 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
											connectionLine.AddLine( y6, x5 + bendAmount / 2, y2, x2 );
										}
									}
									else if (x2 - x1 < getCellHeight( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( y1 - smallBendAmount, x1 - smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 0, 90 );
										connectionLine.AddArc( y2, x2 - smallBendAmount / 2 + 2, smallBendAmount, smallBendAmount, 270, -90 );
									}
									else {
										connectionLine.AddLine( y1, x1, y5, x5 - bendAmount / 2 );
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddArc( y2, x5, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( y6, x5 + bendAmount / 2, y2, x2 );
									}
								}
								else if (fromRight < toLeft) {
									connectionLine.AddLine( y1, x1, y5, x5 - bendAmount / 2 );
									connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( fromRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( fromRightLane, x6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( y6, x6 + bendAmount / 2, y2, x2 );
								}
								else if (cellFrom.iColumn + cell.getCellsWide( myType, cellFrom ) - 1 >= cellTo.iColumn && cellTo.iColumn + cell.getCellsWide( myType, cellTo ) - 1 >= cellFrom.iColumn) {
									connectionLine.AddLine( y1, x1, y5, x5 - bendAmount / 2 );
									if (cell.getCellsWide( myType, cellFrom ) > cell.getCellsWide( myType, cellTo ))
									{
										if (toTopX <= fromTopX)
										{
											connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
											if (fromLeft < toLeft)
											{
												connectionLine.AddArc( fromLeft - 42, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
												connectionLine.AddArc( fromLeft - 42, x6, bendAmount, bendAmount, 180, 90 );
											}
											else
											{
												connectionLine.AddArc( toLeft - 42, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
												connectionLine.AddArc( toLeft - 42, x6, bendAmount, bendAmount, 180, 90 );
											}
											connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
										}
										else
										{
											connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
											if (fromRightLane > toRightLane)
											{
												connectionLine.AddArc( fromRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
												connectionLine.AddArc( fromRightLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
											}
											else
											{
												connectionLine.AddArc( toRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
												connectionLine.AddArc( toRightLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
											}
											connectionLine.AddArc( y2, x6, smallBendAmount, smallBendAmount, 270, -90 );
										}
									}
									else if (fromTopX <= toTopX)
									{
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
										if (fromLeft < toLeft)
										{
											connectionLine.AddArc( fromLeft - 42, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( fromLeft - 42, x6, bendAmount, bendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( toLeft - 42, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( toLeft - 42, x6, bendAmount, bendAmount, 180, 90 );
										}
										connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
									}
									else
									{
										connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										if (fromRightLane > toRightLane)
										{
											connectionLine.AddArc( fromRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
											connectionLine.AddArc( fromRightLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
										}
										else
										{
											connectionLine.AddArc( toRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
											connectionLine.AddArc( toRightLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
										}
										connectionLine.AddArc( y2, x6, smallBendAmount, smallBendAmount, 270, -90 );
									}
									connectionLine.AddLine( y6, x6 + bendAmount / 2, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y5, x5 - bendAmount / 2 );
									connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( fromLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( fromLeftLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( y2, x6, smallBendAmount, smallBendAmount, 270, -90 );
									connectionLine.AddLine( y6, x6 + bendAmount / 2, y2, x2 );
								}

								break;
							case cell.direction.left:
								if (y1 < y2 && x1 < x2) {
									connectionLine.AddLine( y1, x1, y1, x2 - bendAmount / 2 );
									connectionLine.AddArc( y1, x2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( y1 + bendAmount / 2, x2, y2, x2 );
								}
								else if (fromRight < toLeft && x1 > x2) {
									if (toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
										connectionLine.AddArc( y1, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( fromRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( fromRightLane, x6, smallBendAmount, smallBendAmount, 180, 90 );
									}
									else {
										connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
										connectionLine.AddArc( y1, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( fromRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( fromRightLane, x6, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddLine( fromRightLane + bendAmount / 2, x2, y2, x2 );
									}
								}
								else if (x1 > x2 && fromRight > toLeft && fromRight < toRight) {
									connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
									connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									if (fromLeftLane < toLeftLane)
									{
										connectionLine.AddArc( fromLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( fromLeftLane, x6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddArc( toLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( toLeftLane, x6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
								}
								else if (fromBottom > toTop) {
									if (x1 > toBottom)
									{
										connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
										connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
										if (toLeftLane < fromLeftLane)
										{
											connectionLine.AddArc( toLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( toLeftLane, x6, bendAmount, bendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( fromLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( fromLeftLane, x6, bendAmount, bendAmount, 180, 90 );
										}
										connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
										connectionLine.AddArc( y5 - bendAmount, toBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddArc( y6, toBottomLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
									}
								}
								else if (toTop - fromBottom < getCellHeight( Form2.ProjectType.FlowChart )) {
									connectionLine.AddArc( y1 - smallBendAmount, x1 - smallBendAmount / 2, smallBendAmount, smallBendAmount, 0, 90 );
									if (fromBottomLane > toTopLane && iDestCellsHigh == 1)
									{
										connectionLine.AddArc( y6, fromBottomLane, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( y6, x2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddArc( y6, fromBottomLane, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( y6, x2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
									connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y6, x5, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( y6, x2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
								}

								break;
							case cell.direction.right:
								if (y1 > y2 && x1 < x2) {
									connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
									connectionLine.AddArc( y5 - bendAmount, x2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (fromLeft > y2) {
									connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
									connectionLine.AddArc( y5 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( fromLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									if (fromLeftLane < y6)
									{
										connectionLine.AddArc( y2 - smallBendAmount / 2, x6, smallBendAmount, smallBendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddArc( fromLeftLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
								}
								else if (x5 >= toBottomLane) {
									connectionLine.AddLine( y1, x1, y1, x5 - bendAmount / 2 );
									connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									if (fromRightLane <= y6)
									{
										connectionLine.AddArc( y6 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y6 - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( fromRightLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
									}
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (fromBottomLane >= toTopLane) {
									connectionLine.AddArc( y1, x1 - smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 180, -90 );
									connectionLine.AddArc( y6 - smallBendAmount, x1 + smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 270, 90 );
									connectionLine.AddArc( y6 - smallBendAmount, x2 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( y6 - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y6 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}

								break;
							case cell.direction.down:
								if (y1 > toRight && x1 <= x2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y1 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y2, x6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (fromLeft > toRight) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y1 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y2, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (x1 > x2 && fromRight > y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y1, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( fromRightLane - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( fromRightLane - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									if (fromTopLane < x6)
									{
										connectionLine.AddArc( y2, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddArc( y2, fromTopLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
								}
								else if (x1 >= x2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y1, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( y2 - bendAmount, x5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y1, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( y2 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else {
									if (y5 == toTopX)
									{
										connectionLine.AddArc( y1, x1 - 11, smallBendAmount, smallBendAmount, 180, -90 );
										connectionLine.AddArc( toRightLane - bendAmount, x1 + 6, bendAmount, bendAmount, 270, 90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y1, x1 );
										connectionLine.AddArc( y1, x5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( toRightLane - bendAmount, x5, bendAmount, bendAmount, 270, 90 );
									}
									connectionLine.AddArc( toRightLane - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( y2, x6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}

								break;
							case cell.direction.none:
								connectionLine.AddLine( y1, x1, y2, x2 );
								break;
							default:
								break;
						}

						break;
					case cell.direction.left:
						switch (directionTo)
						{
							case cell.direction.up:
								if (fromBottom < toTop && y1 < y2) {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									if (fromBottomLane > toTopLane && iSrcCellsHigh == 1) {
										connectionLine.AddArc( y5, x1, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( y5, fromBottomLane - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else {
										connectionLine.AddArc( y5, x1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( y5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									if (toTop - fromBottom < getCellHeight( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( y2 - smallBendAmount, fromBottomLane, smallBendAmount, smallBendAmount, 270, 90 );
									}
									else
									{
										connectionLine.AddArc( y2 - bendAmount, fromBottomLane, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddLine( y2, x6 + bendAmount / 2, y2, x2 );
									}
								}
								else if (fromTopX <= toTopX) {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									if (fromLeftLane < toLeftLane)
									{
										connectionLine.AddArc( fromLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddArc( toLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}
									if (fromTop < toTop)
									{
										if (fromLeftLane < toLeftLane)
										{
											connectionLine.AddArc( fromLeftLane, fromTopLane, bendAmount, bendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( toLeftLane, fromTopLane, bendAmount, bendAmount, 180, 90 );
										}
										connectionLine.AddArc( y2 - bendAmount, fromTopLane, bendAmount, bendAmount, 270, 90 );
									}
									else
									{
										if (fromLeftLane < toLeftLane)
										{
											connectionLine.AddArc( fromLeftLane, x6, bendAmount, bendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( toLeftLane, x6, bendAmount, bendAmount, 180, 90 );
										}
										connectionLine.AddArc( y2 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
									}
									connectionLine.AddLine( y2, x6 + bendAmount / 2, y2, x2 );
								}
								else if (fromTop > toBottom && y1 < toRight) {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									if (toLeftLane < fromLeftLane)
									{
										connectionLine.AddArc( toLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( toLeftLane, x6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddArc( fromLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( fromLeftLane, x6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddArc( y2 - bendAmount, x6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( y2, x6 + bendAmount / 2, y2, x2 );
								}
								else if (x1 > x2) {
									if (fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( fromLeftLane, x5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
										connectionLine.AddArc( fromLeftLane, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}
									connectionLine.AddArc( fromLeftLane - bendAmount, x6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( y2, x6 + bendAmount / 2, y2, x2 );
								}
								else {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									connectionLine.AddArc( y2, x1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( y2, x6 + bendAmount / 2, y2, x2 );
								}

								break;
							case cell.direction.left:
								if (fromBottom < x2 && x5 < toTop) {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									if (fromLeft < toLeft)
									{
										connectionLine.AddArc( y5, x1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( y5, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddArc( y6, x1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( y6, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
								}
								else if (y1 < y2 && x1 <= x2) {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									connectionLine.AddArc( y5, x1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( y5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
									if (fromBottomLane == x6)
									{
										connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 90, -90 );
										if (toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
										{
											connectionLine.AddArc( fromRightLane, x6, smallBendAmount, smallBendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( fromRightLane, x6, bendAmount, bendAmount, 180, 90 );
											connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
										}
									}
								}
								else if (y1 < y2 && fromTop < x2) {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( y5, fromTopLane, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, fromTopLane, bendAmount, bendAmount, 270, 90 );
									if (toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( y2 - smallBendAmount / 2, x2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane, x2 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
									}
								}
								else if (x1 > x2 && (y1 < y2 || toBottom < x5)) {
									connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
									if (y1 < y2)
									{
										connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( y5, x6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddArc( y6, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
								}
								else if (x1 >= x2) {
									if (fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( fromLeft - smallBendAmount / 2, x1, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( y5 + 2, toBottom - 3, bendAmount, bendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
										connectionLine.AddArc( fromLeftLane, x1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( fromLeftLane - bendAmount, toBottom - 3, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddArc( y6, toBottom - 3, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( y6, x6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
								}
								else {
									if (fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ) && x5 != toTopLane)
									{
										connectionLine.AddArc( fromLeftLane, x5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
										connectionLine.AddArc( fromLeftLane - bendAmount, toTopLane, bendAmount, bendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y5 + bendAmount / 2, x1 );
										if (x5 != toTopLane)
										{
											connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( y5 - bendAmount, toTopLane, bendAmount, bendAmount, 0, -90 );
										}
									}
									connectionLine.AddArc( y6, toTopLane, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( y6, x2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( y6 + bendAmount / 2, x2, y2, x2 );
								}

								break;
							case cell.direction.right:
								if (y1 > y2 && x1 == x2) {
									connectionLine.AddLine( y1, x1, y2, x2 );
								}
								else if (y1 > y2 && x1 > x2) {
									if (y5 < y6)
									{
										connectionLine.AddArc( y1 - 7, x1 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
										connectionLine.AddArc( y1 - smallBendAmount - 7, x2, smallBendAmount, smallBendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y1, x1 );
										connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( y5 - bendAmount, x2, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
								}
								else if (fromTopLane > x2) {
									if (fromTopLane == toBottomLane)
									{
										connectionLine.AddLine( y1, x1, y1, x1 );
										connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( y5, fromTopLane, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( y6 - smallBendAmount, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( y6 - smallBendAmount, x2, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y1, x1 );
										connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( y5, fromTopLane, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( y6 - bendAmount, fromTopLane - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( y6 - bendAmount, x2, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
								}
								else if (fromBottom >= x2 && y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( y5, fromTopLane, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( y6 - bendAmount, fromTopLane, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( y6 - bendAmount, x2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5, x1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( y5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
									if (fromBottomLane > toTopLane)
									{
										connectionLine.AddArc( y6 - smallBendAmount, fromBottomLane, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( y6 - smallBendAmount, x2 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddArc( y6 - bendAmount, fromBottomLane, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( y6 - bendAmount, x2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (y5 < y6) {
									connectionLine.AddArc( y1 - 9, x1, smallBendAmount, smallBendAmount, 270, -90 );
									connectionLine.AddArc( y1 - smallBendAmount - 9, x2 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
								}
								else {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5, x1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( y5 - bendAmount, x2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}

								break;
							case cell.direction.down:
								if (x1 > x2 && y1 > y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y2, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else if (fromTop > x2 && y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5, x5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( y5, fromTopLane, bendAmount, bendAmount, 180, 90 );
									if (fromTop < x6)
									{
										connectionLine.AddArc( y6 - smallBendAmount, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									else
									{
										connectionLine.AddArc( y6 - bendAmount, fromTopLane - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddLine( y2, x2, y2, x2 );
									}
								}
								else if (y1 < y2) {
									connectionLine.AddLine( y1, x1, y1, x1 );
									connectionLine.AddArc( y5, x1, bendAmount, bendAmount, 270, -90 );
									if (x2 > fromBottomLane)
									{
										connectionLine.AddArc( y5, x6 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( y6 - smallBendAmount, x6 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									else
									{
										connectionLine.AddArc( y5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( y6 - smallBendAmount, fromBottomLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									connectionLine.AddLine( y2, x2, y2, x2 );
								}
								else {
									if (fromLeftLane < toRightLane)
									{
										connectionLine.AddArc( y1 - 9, x1, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( y1 - smallBendAmount - 9, x6 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddLine( y1, x1, y1, x1 );
										connectionLine.AddArc( y5, x1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( y5 - bendAmount, x6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddArc( y2, x6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( y2, x2, y2, x2 );
								}

								break;
							case cell.direction.none:
								connectionLine.AddLine( y1, x1, y2, x2 );
								break;
							default:
								break;
						}

						break;
					default:
						break;
				}

				if (connectionLine.PointCount != 0)
				{

					// Draw The Line
					myDrawingPage.myGraphics.DrawPath( myPenBack, connectionLine );

					//
					// Calculate Arrow on Purpose
					//
					PointF[] ptfArray = connectionLine.PathPoints;
					float x26;
					float y26;
					float x27;
					float y27;
					float width;
					float height;

					ArrayList myPointList = new ArrayList();

					for (int i = 1; i < ptfArray.Count(); i++)
					{
						//
						// For Each Line Segment
						//
						x26 = ptfArray[i - 1].X;
						y26 = ptfArray[i - 1].Y;
						x27 = ptfArray[i].X;
						y27 = ptfArray[i].Y;
						width = x27 - x26;
						height = y27 - y26;

						//
						// Go in smallest Improvement on line in the incremental direction
						//
						float dx;
						float dy;
						if (Math.Abs( width ) > Math.Abs( height ))
						{
							if (width > 0)
							{
								dx = 1;
							}
							else
							{
								dx = -1;
							}
							if (height > 0)
							{
								dy = Math.Abs( height ) / Math.Abs( width );
							}
							else
							{
								dy = -(Math.Abs( height ) / Math.Abs( width ));
							}
						}
						else
						{
							if (width > 0)
							{
								dx = Math.Abs( width ) / Math.Abs( height );
							}
							else
							{
								dx = -(Math.Abs( width ) / Math.Abs( height ));

							}
							if (height > 0)
							{
								dy = 1;
							}
							else
							{
								dy = -1;
							}
						}
						//
						// Set up Points
						//
						while (true)
						{
							x26 += dx;
							y26 += dy;

							// Check For Termination
							if (width > 0)
							{
								if (x26 > x27)
								{
									break;
								}
							}
							else
							{
								if (x26 < x27)
								{
									break;
								}
							}
							if (height > 0)
							{
								if (y26 > y27)
								{
									break;
								}
							}
							else
							{
								if (y26 < y27)
								{
									break;
								}
							}

							int tempX = (int)x26;
							int tempY = (int)y26;
							if (x26 > tempX + .5)
							{
								tempX++;
							}
							if (y26 > tempY + .5)
							{
								tempY++;
							}
							myPointList.Add( new Point( tempX, tempY ) );

						}
					}

					int midway = myPointList.Count / 2 + 4;
					if (midway >= myPointList.Count)
					{
						midway = myPointList.Count / 2;
					}

					Point midPoint = (Point)myPointList[midway];

					//
					// Redraw Arrow
					//
					Point middlePoint = (Point)myPointList[myPointList.Count / 2];
					Point after = (Point)myPointList[myPointList.Count / 2 + 1];

					double myAngle = getAngle( middlePoint.X, middlePoint.Y, after.X, after.Y );

					Point d1 = rotatePoint( midPoint.X - 10, midPoint.Y + 8, midPoint.X, midPoint.Y, myAngle );
					Point d2 = rotatePoint( midPoint.X - 10, midPoint.Y - 8, midPoint.X, midPoint.Y, myAngle );

					Point d3 = rotatePoint( midPoint.X - 9, midPoint.Y + 7, midPoint.X, midPoint.Y, myAngle );
					Point d4 = rotatePoint( midPoint.X - 9, midPoint.Y - 7, midPoint.X, midPoint.Y, myAngle );

					GraphicsPath gp1 = new GraphicsPath();
					gp1.AddLine( d1, midPoint );
					gp1.AddLine( midPoint, d2 );

					GraphicsPath gp2 = new GraphicsPath();
					gp2.AddLine( d3, midPoint );
					gp2.AddLine( midPoint, d4 );

					//
					// Draw Arrow
					//
					myDrawingPage.myGraphics.DrawPath( myPenBack, gp1 );


					myDrawingPage.myGraphics.DrawPath( myPenFront, gp2 );

					//
					// Redraw The Line On Top Of It All
					//
					myDrawingPage.myGraphics.DrawPath( myPenFront, connectionLine );

					//
					//
					//
					myPenFront.Dispose();
					myPenBack.Dispose();
					gp1.Dispose();
					gp2.Dispose();
					connectionLine.Dispose();

					//
					// Validate Return Connection
					//
					if (cell.typeCheck( cellFrom.CellType, cell.typesDrawing.contact ) || cell.typeCheck( cellFrom.CellType, cell.typesDrawing.compare ))
					{
						switch (directionFrom)
						{
							case cell.direction.right:
								myDrawingPage.myGraphics.DrawString( sConnText, myPenFont, Brushes.Black, y1 - 4, x1 - 22 );
								break;
							case cell.direction.down:
								myDrawingPage.myGraphics.DrawString( sConnText, myPenFont, Brushes.Black, y1 + 22, x1 - 4 );
								break;
							case cell.direction.left:
								myDrawingPage.myGraphics.DrawString( sConnText, myPenFont, Brushes.Black, y1 - 5, x1 - 22 );
								break;
							default:
								break;
						}
					}
				}
				else
				{
					myPenFront.Dispose();
					myPenBack.Dispose();
					connectionLine.Dispose();
					return;
				}
			}
		}
	}
}

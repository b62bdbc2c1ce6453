/*
 * Draws one connection between two diagram cells onto a drawing page as a route of straight runs
 * and rounded corners, with an arrowhead near its middle and, for some source cells, a text label
 * at the start. drawConnectionLine gets the exit point on cellFrom and the entry point on cellTo
 * from getConnectionX and getConnectionY, along with the connection points on all four sides of
 * both cells. From these it derives stand-off points and "lanes" just outside each cell edge. A
 * nested switch on the exit side and the entry side then picks one route by comparing these
 * coordinates, and adds its lines and arcs to a GraphicsPath. The path is stroked with a wide
 * translucent pen, then the arrow is drawn, then a thin bright pen is stroked over everything; the
 * arrow's place and angle come from stepping along the path's points pixel by pixel. Nothing is
 * drawn when cellTo is null or when no route case adds anything to the path.
 */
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
		/// <summary>
		/// All geometry comes from getConnectionX/getConnectionY, getCellWidth/getCellHeight and
		/// cell.getCellsHigh/getCellsWide, and all output goes to myDrawingPage.myGraphics.
		/// connectionStatus picks the colours, sConnText is the label text, and iDebugOffset is
		/// only passed on to getConnectionY. The route cases below read smaller y as "up", as in
		/// the default GDI+ coordinate space.
		/// </summary>
		public static void drawConnectionLine( drawingPage myDrawingPage, dictionaryConnections inputDictConn, Form2.ProjectType myType, int iSubInputParameterCellsHigh, cell cellFrom, cell cellTo, bool bFromSimpleVersion, cell.direction directionFrom, cell.direction directionTo, ConnectionLineStatus connectionStatus, string sConnText, int iDebugOffset )
		{
			int iHOffset = 0;
			int iVOffset = 0;

			// Every getConnectionX call gets the horizontal offset and every getConnectionY call
			// gets the vertical one. All endpoints and edge points of both cells are therefore
			// computed with the same pair, so changing a value moves every route consistently.
			iHOffset = 14;
			iVOffset = 16;

			// -1 means "no cell". Later code only compares these heights with 1, to choose small
			// corners, so a missing cell never takes that branch.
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
				// (x1, y1) is where the line leaves cellFrom on side directionFrom, and (x2, y2)
				// is where it enters cellTo on side directionTo; every route starts at the first
				// point and aims at the second.
				int y1 = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, directionFrom, iVOffset, false, false, iDebugOffset );
				int x1 = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellFrom, directionFrom, iHOffset, false, false );
				int y2 = getConnectionY( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, directionTo, iVOffset, false, false, iDebugOffset );
				int x2 = getConnectionX( myDrawingPage, myType, iSubInputParameterCellsHigh, cellTo, directionTo, iHOffset, false, false );

				// (x5, y5) starts at the exit point, and (x6, y6) below starts at the entry point.
				// The two switches further down push them 27 px out vertically or 42 px out
				// horizontally, in the direction of their side. These stand-off points leave room
				// for the first and last rounded corner of a route.
				int y5 = y1;
				int x5 = x1;
				// Connection points on every side of both cells serve as the cells' edges when
				// choosing a way round. The Top/Bottom values are y coordinates, the Left/Right
				// values are x coordinates, and toTopX/fromTopX are the x of each cell's top
				// connection point.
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

				// Lanes are corridors just outside each cell edge, where the vertical or
				// horizontal runs of a route travel so that they clear the cell. The default gap
				// is 42 px sideways and 27 px vertically, the same as the stand-off distances. The
				// target's right, left and top lanes always use these defaults.
				int fromTopLane;
				int fromBottomLane;
				int toBottomLane;
				int toTopLane;
				int fromLeftLane;
				int fromRightLane;
				int toRightLane = toRight + 42;
				int toLeftLane = toLeft - 42;

				// When cellTo starts to the right of cellFrom but less than one flowchart cell
				// width away, the source's right lane moves in to 9 px so it stays inside the
				// narrow gap. Example: with fromRight 200 and toLeft 250 and a cell width above
				// 50, fromRightLane is 209; with a wider gap it would be 242. The threshold always
				// uses the FlowChart cell size, whatever myType is.
				if (toLeft >= fromRight && toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
				{
					fromRightLane = fromRight + 9;
				}
				else
				{
					fromRightLane = fromRight + 42;
				}

				// The same narrow-gap rule vertically: if the source sits less than one cell
				// height below the target, the lane under the target moves in to 7 px instead of
				// 27.
				if (fromTop >= toBottom && fromTop - toBottom < getCellHeight( Form2.ProjectType.FlowChart ))
				{
					toBottomLane = toBottom + 7;
				}
				else
				{
					toBottomLane = toBottom + 27;
				}

				// The target's top lane has no narrow-gap variant. Several routes compare it with
				// fromBottomLane to detect that the corridors between the two cells overlap.
				toTopLane = toTop - 27;

				// Mirror of the right-lane rule, for a target lying just to the left of the
				// source.
				if (fromLeft >= toRight && fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ))
				{
					fromLeftLane = fromLeft - 9;
				}
				else
				{
					fromLeftLane = fromLeft - 42;
				}

				// Same test as toBottomLane, so the two lanes shrink together. They coincide only
				// for particular gaps; for example, in the tight case fromTop − 7 equals toBottom
				// + 7 when fromTop − toBottom is 14. Some right-exit routes test that equality to
				// choose small corners.
				if (fromTop >= toBottom && fromTop - toBottom < getCellHeight( Form2.ProjectType.FlowChart ))
				{
					fromTopLane = fromTop - 7;
				}
				else
				{
					fromTopLane = fromTop - 27;
				}

				// If the target begins less than one cell height below the source, the lane under
				// the source moves in to 7 px so it stays between the two cells.
				if (fromBottom <= toTop && toTop - fromBottom < getCellHeight( Form2.ProjectType.FlowChart ))
				{
					fromBottomLane = fromBottom + 7;
				}
				else
				{
					fromBottomLane = fromBottom + 27;
				}

				int y6 = y2;
				int x6 = x2;
				// x3 is a shorter 9 px horizontal stand-off from the exit point. Only one
				// right-exit, top-entry route reads it, to climb close beside the source.
				int x3 = x1;

				// Pushes the source stand-off outward along its exit side. direction.none leaves
				// it on the exit point.
				switch (directionFrom)
				{
					case cell.direction.up:
						y5 -= 27;
						break;
					case cell.direction.right:
						x5 += 42;
						x3 += 9;
						break;
					case cell.direction.down:
						y5 += 27;
						break;
					case cell.direction.left:
						x5 -= 42;
						x3 -= 9;
						break;
					default:
						break;
				}

				// Same outward push for the target stand-off. A route that ends with a corner at
				// (x6, y6) therefore turns just outside the target side it enters.
				switch (directionTo)
				{
					case cell.direction.up:
						y6 -= 27;
						break;
					case cell.direction.right:
						x6 += 42;
						break;
					case cell.direction.down:
						y6 += 27;
						break;
					case cell.direction.left:
						x6 -= 42;
						break;
					default:
						break;
				}
				Pen myPenBack;
				Pen myPenFront;

				// Each status gets a 5 px translucent back pen and a 2 px more opaque front pen:
				// red for invalid, green for valid, and grey with near-white otherwise. Drawing
				// the back pen first and the front pen on top gives an outlined line.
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

				// AddArc takes a bounding square, so bendAmount 30 gives corners of 15 px radius
				// and smallBendAmount 18 gives 9 px corners, for gaps too tight for the larger
				// ones. GDI+ measures arc angles clockwise from the positive x axis (0 right, 90
				// down, 180 left, 270 up), and a negative sweep runs counterclockwise. Inside one
				// figure, GraphicsPath joins each new line or arc to the previous end with a
				// straight segment, so routes mostly list their corners and let those joins form
				// the straight runs.
				int bendAmount = 30;
				int smallBendAmount = 18;

				// Route selection: the outer switch is on the exit side, the inner switch on the
				// entry side, and each pair has an if-chain over endpoints, edges and lanes. The
				// first matching branch wins, so the order of the conditions decides the route
				// when editing.
				switch (directionFrom)
				{
					case cell.direction.up:
						switch (directionTo)
						{
							// Both ends point upward, so y5 = y1 − 27 and y6 = y2 − 27 while x5
							// and x6 stay on x1 and x2.
							case cell.direction.up:
								// Target to the right and not above the exit: one arch over the
								// top, rising to y5, running right at that height to x6, and
								// dropping into the target's top.
								if (fromRight < x6 && y1 <= y2) {
									// x5 equals x1 for an upward exit, so this zero-length line
									// only fixes the start of the figure at the exit point; the
									// join to the next arc draws the vertical rise.
									connectionLine.AddLine( x1, y1, x5, y1 );
									// Worked corner: the arc's square has its top-left at (x5,
									// y5). It starts at the square's left midpoint (x1, y5 + 15)
									// and ends at its top midpoint (x1 + 15, y5), turning up into
									// right. With y1 = 100, y5 is 73, and the corner runs from
									// (x1, 88) to (x1 + 15, 73).
									connectionLine.AddArc( x5, y5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( x6 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( x6, y5 + bendAmount, x6, y2 );
								}
								else if (x5 == x6 && y1 <= y2) {
									connectionLine.AddLine( x1, y1, x5, y1 );
									connectionLine.AddArc( x5, y5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									// When the target's approach height is still above the
									// source's bottom there is little room, so the return uses two
									// 9 px corners ending at y6 + 27, which is y2.
									if (y6 < fromBottom)
									{
										connectionLine.AddArc( fromRightLane - smallBendAmount, y6, smallBendAmount, smallBendAmount, 0, 90 );
										connectionLine.AddArc( x6, y6 + smallBendAmount, smallBendAmount, smallBendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( x6, y6 + bendAmount, x6, y2 );
									}
								}
								else if (y1 > y2 && x1 > toLeft && x1 < toRight) {
									if (y5 < toBottom)
									{
										connectionLine.AddArc( x1 - smallBendAmount, y5 + smallBendAmount, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddArc( toLeftLane, y5, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5, y1 );
										connectionLine.AddArc( x1 - bendAmount, y5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( toLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}

									connectionLine.AddArc( toLeftLane, y6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( x6, y6 + bendAmount, x6, y2 );
								}
								else if (x1 < x2) {
									connectionLine.AddLine( x1, y1, x5, y2 );
									connectionLine.AddArc( x5, y6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( x6, y6 + bendAmount, x6, y2 );
								}
								else if (x1 > x2) {
									if (y1 <= y2) {
										connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
										connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y5, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( x6, y5 + bendAmount, x6, y2 );
									}
									else {
										connectionLine.AddLine( x1, y2, x1, y5 + bendAmount );
										connectionLine.AddArc( x5 - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( x6, y6 + bendAmount, x6, y2 );
									}
								}
								break;
							// Exit up, enter from the target's left side; x6 is x2 − 42.
							case cell.direction.left:
								// Target higher and to the right: a single corner, straight up to
								// y2 and then right into it.
								if (y1 > y6 && x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y2 + bendAmount );
									connectionLine.AddArc( x1, y2, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddLine( x1 + bendAmount, y2, x2, y2 );
								}
								else if (x1 < x2 && y1 < y2) {
									connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
									connectionLine.AddArc( x1, y5, bendAmount, bendAmount, 180, 90 );

									if (fromRightLane > x6) {
										connectionLine.AddArc( x2 - smallBendAmount - 9, y5, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( x2 - 9, y2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else {
										connectionLine.AddArc( x6 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( x6, y2 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddLine( x6 + bendAmount, y2, x2, y2 );
									}
								}
								else if (toBottom >= y1) {
									connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
									if (y1 <= toTop)
									{
										connectionLine.AddArc( x1 - bendAmount, y5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y5, bendAmount, bendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddArc( x1 - bendAmount, toTopLane, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, toTopLane, bendAmount, bendAmount, 270, -90 );
									}
									connectionLine.AddArc( x6, y2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( x6 + bendAmount, y2, x2, y2 );
								}
								else {
									if (y5 < toBottomLane)
									{
										connectionLine.AddArc( x1 - smallBendAmount, y1 - 8, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddArc( x6, y1 - 8 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
										connectionLine.AddArc( x1 - bendAmount, y5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}
									connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddLine( x6 + bendAmount, y2, x2, y2 );
								}
								break;
							// Exit up, enter from the target's bottom; y6 is y2 + 27.
							case cell.direction.down:
								// Exit at or below the entry height with the target to the right:
								// rise, run right, then turn up into the target. When y5 < y6 the
								// cells are close vertically, so the S-bend uses 9 px corners 7 px
								// above the exit.
								if (y1 >= y2 && x5 < x6) {
									if (y5 < y6)
									{
										connectionLine.AddArc( x5, y1 - 7, smallBendAmount, smallBendAmount, 180, 90 );
										connectionLine.AddArc( x6 - smallBendAmount, y1 - 7 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									else {
										connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
										connectionLine.AddArc( x5, y5, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( x6 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddLine( x6, y2, x2, y2 );
									}
								}
								else if (y1 > y2 && x5 == x6) {
									connectionLine.AddLine( x1, y1, x2, y2 );
								}
								else if (y1 >= y2 && x5 > x6) {
									if (y5 < y6)
									{
										connectionLine.AddArc( x1 - smallBendAmount, y1 - 7, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddArc( x2, y1 - 7 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else {
										connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
										connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddLine( x6, y2, x2, y2 );
									}
								}
								else if (x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
									connectionLine.AddArc( x5, y5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( fromRightLane, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( x6 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( x6, y6 - bendAmount, x2, y2 );
								}
								else if (x1 == x2) {
									connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
									connectionLine.AddArc( x5, y5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x6, y6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x6, y6 - bendAmount, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
									connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( fromLeftLane, y5, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( fromLeftLane - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x6, y6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x6, y6 - bendAmount, x2, y2 );
								}

								break;
							// Exit up, enter from the target's right side; x6 is x2 + 42.
							case cell.direction.right:
								// Target higher and to the left: one corner, straight up to the
								// target's height and then left.
								if (x1 > x2 && y1 > y2) {
									connectionLine.AddLine( x1, y1, x1, y2 + bendAmount );
									connectionLine.AddArc( x5 - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddLine( x6 - bendAmount, y6, x2, y2 );
								}
								else if (y1 > y2) {
									if (y5 == y6)
									{
										connectionLine.AddArc( x5, y1 - 7, smallBendAmount, smallBendAmount, 180, 90 );
										connectionLine.AddArc( x6 - smallBendAmount, y1 - 7 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( x6 - smallBendAmount, y6, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddLine( x6 - bendAmount, y6, x2, y2 );
									}
									else {
										connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
										connectionLine.AddArc( x5, y5, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( x6 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( x6 - bendAmount, y6, x2, y2 );
									}
								}
								else if (y1 <= toTop && x1 <= toTopX) {
									connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
									connectionLine.AddArc( x5, y5, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( x6 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x6 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x6 - bendAmount, y6, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x1, y5 + bendAmount );
									connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( fromLeftLane, y5, bendAmount, bendAmount, 270, -90 );
									if (fromLeftLane < toRightLane)
									{
										connectionLine.AddArc( fromLeftLane - smallBendAmount, y6 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddArc( fromLeftLane - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
								}

								break;
							// With no entry side the two points are joined by a straight segment.
							case cell.direction.none:
								connectionLine.AddLine( x1, y1, x2, y2 );
								break;
							default:
								break;
						}

						break;
					// Exit right; from here x5 is x1 + 42 and x3 is x1 + 9.
					case cell.direction.right:
						switch (directionTo)
						{
							// Enter from the target's top.
							case cell.direction.up:
								// Target to the right and lower: run right, then one corner down.
								// If x5 would reach past x2 − 30, the run stops at x2 − 30 so the
								// corner still fits. If there is less than a corner's height above
								// y6, the last line goes straight from the corner into the target.
								if (x1 < x6 && y1 < y2) {
									if (x5 > x2 - bendAmount)
									{
										connectionLine.AddLine( x1, y1, x2 - bendAmount, y5 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5, y5 );
										connectionLine.AddLine( x5, y5, x6 - bendAmount, y5 );
									}

									connectionLine.AddArc( x6 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );

									if (y5 + bendAmount > y6) {
										connectionLine.AddLine( x6, y5 + bendAmount / 2, x2, y2 );
									}
									else {
										connectionLine.AddLine( x6, y5 + bendAmount, x6, y6 );
										connectionLine.AddLine( x6, y6, x2, y2 );
									}
								}
								else if (x1 < toLeft && y5 > y6) {
									if (x5 > toLeft)
									{
										connectionLine.AddArc( x1 - smallBendAmount / 2, y1 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( x3, y6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x5, y6, bendAmount, bendAmount, 180, 90 );
									}

									connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( x6, y6 + bendAmount / 2, x2, y2 );
								}
								else if (x1 < x6 && x5 > toLeft && y5 > y6) {
									connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
									connectionLine.AddArc( toRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( toRightLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( x6, y6 + bendAmount / 2, x2, y2 );
								}
								else if (x5 > x6 && cellFrom.iRow + cell.getCellsHigh( myType, cellFrom ) > cellTo.iRow) {
									int x30 = toRight + 42;
									int y30 = y6;
									if (fromTop - 27 < y30)
									{
										y30 = fromTop - 27;
									}
									if (x30 > x5)
									{
										connectionLine.AddLine( x1, y1, x30 - bendAmount / 2, y5 );
										connectionLine.AddArc( x30 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x30 - bendAmount, y30, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y30, bendAmount, bendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x5 - bendAmount, y30, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y30, bendAmount, bendAmount, 270, -90 );
									}
									connectionLine.AddLine( x6, y6 + bendAmount / 2, x2, y2 );
								}
								else if (x5 > x6 && y1 < y2 && cellFrom.iRow + cell.getCellsHigh( myType, cellFrom ) == cellTo.iRow) {
									connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
									if (fromBottomLane > y6 && iSrcCellsHigh == 1) {
										connectionLine.AddArc( x5 - smallBendAmount, y5, smallBendAmount, smallBendAmount, 270, 90 );
									}
									else {
										connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									}
									int y31 = y2 - 7;
									if (fromBottomLane > y6 && iSrcCellsHigh == 1) {
										connectionLine.AddArc( x5 - smallBendAmount, y31 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else {
										connectionLine.AddArc( x5 - bendAmount, y31 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}

									connectionLine.AddArc( x2, y31, smallBendAmount, smallBendAmount, 270, -90 );
								}
								else if (x5 > toLeft && fromBottom < y6) {
									connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
									connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x5 - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x6, fromBottomLane, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( x6, y6 + bendAmount / 2, x2, y2 );
								}
								break;
							// Enter from the target's left side; x6 is x2 − 42.
							case cell.direction.left:
								// Target to the right: a straight segment when the two points are
								// level; a tight S-bend with 9 px corners when the horizontal gap
								// is under one cell width. Otherwise the vertical run is at x6
								// when going down and at x5 when going up.
								if (x1 < x2) {
									if (y1 == y2)
									{
										connectionLine.AddLine( x1, y1, x2, y2 );
									}
									else if (x2 - x1 < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										if (y1 < y2)
										{
											connectionLine.AddArc( x1 - smallBendAmount / 2, y1, smallBendAmount, smallBendAmount, 270, 90 );
											connectionLine.AddArc( x2 - smallBendAmount / 2, y2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
										}
										else if (y1 > y2)
										{
											connectionLine.AddArc( x1 - smallBendAmount / 2, y1 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
											connectionLine.AddArc( x2 - smallBendAmount / 2, y2, smallBendAmount, smallBendAmount, 180, 90 );
										}
									}
									else if (y1 < y2)
									{
										connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
										connectionLine.AddArc( x6 - bendAmount, y1, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( x6, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddLine( x6 + bendAmount / 2, y6, x2, y2 );
									}
									else if (y1 > y2)
									{
										connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
										connectionLine.AddArc( x5 - bendAmount, y1 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x5, y6, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddLine( x6 + bendAmount / 2, y6, x2, y2 );
									}
								}
								else if (fromTop > toBottom && x1 > x2) {
									connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
									if (fromTopLane == toBottomLane && iSrcCellsHigh == 1) {
										connectionLine.AddArc( x5 - smallBendAmount, y5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( x5 - smallBendAmount, fromTopLane, smallBendAmount, smallBendAmount, 0, -90 );
									}
									else {
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x5 - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									}
									int x32 = toLeft - 42;
									if (fromTopLane == toBottomLane && iDestCellsHigh == 1) {
										connectionLine.AddArc( x32, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
										connectionLine.AddArc( x6, y6, smallBendAmount, smallBendAmount, 180, 90 );
									}
									else {
										connectionLine.AddArc( x32, fromTopLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddLine( x6 + bendAmount / 2, y6, x2, y2 );
								}
								else if (x1 > x2 && fromTop < toBottom && fromBottom > toTop) {
									int x33 = toRight + 42;
									int y33 = fromTop - 27;
									if (toTop - 27 < y33)
									{
										y33 = toTop - 27;
									}
									if (x33 > x5)
									{
										connectionLine.AddLine( x1, y1, x33 - bendAmount / 2, y5 );
										connectionLine.AddArc( x33 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x33 - bendAmount, y33, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y33, bendAmount, bendAmount, 270, -90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x5 - bendAmount, y33, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddArc( x6, y33, bendAmount, bendAmount, 270, -90 );
									}
									connectionLine.AddArc( x6, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( x6 + bendAmount / 2, y6, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x5 - bendAmount / 2, y5 );
									if (fromBottom > toTopLane && iSrcCellsHigh == 1) {
										connectionLine.AddArc( x5 - smallBendAmount, y5, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( x5 - smallBendAmount, fromBottomLane - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else {
										connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( x5 - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									if (fromBottom > toTopLane && iDestCellsHigh == 1) {
										connectionLine.AddArc( x6, fromBottomLane, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( x6, y6 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else {
										connectionLine.AddArc( x6, fromBottomLane, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( x6, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddLine( x6 + bendAmount / 2, y6, x2, y2 );

								}
								break;
							// Enter from the target's right side; x6 is x2 + 42. These routes
							// begin and end with zero-length lines: one anchors the figure at (x1,
							// y1), the other makes the last join reach (x2, y2).
							case cell.direction.right:
								// Target lower and not to the left: right to x6, down to the
								// target's height, back left into it.
								if (y1 < y2 && x1 <= x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x6 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x6 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (fromBottom < y2 && x1 > x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x5 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (fromTop < y2 && x1 > x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( x5 - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									if (fromLeftLane < x6) {
										connectionLine.AddArc( x2 + smallBendAmount / 2, fromTopLane, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( x2 - smallBendAmount + smallBendAmount / 2, y6 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else {
										connectionLine.AddArc( fromLeftLane, fromTopLane, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( fromLeftLane - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (y1 == y2 && x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									if (x5 > toLeftLane)
									{
										connectionLine.AddArc( x1 - smallBendAmount + smallBendAmount / 2, y5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( x1 + smallBendAmount / 2, toTopLane, smallBendAmount, smallBendAmount, 180, 90 );
									}
									else {
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x5, toTopLane, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddArc( x6 - bendAmount, toTopLane, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x6 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (x1 > x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( x5 - bendAmount, y2, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x6 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( x6 - bendAmount, y2, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}

								break;
							// Enter from the target's bottom; y6 is y2 + 27.
							case cell.direction.down:
								// Target to the left with its entry at or below the source's
								// bottom: right, down to y6, left to x2, and up.
								if (x1 >= x2 && fromBottom <= y2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5 - bendAmount, y1, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x5 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x2, y6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (x1 >= x2 && fromTopLane < y2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5 - bendAmount, y1, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x5 - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x2, fromBottomLane - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (x1 >= x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( x5 - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									if (fromTopLane < y6)
									{
										connectionLine.AddArc( x2, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddArc( x2, fromTopLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
								}
								else if (y1 > y2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x6 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else {
									if (x5 > toLeftLane)
									{
										connectionLine.AddArc( x1 - smallBendAmount / 2, y1, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( x1 + smallBendAmount / 2, y6 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x1, y1 );
										connectionLine.AddArc( x5 - bendAmount, y1, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( x5, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddArc( x6 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}

								break;
							case cell.direction.none:
								connectionLine.AddLine( x1, y1, x2, y2 );
								break;
							default:
								break;
						}

						break;
					// Exit down; from here y5 is y1 + 27.
					case cell.direction.down:
						switch (directionTo)
						{
							// Enter from the target's top.
							case cell.direction.up:
								// Target wholly below the source: a straight line when aligned.
								// When the vertical gap is under one cell height, a tight S-bend
								// with 9 px corners nudged 2 px; otherwise the crossing runs at
								// y5.
								if (fromBottom < toTop)
								{
									if (x1 == x2)
									{
										connectionLine.AddLine( x1, y1, x2, y2 );
									}
									else if (x1 < x2)
									{
										if (y2 - y1 < getCellHeight( Form2.ProjectType.FlowChart ))
										{
											connectionLine.AddArc( x1, y1 - smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 180, -90 );
											connectionLine.AddArc( x2 - smallBendAmount, y2 - smallBendAmount / 2 + 2, smallBendAmount, smallBendAmount, 270, 90 );
										}
										else {
											connectionLine.AddLine( x1, y1, x5, y5 - bendAmount / 2 );
											connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
											connectionLine.AddArc( x2 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
											connectionLine.AddLine( x6, y5 + bendAmount / 2, x2, y2 );
										}
									}
									else if (y2 - y1 < getCellHeight( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( x1 - smallBendAmount, y1 - smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 0, 90 );
										connectionLine.AddArc( x2, y2 - smallBendAmount / 2 + 2, smallBendAmount, smallBendAmount, 270, -90 );
									}
									else {
										connectionLine.AddLine( x1, y1, x5, y5 - bendAmount / 2 );
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddArc( x2, y5, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddLine( x6, y5 + bendAmount / 2, x2, y2 );
									}
								}
								else if (fromRight < toLeft) {
									connectionLine.AddLine( x1, y1, x5, y5 - bendAmount / 2 );
									connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( fromRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( fromRightLane, y6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( x6, y6 + bendAmount / 2, x2, y2 );
								}
								else if (cellFrom.iColumn + cell.getCellsWide( myType, cellFrom ) - 1 >= cellTo.iColumn && cellTo.iColumn + cell.getCellsWide( myType, cellTo ) - 1 >= cellFrom.iColumn) {
									connectionLine.AddLine( x1, y1, x5, y5 - bendAmount / 2 );
									if (cell.getCellsWide( myType, cellFrom ) > cell.getCellsWide( myType, cellTo ))
									{
										if (toTopX <= fromTopX)
										{
											connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
											if (fromLeft < toLeft)
											{
												connectionLine.AddArc( fromLeft - 42, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
												connectionLine.AddArc( fromLeft - 42, y6, bendAmount, bendAmount, 180, 90 );
											}
											else
											{
												connectionLine.AddArc( toLeft - 42, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
												connectionLine.AddArc( toLeft - 42, y6, bendAmount, bendAmount, 180, 90 );
											}
											connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
										}
										else
										{
											connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
											if (fromRightLane > toRightLane)
											{
												connectionLine.AddArc( fromRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
												connectionLine.AddArc( fromRightLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
											}
											else
											{
												connectionLine.AddArc( toRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
												connectionLine.AddArc( toRightLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
											}
											connectionLine.AddArc( x2, y6, smallBendAmount, smallBendAmount, 270, -90 );
										}
									}
									else if (fromTopX <= toTopX)
									{
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
										if (fromLeft < toLeft)
										{
											connectionLine.AddArc( fromLeft - 42, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( fromLeft - 42, y6, bendAmount, bendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( toLeft - 42, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( toLeft - 42, y6, bendAmount, bendAmount, 180, 90 );
										}
										connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
									}
									else
									{
										connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										if (fromRightLane > toRightLane)
										{
											connectionLine.AddArc( fromRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
											connectionLine.AddArc( fromRightLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
										}
										else
										{
											connectionLine.AddArc( toRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
											connectionLine.AddArc( toRightLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
										}
										connectionLine.AddArc( x2, y6, smallBendAmount, smallBendAmount, 270, -90 );
									}
									connectionLine.AddLine( x6, y6 + bendAmount / 2, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x5, y5 - bendAmount / 2 );
									connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( fromLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( fromLeftLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( x2, y6, smallBendAmount, smallBendAmount, 270, -90 );
									connectionLine.AddLine( x6, y6 + bendAmount / 2, x2, y2 );
								}

								break;
							// Enter from the target's left side.
							case cell.direction.left:
								// Target to the right and lower: a single corner, straight down
								// and then right.
								if (x1 < x2 && y1 < y2) {
									connectionLine.AddLine( x1, y1, x1, y2 - bendAmount / 2 );
									connectionLine.AddArc( x1, y2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( x1 + bendAmount / 2, y2, x2, y2 );
								}
								else if (fromRight < toLeft && y1 > y2) {
									if (toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
										connectionLine.AddArc( x1, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( fromRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( fromRightLane, y6, smallBendAmount, smallBendAmount, 180, 90 );
									}
									else {
										connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
										connectionLine.AddArc( x1, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( fromRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( fromRightLane, y6, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddLine( fromRightLane + bendAmount / 2, y2, x2, y2 );
									}
								}
								else if (y1 > y2 && fromRight > toLeft && fromRight < toRight) {
									connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
									connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									if (fromLeftLane < toLeftLane)
									{
										connectionLine.AddArc( fromLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( fromLeftLane, y6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddArc( toLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( toLeftLane, y6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
								}
								else if (fromBottom > toTop) {
									if (y1 > toBottom)
									{
										connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
										connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
										if (toLeftLane < fromLeftLane)
										{
											connectionLine.AddArc( toLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( toLeftLane, y6, bendAmount, bendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( fromLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( fromLeftLane, y6, bendAmount, bendAmount, 180, 90 );
										}
										connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
										connectionLine.AddArc( x5 - bendAmount, toBottomLane - bendAmount, bendAmount, bendAmount, 0, 90 );
										connectionLine.AddArc( x6, toBottomLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
									}
								}
								else if (toTop - fromBottom < getCellHeight( Form2.ProjectType.FlowChart )) {
									connectionLine.AddArc( x1 - smallBendAmount, y1 - smallBendAmount / 2, smallBendAmount, smallBendAmount, 0, 90 );
									if (fromBottomLane > toTopLane && iDestCellsHigh == 1)
									{
										connectionLine.AddArc( x6, fromBottomLane, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( x6, y2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddArc( x6, fromBottomLane, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( x6, y2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
									connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x6, y5, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( x6, y2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
								}

								break;
							// Enter from the target's right side.
							case cell.direction.right:
								// Target to the left and lower: a single corner, down and then
								// left.
								if (x1 > x2 && y1 < y2) {
									connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
									connectionLine.AddArc( x5 - bendAmount, y2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (fromLeft > x2) {
									connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
									connectionLine.AddArc( x5 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( fromLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									if (fromLeftLane < x6)
									{
										connectionLine.AddArc( x2 - smallBendAmount / 2, y6, smallBendAmount, smallBendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddArc( fromLeftLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
								}
								else if (y5 >= toBottomLane) {
									connectionLine.AddLine( x1, y1, x1, y5 - bendAmount / 2 );
									connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									if (fromRightLane <= x6)
									{
										connectionLine.AddArc( x6 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x6 - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( fromRightLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
									}
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (fromBottomLane >= toTopLane) {
									connectionLine.AddArc( x1, y1 - smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 180, -90 );
									connectionLine.AddArc( x6 - smallBendAmount, y1 + smallBendAmount / 2 - 2, smallBendAmount, smallBendAmount, 270, 90 );
									connectionLine.AddArc( x6 - smallBendAmount, y2 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( x6 - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x6 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}

								break;
							// Enter from the target's bottom.
							case cell.direction.down:
								// Exit right of the target and not lower than the entry: down to
								// y6, left to x2, and up.
								if (x1 > toRight && y1 <= y2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x1 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x2, y6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (fromLeft > toRight) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x1 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x2, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (y1 > y2 && fromRight > x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x1, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( fromRightLane - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddArc( fromRightLane - bendAmount, fromTopLane, bendAmount, bendAmount, 0, -90 );
									if (fromTopLane < y6)
									{
										connectionLine.AddArc( x2, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddArc( x2, fromTopLane - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
								}
								else if (y1 >= y2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x1, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( x2 - bendAmount, y5 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x1, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddArc( x2 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 90, -90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else {
									if (x5 == toTopX)
									{
										connectionLine.AddArc( x1, y1 - 11, smallBendAmount, smallBendAmount, 180, -90 );
										connectionLine.AddArc( toRightLane - bendAmount, y1 + 6, bendAmount, bendAmount, 270, 90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x1, y1 );
										connectionLine.AddArc( x1, y5 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( toRightLane - bendAmount, y5, bendAmount, bendAmount, 270, 90 );
									}
									connectionLine.AddArc( toRightLane - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddArc( x2, y6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}

								break;
							case cell.direction.none:
								connectionLine.AddLine( x1, y1, x2, y2 );
								break;
							default:
								break;
						}

						break;
					// Exit left; from here x5 is x1 − 42 and x3 is x1 − 9.
					case cell.direction.left:
						switch (directionTo)
						{
							// Enter from the target's top.
							case cell.direction.up:
								// Target below and to the right: left, down to fromBottomLane,
								// right to x2, down. Corners shrink when the lanes overlap and the
								// source is one cell high, or when the vertical gap is under one
								// cell height.
								if (fromBottom < toTop && x1 < x2) {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									if (fromBottomLane > toTopLane && iSrcCellsHigh == 1) {
										connectionLine.AddArc( x5, y1, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( x5, fromBottomLane - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else {
										connectionLine.AddArc( x5, y1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( x5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									if (toTop - fromBottom < getCellHeight( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( x2 - smallBendAmount, fromBottomLane, smallBendAmount, smallBendAmount, 270, 90 );
									}
									else
									{
										connectionLine.AddArc( x2 - bendAmount, fromBottomLane, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddLine( x2, y6 + bendAmount / 2, x2, y2 );
									}
								}
								else if (fromTopX <= toTopX) {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									if (fromLeftLane < toLeftLane)
									{
										connectionLine.AddArc( fromLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddArc( toLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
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
										connectionLine.AddArc( x2 - bendAmount, fromTopLane, bendAmount, bendAmount, 270, 90 );
									}
									else
									{
										if (fromLeftLane < toLeftLane)
										{
											connectionLine.AddArc( fromLeftLane, y6, bendAmount, bendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( toLeftLane, y6, bendAmount, bendAmount, 180, 90 );
										}
										connectionLine.AddArc( x2 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
									}
									connectionLine.AddLine( x2, y6 + bendAmount / 2, x2, y2 );
								}
								else if (fromTop > toBottom && x1 < toRight) {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									if (toLeftLane < fromLeftLane)
									{
										connectionLine.AddArc( toLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( toLeftLane, y6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddArc( fromLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( fromLeftLane, y6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddArc( x2 - bendAmount, y6, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddLine( x2, y6 + bendAmount / 2, x2, y2 );
								}
								else if (y1 > y2) {
									if (fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( fromLeftLane, y5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
										connectionLine.AddArc( fromLeftLane, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									}
									connectionLine.AddArc( fromLeftLane - bendAmount, y6, bendAmount, bendAmount, 0, -90 );
									connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( x2, y6 + bendAmount / 2, x2, y2 );
								}
								else {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									connectionLine.AddArc( x2, y1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddLine( x2, y6 + bendAmount / 2, x2, y2 );
								}

								break;
							// Enter from the target's left side.
							case cell.direction.left:
								// Entry below the source's bottom: go left to the further-left of
								// x5 and x6, down, and right into the target.
								if (fromBottom < y2 && y5 < toTop) {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									if (fromLeft < toLeft)
									{
										connectionLine.AddArc( x5, y1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( x5, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddArc( x6, y1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( x6, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
									}
									connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
								}
								else if (x1 < x2 && y1 <= y2) {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									connectionLine.AddArc( x5, y1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( x5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
									if (fromBottomLane == y6)
									{
										connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane - bendAmount, fromBottomLane - bendAmount, bendAmount, bendAmount, 90, -90 );
										if (toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
										{
											connectionLine.AddArc( fromRightLane, y6, smallBendAmount, smallBendAmount, 180, 90 );
										}
										else
										{
											connectionLine.AddArc( fromRightLane, y6, bendAmount, bendAmount, 180, 90 );
											connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
										}
									}
								}
								else if (x1 < x2 && fromTop < y2) {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( x5, fromTopLane, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( fromRightLane - bendAmount, fromTopLane, bendAmount, bendAmount, 270, 90 );
									if (toLeft - fromRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( x2 - smallBendAmount / 2, y2 - smallBendAmount, smallBendAmount, smallBendAmount, 180, -90 );
									}
									else
									{
										connectionLine.AddArc( fromRightLane, y2 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
									}
								}
								else if (y1 > y2 && (x1 < x2 || toBottom < y5)) {
									connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
									if (x1 < x2)
									{
										connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( x5, y6, bendAmount, bendAmount, 180, 90 );
									}
									else
									{
										connectionLine.AddArc( x6, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 180, 90 );
									}
									connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
								}
								else if (y1 >= y2) {
									if (fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ))
									{
										connectionLine.AddArc( fromLeft - smallBendAmount / 2, y1, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( x5 + 2, toBottom - 3, bendAmount, bendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
										connectionLine.AddArc( fromLeftLane, y1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( fromLeftLane - bendAmount, toBottom - 3, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddArc( x6, toBottom - 3, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( x6, y6, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
								}
								else {
									if (fromLeft - toRight < getCellWidth( Form2.ProjectType.FlowChart ) && y5 != toTopLane)
									{
										connectionLine.AddArc( fromLeftLane, y5 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
										connectionLine.AddArc( fromLeftLane - bendAmount, toTopLane, bendAmount, bendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x5 + bendAmount / 2, y1 );
										if (y5 != toTopLane)
										{
											connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
											connectionLine.AddArc( x5 - bendAmount, toTopLane, bendAmount, bendAmount, 0, -90 );
										}
									}
									connectionLine.AddArc( x6, toTopLane, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( x6, y2 - bendAmount, bendAmount, bendAmount, 180, -90 );
									connectionLine.AddLine( x6 + bendAmount / 2, y2, x2, y2 );
								}

								break;
							// Enter from the target's right side.
							case cell.direction.right:
								// Level with the target to the left: a straight segment.
								if (x1 > x2 && y1 == y2) {
									connectionLine.AddLine( x1, y1, x2, y2 );
								}
								else if (x1 > x2 && y1 > y2) {
									if (x5 < x6)
									{
										connectionLine.AddArc( x1 - 7, y1 - smallBendAmount, smallBendAmount, smallBendAmount, 90, 90 );
										connectionLine.AddArc( x1 - smallBendAmount - 7, y2, smallBendAmount, smallBendAmount, 0, -90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x1, y1 );
										connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( x5 - bendAmount, y2, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
								}
								else if (fromTopLane > y2) {
									if (fromTopLane == toBottomLane)
									{
										connectionLine.AddLine( x1, y1, x1, y1 );
										connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( x5, fromTopLane, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( x6 - smallBendAmount, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
										connectionLine.AddArc( x6 - smallBendAmount, y2, smallBendAmount, smallBendAmount, 0, -90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x1, y1 );
										connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
										connectionLine.AddArc( x5, fromTopLane, bendAmount, bendAmount, 180, 90 );
										connectionLine.AddArc( x6 - bendAmount, fromTopLane - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddArc( x6 - bendAmount, y2, bendAmount, bendAmount, 0, -90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
								}
								else if (fromBottom >= y2 && x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( x5, fromTopLane, bendAmount, bendAmount, 180, 90 );
									connectionLine.AddArc( x6 - bendAmount, fromTopLane, bendAmount, bendAmount, 270, 90 );
									connectionLine.AddArc( x6 - bendAmount, y2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5, y1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( x5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
									if (fromBottomLane > toTopLane)
									{
										connectionLine.AddArc( x6 - smallBendAmount, fromBottomLane, smallBendAmount, smallBendAmount, 270, 90 );
										connectionLine.AddArc( x6 - smallBendAmount, y2 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddArc( x6 - bendAmount, fromBottomLane, bendAmount, bendAmount, 270, 90 );
										connectionLine.AddArc( x6 - bendAmount, y2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (x5 < x6) {
									connectionLine.AddArc( x1 - 9, y1, smallBendAmount, smallBendAmount, 270, -90 );
									connectionLine.AddArc( x1 - smallBendAmount - 9, y2 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
								}
								else {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5, y1, bendAmount, bendAmount, 270, -90 );
									connectionLine.AddArc( x5 - bendAmount, y2 - bendAmount, bendAmount, bendAmount, 0, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}

								break;
							// Enter from the target's bottom.
							case cell.direction.down:
								// Target higher and to the left: a single corner up into it.
								if (y1 > y2 && x1 > x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x2, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else if (fromTop > y2 && x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5, y5 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddArc( x5, fromTopLane, bendAmount, bendAmount, 180, 90 );
									if (fromTop < y6)
									{
										connectionLine.AddArc( x6 - smallBendAmount, fromTopLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									else
									{
										connectionLine.AddArc( x6 - bendAmount, fromTopLane - bendAmount, bendAmount, bendAmount, 90, -90 );
										connectionLine.AddLine( x2, y2, x2, y2 );
									}
								}
								else if (x1 < x2) {
									connectionLine.AddLine( x1, y1, x1, y1 );
									connectionLine.AddArc( x5, y1, bendAmount, bendAmount, 270, -90 );
									if (y2 > fromBottomLane)
									{
										connectionLine.AddArc( x5, y6 - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( x6 - smallBendAmount, y6 - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									else
									{
										connectionLine.AddArc( x5, fromBottomLane - bendAmount, bendAmount, bendAmount, 180, -90 );
										connectionLine.AddArc( x6 - smallBendAmount, fromBottomLane - smallBendAmount, smallBendAmount, smallBendAmount, 90, -90 );
									}
									connectionLine.AddLine( x2, y2, x2, y2 );
								}
								else {
									if (fromLeftLane < toRightLane)
									{
										connectionLine.AddArc( x1 - 9, y1, smallBendAmount, smallBendAmount, 270, -90 );
										connectionLine.AddArc( x1 - smallBendAmount - 9, y6 - smallBendAmount, smallBendAmount, smallBendAmount, 0, 90 );
									}
									else
									{
										connectionLine.AddLine( x1, y1, x1, y1 );
										connectionLine.AddArc( x5, y1, bendAmount, bendAmount, 270, -90 );
										connectionLine.AddArc( x5 - bendAmount, y6 - bendAmount, bendAmount, bendAmount, 0, 90 );
									}
									connectionLine.AddArc( x2, y6 - bendAmount, bendAmount, bendAmount, 90, 90 );
									connectionLine.AddLine( x2, y2, x2, y2 );
								}

								break;
							case cell.direction.none:
								connectionLine.AddLine( x1, y1, x2, y2 );
								break;
							default:
								break;
						}

						break;
					default:
						break;
				}

				// An empty path means no route case matched. The else branch below then releases
				// the pens and the path without drawing.
				if (connectionLine.PointCount != 0)
				{

					// Draw The Line
					myDrawingPage.myGraphics.DrawPath( myPenBack, connectionLine );

					//
					// Calculate Arrow on Purpose
					//
					PointF[] ptfArray = connectionLine.PathPoints;
					// The arrow is placed by turning the path's stored points into integer pixels.
					// Each pair of consecutive points is treated as a straight segment and walked
					// one step at a time.
					float x26;
					float y26;
					float x27;
					float y27;
					float width;
					float height;

					// Holds the stepped pixels of all segments in path order. Its size is roughly
					// the path's length in pixels along each segment's main axis.
					ArrayList myPointList = new ArrayList();

					// Starts at index 1 so that every step pairs a point with the one before it.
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
						// Stepping with a fixed step: the axis with the larger extent moves by
						// exactly ±1 and the other moves by the slope. Example: width 40 and
						// height −10 give dx = 1 and dy = −0.25, so about 40 points.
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
							// The vertical-major case, which also covers purely vertical segments,
							// where dx comes out as zero.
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
							// The step comes before the end test, so a segment's start point is
							// not added again. It was the previous segment's end, and an end point
							// is only added when reached exactly.
							x26 += dx;
							y26 += dy;

							// Check For Termination
							if (width > 0)
							{
								// Stops once x passes x27 in the direction of travel. The y test
								// below does the same, so whichever axis passes first ends the
								// segment.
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

							// Rounds to the nearest pixel by truncating and then adding one when
							// the fraction is above .5; for example, 12.7 becomes 13 and 12.5
							// stays 12.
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

					// The arrow tip sits 4 points past the middle of the list, so the head appears
					// just ahead of the midpoint. For short lists where that index would be out of
					// range it falls back to the middle. Example: 100 points give index 54; with 6
					// points, 7 is too large, so index 3.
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
					// The direction comes from the two pixels at the centre of the list, so the
					// arrow follows the route's local heading there, not the overall direction
					// from start to end.
					Point after = (Point)myPointList[myPointList.Count / 2 + 1];

					double myAngle = getAngle( middlePoint.X, middlePoint.Y, after.X, after.Y );

					// Wing points start at offsets (−10, ±8) from the tip and are rotated about it
					// by myAngle. d3/d4 use (−9, ±7), a slightly smaller copy for the front pen,
					// so the wide back stroke shows as an outline around it.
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


					// Layering order: back line, back arrow, front arrow, then the front line on
					// top, so the thin bright strokes cover the wide translucent ones.
					myDrawingPage.myGraphics.DrawPath( myPenFront, gp2 );

					//
					// Redraw The Line On Top Of It All
					//
					myDrawingPage.myGraphics.DrawPath( myPenFront, connectionLine );

					//
					//
					//
					myPenFront.Dispose();
					// Pens and paths are released before the label is drawn; the label uses only
					// myPenFont and a stock brush.
					myPenBack.Dispose();
					gp1.Dispose();
					gp2.Dispose();
					connectionLine.Dispose();

					//
					// Validate Return Connection
					//
					if (cell.typeCheck( cellFrom.CellType, cell.typesDrawing.contact ) || cell.typeCheck( cellFrom.CellType, cell.typesDrawing.compare ))
					{
						// A label is drawn only for contact and compare source cells, and only for
						// right, down or left exits; an upward exit gets none. The text goes about
						// 22 px above the exit for sideways exits and 22 px to its right for a
						// downward exit.
						switch (directionFrom)
						{
							case cell.direction.right:
								myDrawingPage.myGraphics.DrawString( sConnText, myPenFont, Brushes.Black, x1 - 4, y1 - 22 );
								break;
							case cell.direction.down:
								myDrawingPage.myGraphics.DrawString( sConnText, myPenFont, Brushes.Black, x1 + 22, y1 - 4 );
								break;
							case cell.direction.left:
								myDrawingPage.myGraphics.DrawString( sConnText, myPenFont, Brushes.Black, x1 - 5, y1 - 22 );
								break;
							default:
								break;
						}
					}
				}
				else
				{
					// Nothing was added to the path, so the objects are released and the method
					// returns without drawing.
					myPenFront.Dispose();
					myPenBack.Dispose();
					connectionLine.Dispose();
					return;
				}
			}
		}
	}
}

/*
 * Makes a new editable copy of a drawing item on the screen-design panel and returns the new
 * shape. The method picks a branch by the item's exact runtime type and builds a data object from
 * the item's DrawData through CopyHwCommStruct. It stamps that data object with the caller's
 * object key and group id, may move its points, and wraps it in a fresh Ex shape that is loaded
 * against the panel's project. The data object is added to screen.AllObjects unless isNotAdd is
 * set, and the new shape is inserted into the panel through InsertItemAdd only when isAdd is set.
 * With isAdd, MouseEqqual shifts the points by the panel's CurrentOption, OldMouseEqqual keeps
 * them and PointChange takes them from pts; without isAdd only PointChange moves anything. For
 * many control types a PointChange copy also takes binding fields from the source's "object" tag
 * instead of from DrawData.
 */
using DevExpress.Xpf.Grid;
using LibrarySolution;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;

namespace ClientSolution
{
	public partial class MainWindow
	{
		/// <summary>
		/// Returns the new wrapper shape, or null when AddItem's type matches no branch. DrawKey
		/// becomes the copy's ObjectKey and Groupid its GroupID. isAdd both allows the MouseEqqual
		/// offset and triggers InsertItemAdd at the end. isNotAdd only stops the data object from
		/// reaching screen.AllObjects, and it is read on its own, separately from isAdd. pts is
		/// only read for PointChange, and isDescriptionCopy is only read in the bit-lamp branch.
		/// AddItem itself is only read: each branch builds a separate wrapper instead of editing
		/// it.
		/// </summary>
		public GraphicDrawingPannelLibrary.ShapeEx DrawItemCopy(GraphicDrawingPannelLibrary.MainDraw DrawPannel, LibrarySolution.ScreenData screen, GraphicDrawingPannelLibrary.ShapeEx AddItem, int DrawKey, bool isAdd = true, int Groupid = 0, bool isNotAdd = false, LibrarySolution.CopyPointType PointChangeType = CopyPointType.MouseEqqual, sydetro.Type.HwCommList<System.Windows.Point> pts = null, bool isDescriptionCopy = true)
		{


			// Stays null when no branch below matches, and that null is what the method returns.
			// InsertItemAdd at the end still runs when isAdd is set.
			GraphicDrawingPannelLibrary.ShapeEx DrawItem = null;
			// Read once and handed to every Load call and to CheckDataState. The "as" cast gives
			// null when the panel has no "project" tag or the tag holds another type, and that
			// null is passed on unchanged.
			ProjectData iproject = DrawPannel.GetTag("project") as ProjectData;
			// The branches compare the exact runtime type with ==, so an instance of a class
			// derived from one of these types matches none of them and gets no copy. A new shape
			// type needs its own branch in this chain.
			if (AddItem.GetType() == typeof(DrawLineEx))
			{
				// This cast cannot fail because the exact type was checked just above. For now the
				// local refers to the source shape and is used only to read DrawData. It is reused
				// further down for the new wrapper.
				DrawLineEx copy = (DrawLineEx)AddItem;
				DrawLine line = new DrawLine();

				// The line object built just above is replaced right away. The copy's data is
				// whatever CopyHwCommStruct returns for the source's DrawData, and every later
				// assignment in this branch goes to that returned object, not to the source
				// shape's own fields.
				line = sydetro.iasm.Convert.CopyHwCommStruct<DrawLine>(copy.DrawData);
				// Every branch replaces the key taken from the source with the caller's DrawKey. A
				// copy of an item keyed 12 made with DrawKey 40 therefore carries 40, so the
				// caller decides whether keys collide.
				line.GraphicLayer.ObjectKey = DrawKey;
				// Placement depends on isAdd and PointChangeType together. When isAdd is true all
				// three named modes are honoured. The else branch lets only an explicit
				// PointChange move the copy.
				if (isAdd)
				{
					// For example, with isAdd true, MouseEqqual offsets the stored points,
					// OldMouseEqqual keeps them exactly and PointChange swaps them for pts. Any
					// other enum value falls to default and also keeps them.
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								// The stored points are converted by PointTrans, handed to
								// CopyObjectPointPlus together with the panel's CurrentOption, and
								// the result replaces the layer's points. The size of the shift is
								// decided inside CopyObjectPointPlus from that option, not here.
								line.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(line.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						// The copy keeps the points it got from DrawData, so it sits exactly on
						// top of the source.
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								// With a null pts the copy keeps the source's points, so
								// PointChange without a list behaves like OldMouseEqqual.
								// PointTrans turns the caller's list of WPF points into the
								// layer's own point type.
								if (pts != null)
									line.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{




					// Without isAdd, MouseEqqual gives no offset. A call with isAdd false and
					// MouseEqqual leaves the copy at the source's position, while PointChange with
					// a non-null pts still moves it.
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							line.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				// Any group the source belonged to is overwritten. A source in group 7 copied with
				// the default Groupid of 0 comes out in group 0, so callers copying a group must
				// pass the target group id.
				line.GraphicLayer.GroupID = Groupid;
				// From here on the local holds the new wrapper, so later lines configure the copy
				// and never touch the source.
				copy = new DrawLineEx();
				// The basic drawing shapes in this chain, line through half-ellipse ruler, get
				// InsertLargeTypes.Point, while the Graphic control branches further down get
				// InsertLargeTypes.One.
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Line;
				// The points are converted back by PointTrans after the switch, so InitPointItem
				// sees the final position. Any change to the layer's points must happen above this
				// call or it will not reach the item. GroupTypes.NonSelect is passed in every
				// branch.
				copy.InitPointItem(PointFunc.PointTrans(line.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				// The new wrapper is tied to the same panel as the source before Load gets the
				// data and the project. All branches keep this order.
				copy.Frmmain = DrawPannel;
				copy.Load(line, iproject);


				// isNotAdd works apart from isAdd. For example, isAdd true with isNotAdd true puts
				// the shape on the panel but leaves screen.AllObjects unchanged, while isAdd false
				// with isNotAdd false records the data on the screen without inserting the shape.
				if (!isNotAdd)
					screen.AllObjects.Add(line);
				// Only the new wrapper is returned. The data object it was loaded with stays
				// reachable through screen.AllObjects when it was added there.
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawRectangleEx))
			{
				// Rectangles follow the same steps as lines: copy DrawData, stamp key, place, set
				// group, build a new wrapper with InsertTypes.Rectangle, then record the data on
				// the screen.
				DrawRectangleEx copy = (DrawRectangleEx)AddItem;
				DrawRectangle rectangle = new DrawRectangle();

				// The rectangle built on the line above is discarded in favour of the object
				// returned from the source's DrawData, and every later edit in this branch lands
				// on that object.
				rectangle = sydetro.iasm.Convert.CopyHwCommStruct<DrawRectangle>(copy.DrawData);
				rectangle.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								// Same MouseEqqual rule as for lines: the points pass through
								// PointTrans and CopyObjectPointPlus with CurrentOption, so the
								// offset is the one the panel option decides.
								rectangle.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(rectangle.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									rectangle.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{

					// Here too a non-isAdd call repositions only for PointChange with a non-null
					// pts.
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							rectangle.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				rectangle.GraphicLayer.GroupID = Groupid;
				copy = new DrawRectangleEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Rectangle;
				copy.InitPointItem(PointFunc.PointTrans(rectangle.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(rectangle, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(rectangle);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawCircleEx))
			{
				// Circles repeat the common sequence with InsertTypes.Circle. No field beyond key,
				// group and points is changed, so the rest of the circle's data comes from
				// DrawData.
				DrawCircleEx copy = (DrawCircleEx)AddItem;
				DrawCircle circle = new DrawCircle();

				circle = sydetro.iasm.Convert.CopyHwCommStruct<DrawCircle>(copy.DrawData);
				circle.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								circle.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(circle.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									circle.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					// MouseEqqual and OldMouseEqqual both keep the circle on the source's points
					// when isAdd is false.
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							circle.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				circle.GraphicLayer.GroupID = Groupid;
				copy = new DrawCircleEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Circle;
				copy.InitPointItem(PointFunc.PointTrans(circle.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(circle, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(circle);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawTextEx))
			{
				// Text items copy like the other basic shapes. Nothing text-specific is edited, so
				// the copied text and styling are whatever CopyHwCommStruct returned.
				DrawTextEx copy = (DrawTextEx)AddItem;
				DrawText text = new DrawText();

				text = sydetro.iasm.Convert.CopyHwCommStruct<DrawText>(copy.DrawData);
				text.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								text.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(text.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									text.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							text.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				text.GraphicLayer.GroupID = Groupid;
				copy = new DrawTextEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				// The text wrapper is given InsertTypes.Rectangle as its DrawType, with Point as
				// the large type like the other basic shapes.
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Rectangle;
				copy.InitPointItem(PointFunc.PointTrans(text.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(text, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(text);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawImageEx))
			{
				// Images follow the common sequence. Only key, group and points are changed, so
				// every other image setting is taken from DrawData.
				DrawImageEx copy = (DrawImageEx)AddItem;
				DrawImage image = new DrawImage();

				image = sydetro.iasm.Convert.CopyHwCommStruct<DrawImage>(copy.DrawData);
				image.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								image.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(image.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									image.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							image.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				image.GraphicLayer.GroupID = Groupid;
				copy = new DrawImageEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				// As with text, the image wrapper gets InsertTypes.Rectangle as its DrawType.
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Rectangle;
				copy.InitPointItem(PointFunc.PointTrans(image.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(image, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(image);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawPolygonEx))
			{
				// Polygons share the sequence. The whole point list is replaced at once, for
				// example a three-point polygon given a pts list of four points ends up with the
				// four points from pts.
				DrawPolygonEx copy = (DrawPolygonEx)AddItem;
				DrawPolygon polygon = new DrawPolygon();

				polygon = sydetro.iasm.Convert.CopyHwCommStruct<DrawPolygon>(copy.DrawData);
				polygon.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								polygon.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(polygon.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									polygon.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							polygon.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				polygon.GraphicLayer.GroupID = Groupid;
				copy = new DrawPolygonEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				// InsertTypes.Polygon tags the wrapper, and InitPointItem receives every vertex
				// after any move above.
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Polygon;
				copy.InitPointItem(PointFunc.PointTrans(polygon.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(polygon, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(polygon);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawMultiLineEx))
			{
				// Multi-segment lines copy the same way, and PointChange replaces the full vertex
				// list with pts just as for polygons.
				DrawMultiLineEx copy = (DrawMultiLineEx)AddItem;
				DrawMultiLine mline = new DrawMultiLine();

				mline = sydetro.iasm.Convert.CopyHwCommStruct<DrawMultiLine>(copy.DrawData);
				mline.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								mline.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(mline.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									mline.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{

					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							mline.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				mline.GraphicLayer.GroupID = Groupid;
				copy = new DrawMultiLineEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				// The wrapper is marked InsertTypes.MultiLine before InitPointItem receives the
				// final vertices.
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.MultiLine;
				copy.InitPointItem(PointFunc.PointTrans(mline.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(mline, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(mline);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawArcEx))
			{
				// Arcs follow the common sequence. Only the points are moved, so any other arc
				// settings stay as in DrawData.
				DrawArcEx copy = (DrawArcEx)AddItem;
				DrawArc drArc = new DrawArc();

				drArc = sydetro.iasm.Convert.CopyHwCommStruct<DrawArc>(copy.DrawData);
				drArc.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								drArc.GraphicLayer.Point =ObjectFunc.CopyObjectPointPlus( PointFunc.PointTrans(drArc.GraphicLayer.Point),DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									drArc.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							drArc.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				drArc.GraphicLayer.GroupID = Groupid;
				copy = new DrawArcEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				// InsertTypes.Arc is set before the arc's final points are given to InitPointItem.
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Arc;
				copy.InitPointItem(PointFunc.PointTrans(drArc.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(drArc, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(drArc);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawChordEx))
			{
				// Chords repeat the sequence and are tagged InsertTypes.Chord. Nothing
				// chord-specific is edited.
				DrawChordEx copy = (DrawChordEx)AddItem;
				DrawChord drChord = new DrawChord();

				drChord = sydetro.iasm.Convert.CopyHwCommStruct<DrawChord>(copy.DrawData);
				drChord.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								drChord.GraphicLayer.Point =ObjectFunc.CopyObjectPointPlus( PointFunc.PointTrans(drChord.GraphicLayer.Point),DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									drChord.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							drChord.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				drChord.GraphicLayer.GroupID = Groupid;
				copy = new DrawChordEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Chord;
				copy.InitPointItem(PointFunc.PointTrans(drChord.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(drChord, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(drChord);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(DrawFanEx))
			{
				// Fans repeat the sequence and are tagged InsertTypes.Fan. As with arcs and
				// chords, only the points move.
				DrawFanEx copy = (DrawFanEx)AddItem;
				DrawFan drFan = new DrawFan();

				drFan = sydetro.iasm.Convert.CopyHwCommStruct<DrawFan>(copy.DrawData);
				drFan.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								drFan.GraphicLayer.Point =ObjectFunc.CopyObjectPointPlus( PointFunc.PointTrans(drFan.GraphicLayer.Point),DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									drFan.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							drFan.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				drFan.GraphicLayer.GroupID = Groupid;
				copy = new DrawFanEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.Fan;
				copy.InitPointItem(PointFunc.PointTrans(drFan.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(drFan, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(drFan);
				DrawItem = copy;
			}

			else if(AddItem.GetType() == typeof(DrawRoundRectangleEx))
			{
				// Rounded rectangles follow the common sequence and are tagged
				// InsertTypes.RoundRectangle, so any other rounded-rectangle settings come from
				// DrawData.
				DrawRoundRectangleEx copy = (DrawRoundRectangleEx)AddItem;
				DrawRoundRectangle drRect = new DrawRoundRectangle();

				drRect = sydetro.iasm.Convert.CopyHwCommStruct<DrawRoundRectangle>(copy.DrawData);
				drRect.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								drRect.GraphicLayer.Point =ObjectFunc.CopyObjectPointPlus( PointFunc.PointTrans(drRect.GraphicLayer.Point),DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				drRect.GraphicLayer.GroupID = Groupid;
				copy = new DrawRoundRectangleEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = GraphicDrawingPannelLibrary.InsertTypes.RoundRectangle;
				copy.InitPointItem(PointFunc.PointTrans(drRect.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(drRect, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(drRect);
				DrawItem = copy;
			}
			else if(AddItem.GetType() == typeof(DrawRectRulerEx))
			{
				// Rectangle rulers are still basic shapes (large type Point), but unlike the
				// branches above no specific InsertTypes member is chosen.
				DrawRectRulerEx copy = (DrawRectRulerEx)AddItem;
				DrawRectRuler drRect = new DrawRectRuler();

				drRect = sydetro.iasm.Convert.CopyHwCommStruct<DrawRectRuler>(copy.DrawData);
				drRect.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								drRect.GraphicLayer.Point =ObjectFunc.CopyObjectPointPlus( PointFunc.PointTrans(drRect.GraphicLayer.Point),DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				drRect.GraphicLayer.GroupID = Groupid;
				copy = new DrawRectRulerEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				// default of the enum is its zero-valued member, and that is the DrawType for
				// rulers and for every Graphic control branch below.
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(drRect.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(drRect, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(drRect);
				DrawItem = copy;
			}
			else if(AddItem.GetType() == typeof(DrawEllipseRulerEx))
			{
				// Ellipse rulers copy like rectangle rulers, with large type Point and the default
				// DrawType.
				DrawEllipseRulerEx copy = (DrawEllipseRulerEx)AddItem;
				DrawEllipseRuler drRect = new DrawEllipseRuler();

				drRect = sydetro.iasm.Convert.CopyHwCommStruct<DrawEllipseRuler>(copy.DrawData);
				drRect.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								drRect.GraphicLayer.Point =ObjectFunc.CopyObjectPointPlus( PointFunc.PointTrans(drRect.GraphicLayer.Point),DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				drRect.GraphicLayer.GroupID = Groupid;
				copy = new DrawEllipseRulerEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(drRect.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(drRect, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(drRect);
				DrawItem = copy;
			}

			else if(AddItem.GetType() == typeof(DrawEllipseHalfRulerEx))
			{
				// Half-ellipse rulers are the last basic shape in the chain and also use the
				// default DrawType.
				DrawEllipseHalfRulerEx copy = (DrawEllipseHalfRulerEx)AddItem;
				DrawEllipseHalfRuler drRect = new DrawEllipseHalfRuler();

				drRect = sydetro.iasm.Convert.CopyHwCommStruct<DrawEllipseHalfRuler>(copy.DrawData);
				drRect.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								drRect.GraphicLayer.Point =ObjectFunc.CopyObjectPointPlus( PointFunc.PointTrans(drRect.GraphicLayer.Point),DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							drRect.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				drRect.GraphicLayer.GroupID = Groupid;
				copy = new DrawEllipseHalfRulerEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.Point;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(drRect.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(drRect, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(drRect);
				DrawItem = copy;
			}

			else if (AddItem.GetType() == typeof(GraphicBitLampEx))
			{
				// The first of the control branches. These wrap LibrarySolution Graphic data
				// types, use InsertLargeTypes.One and the default DrawType, and several of them
				// copy binding fields from the tag in PointChange mode.
				GraphicBitLampEx copy = (GraphicBitLampEx)AddItem;
				GraphicBitLamp bl = new GraphicBitLamp();

				bl = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitLamp>(copy.DrawData);
				bl.GraphicLayer.ObjectKey = DrawKey;
				// isDescriptionCopy is read only in this branch, and only before any point
				// handling. A false value clears the bit lamp's description to an empty string,
				// while every other type keeps whatever description DrawData had.
				if (!isDescriptionCopy)
					bl.GraphicLayer.Description = "";
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								bl.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(bl.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								// When the source's "object" tag is a GraphicBitLamp, its Address
								// replaces the one from DrawData. If the tag is missing or of
								// another type, the DrawData address stays.
								if (AddItem.GetTag("object") is GraphicBitLamp tag)
									bl.Address = tag.Address;
								// Unlike most branches, this assignment is not wrapped in a pts
								// null test.
								bl.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					// The tag's address is not consulted on this path, so a non-isAdd PointChange
					// copy keeps the DrawData address and only moves.
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							bl.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				bl.GraphicLayer.GroupID = Groupid;
				copy = new GraphicBitLampEx();
				// InsertLargeTypes.One is used for this and every later control branch, where the
				// basic shapes above used Point.
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(bl.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(bl, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(bl);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicWordLampEx))
			{
				// Word lamps copy like bit lamps, but they take two fields from the tag and
				// re-check the project's device data afterwards.
				GraphicWordLampEx copy = (GraphicWordLampEx)AddItem;
				GraphicWordLamp wl = new GraphicWordLamp();

				wl = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordLamp>(copy.DrawData);
				wl.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wl.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wl.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								// Both the address inside AddressTrans and the Conditions come
								// from the tag when it is a GraphicWordLamp, so the copy follows
								// the tag's bindings rather than the stored DrawData ones.
								// Conditions is assigned as is, with no copying done here.
								if (AddItem.GetTag("object") is GraphicWordLamp tag)
								{
									wl.AddressTrans.Address = tag.AddressTrans.Address;
									wl.Conditions = tag.Conditions;
								}
								// This point assignment has no pts null test either.
								wl.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wl.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wl.GraphicLayer.GroupID = Groupid;
				copy = new GraphicWordLampEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wl.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wl, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wl);
				// Runs whether or not isNotAdd kept the data out of screen.AllObjects. Only four
				// branches call it: word lamp, N-lamp, word message and point-move, each with
				// ObjectList.Dvc.
				CheckDataState(iproject, ObjectList.Dvc);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicNLampEx))
			{
				// N-lamps carry four device fields, which PointChange copies from the tag before
				// handling the points.
				GraphicNLampEx copy = (GraphicNLampEx)AddItem;
				GraphicNLamp nl = new GraphicNLamp();

				nl = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNLamp>(copy.DrawData);
				nl.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								nl.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(nl.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								// All four device fields are taken together from the tag when it
								// is a GraphicNLamp. If the tag is missing or of another type, all
								// four stay as they were in DrawData.
								if (AddItem.GetTag("object") is GraphicNLamp tag)
								{
									nl.Device1 = tag.Device1;
									nl.Device2 = tag.Device2;
									nl.Device3 = tag.Device3;
									nl.Device4 = tag.Device4;
								}

								if (pts != null)
									nl.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							nl.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				nl.GraphicLayer.GroupID = Groupid;
				copy = new GraphicNLampEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(nl.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(nl, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(nl);
				// As with word lamps, the project's device data is checked after an N-lamp copy.
				CheckDataState(iproject, ObjectList.Dvc);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicBitSwitchEx))
			{
				// Bit switches follow the control sequence. In PointChange mode their
				// FunctionSetting comes from the tag.
				GraphicBitSwitchEx copy = (GraphicBitSwitchEx)AddItem;
				GraphicBitSwitch bs = new GraphicBitSwitch();

				bs = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitSwitch>(copy.DrawData);
				bs.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								bs.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(bs.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									bs.GraphicLayer.Point = PointFunc.PointTrans(pts);


								// Here the tag is read after the points are set, the reverse of
								// most branches. The two steps write different fields, so the
								// order does not change the result.
								if (AddItem.GetTag("object") is GraphicBitSwitch tag)
									bs.FunctionSetting = tag.FunctionSetting;
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							bs.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				bs.GraphicLayer.GroupID = Groupid;
				copy = new GraphicBitSwitchEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(bs.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(bs, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(bs);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicWordSwitchEx))
			{
				// Word switches take FunctionSetting from the tag in PointChange mode, like bit
				// switches.
				GraphicWordSwitchEx copy = (GraphicWordSwitchEx)AddItem;
				GraphicWordSwitch ws = new GraphicWordSwitch();

				ws = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordSwitch>(copy.DrawData);
				ws.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								ws.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(ws.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicWordSwitch tag)
									ws.FunctionSetting = tag.FunctionSetting;
								if (pts != null)
									ws.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							ws.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				ws.GraphicLayer.GroupID = Groupid;
				copy = new GraphicWordSwitchEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(ws.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(ws, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(ws);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicSpecialEx))
			{
				// Special graphics copy only key, group and points. This branch does not read the
				// tag, so a PointChange copy keeps DrawData's settings.
				GraphicSpecialEx copy = (GraphicSpecialEx)AddItem;
				GraphicSpecial spc = new GraphicSpecial();

				spc = sydetro.iasm.Convert.CopyHwCommStruct<GraphicSpecial>(copy.DrawData);
				spc.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								spc.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(spc.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									spc.GraphicLayer.Point = PointFunc.PointTrans(pts);

							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							spc.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				spc.GraphicLayer.GroupID = Groupid;
				copy = new GraphicSpecialEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(spc.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(spc, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(spc);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicScreenChangeSwEx))
			{
				// Screen-change switches take their FunctionSetting from the tag in PointChange
				// mode.
				GraphicScreenChangeSwEx copy = (GraphicScreenChangeSwEx)AddItem;
				GraphicScreenChangeSw scs = new GraphicScreenChangeSw();

				scs = sydetro.iasm.Convert.CopyHwCommStruct<GraphicScreenChangeSw>(copy.DrawData);
				scs.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								scs.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(scs.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{

								if (AddItem.GetTag("object") is GraphicScreenChangeSw tag)
									scs.FunctionSetting = tag.FunctionSetting;

								if (pts != null)
									scs.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							scs.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				scs.GraphicLayer.GroupID = Groupid;
				copy = new GraphicScreenChangeSwEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(scs.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(scs, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(scs);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicMultiSwitchEx))
			{
				// Multi-switches do not read the tag. Only position, key and group differ from
				// DrawData.
				GraphicMultiSwitchEx copy = (GraphicMultiSwitchEx)AddItem;
				GraphicMultiSwitch wce = new GraphicMultiSwitch();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultiSwitch>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicMultiSwitchEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicNumberInputEx))
			{
				// Numeric input fields take Address from the tag in PointChange mode. The other
				// copy paths keep DrawData's address.
				GraphicNumberInputEx copy = (GraphicNumberInputEx)AddItem;
				GraphicNumberInput wce = new GraphicNumberInput();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberInput>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicNumberInput tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicNumberInputEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicNumberDisplayEx))
			{
				// Numeric displays mirror numeric inputs: Address comes from the tag only for
				// isAdd with PointChange.
				GraphicNumberDisplayEx copy = (GraphicNumberDisplayEx)AddItem;
				GraphicNumberDisplay wce = new GraphicNumberDisplay();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicNumberDisplay>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicNumberDisplay tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicNumberDisplayEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicASCIIInputEx))
			{
				// Text input fields use the same Address-from-tag rule as the numeric fields.
				GraphicASCIIInputEx copy = (GraphicASCIIInputEx)AddItem;
				GraphicASCIIInput wce = new GraphicASCIIInput();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicASCIIInput>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicASCIIInput tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicASCIIInputEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicASCIIDisplayEx))
			{
				// Text displays follow the same rule, taking Address from a GraphicASCIIDisplay
				// tag in PointChange mode.
				GraphicASCIIDisplayEx copy = (GraphicASCIIDisplayEx)AddItem;
				GraphicASCIIDisplay wce = new GraphicASCIIDisplay();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicASCIIDisplay>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicASCIIDisplay tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicASCIIDisplayEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicBitWindowsEx))
			{
				// Bit windows copy FunctionSetting from the tag, like the switch branches, rather
				// than an Address.
				GraphicBitWindowsEx copy = (GraphicBitWindowsEx)AddItem;
				GraphicBitWindows wce = new GraphicBitWindows();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitWindows>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicBitWindows tag)
									wce.FunctionSetting = tag.FunctionSetting;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicBitWindowsEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicWordWindowsEx))
			{
				// Word windows take FunctionSetting from a matching tag in PointChange mode.
				GraphicWordWindowsEx copy = (GraphicWordWindowsEx)AddItem;
				GraphicWordWindows wce = new GraphicWordWindows();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordWindows>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicWordWindows tag)
									wce.FunctionSetting = tag.FunctionSetting;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicWordWindowsEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicBitMegEx))
			{
				// Bit messages take Address from the tag in PointChange mode and otherwise keep
				// DrawData's address.
				GraphicBitMegEx copy = (GraphicBitMegEx)AddItem;
				GraphicBitMeg wce = new GraphicBitMeg();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicBitMeg>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicBitMeg tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicBitMegEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicWordMegEx))
			{
				// Word messages take Address from the tag and, like word lamps, are followed by a
				// device-data check.
				GraphicWordMegEx copy = (GraphicWordMegEx)AddItem;
				GraphicWordMeg wce = new GraphicWordMeg();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicWordMeg>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicWordMeg tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicWordMegEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				// Called here after the copy is recorded on the screen, with the same
				// ObjectList.Dvc argument as the lamp branches.
				CheckDataState(iproject, ObjectList.Dvc);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicPanelRectEx))
			{
				// Rectangle panels take Address from a GraphicPanelRect tag in PointChange mode.
				GraphicPanelRectEx copy = (GraphicPanelRectEx)AddItem;
				GraphicPanelRect wce = new GraphicPanelRect();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPanelRect>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicPanelRect tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicPanelRectEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicStatisticsGraphEx))
			{
				// Statistics graphs take Address from the tag in PointChange mode. Other settings
				// come from DrawData.
				GraphicStatisticsGraphEx copy = (GraphicStatisticsGraphEx)AddItem;
				GraphicStatisticsGraph wce = new GraphicStatisticsGraph();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicStatisticsGraph>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicStatisticsGraph tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicStatisticsGraphEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicPieEx))
			{
				// Pie charts take Address from a GraphicPie tag in PointChange mode.
				GraphicPieEx copy = (GraphicPieEx)AddItem;
				GraphicPie g = new GraphicPie();

				g = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPie>(copy.DrawData);
				g.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								g.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(g.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicPie tag)
									g.Address = tag.Address;
								if (pts != null)
									g.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							g.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				g.GraphicLayer.GroupID = Groupid;
				copy = new GraphicPieEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(g.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(g, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(g);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicPanelCircleEx))
			{
				// Circle panels follow the same Address-from-tag rule as rectangle panels.
				GraphicPanelCircleEx copy = (GraphicPanelCircleEx)AddItem;
				GraphicPanelCircle wce = new GraphicPanelCircle();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPanelCircle>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicPanelCircle tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicPanelCircleEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicRealTrendEx))
			{
				// Real-time trends carry AddressInfos instead of a single Address, and PointChange
				// takes the whole AddressInfos value from the tag.
				GraphicRealTrendEx copy = (GraphicRealTrendEx)AddItem;
				GraphicRealTrend wce = new GraphicRealTrend();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicRealTrend>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicRealTrend tag)
									wce.AddressInfos = tag.AddressInfos;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicRealTrendEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicRealDistributionEx))
			{
				// Real-time distributions take Infos from the tag in PointChange mode.
				GraphicRealDistributionEx copy = (GraphicRealDistributionEx)AddItem;
				GraphicRealDistribution wce = new GraphicRealDistribution();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicRealDistribution>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicRealDistribution tag)
									wce.Infos = tag.Infos;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicRealDistributionEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicLoggingTrendEx))
			{
				// Logging trends, unlike real-time trends, take nothing from the tag. Their
				// settings all come from DrawData.
				GraphicLoggingTrendEx copy = (GraphicLoggingTrendEx)AddItem;
				GraphicLoggingTrend wce = new GraphicLoggingTrend();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLoggingTrend>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicLoggingTrendEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicLoggingDistributionEx))
			{
				// Logging distributions also ignore the tag, so only position, key and group
				// change.
				GraphicLoggingDistributionEx copy = (GraphicLoggingDistributionEx)AddItem;
				GraphicLoggingDistribution wce = new GraphicLoggingDistribution();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLoggingDistribution>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicLoggingDistributionEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicTableListEx))
			{
				// Table lists take Address from a GraphicTableList tag in PointChange mode.
				GraphicTableListEx copy = (GraphicTableListEx)AddItem;
				GraphicTableList wce = new GraphicTableList();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicTableList>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicTableList tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicTableListEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicTableListEditorEx))
			{
				// Table list editors follow the same Address-from-tag rule as table lists.
				GraphicTableListEditorEx copy = (GraphicTableListEditorEx)AddItem;
				GraphicTableListEditor wce = new GraphicTableListEditor();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicTableListEditor>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (AddItem.GetTag("object") is GraphicTableListEditor tag)
									wce.Address = tag.Address;
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicTableListEditorEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicRecipeListEditEx))
			{
				// Recipe list editors do not read the tag. Only key, group and points differ from
				// DrawData.
				GraphicRecipeListEditEx copy = (GraphicRecipeListEditEx)AddItem;
				GraphicRecipeListEdit wce = new GraphicRecipeListEdit();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicRecipeListEdit>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicRecipeListEditEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicLogTableEx))
			{
				// Log tables do not read the tag in any mode.
				GraphicLogTableEx copy = (GraphicLogTableEx)AddItem;
				GraphicLogTable wce = new GraphicLogTable();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLogTable>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicLogTableEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicSystemLoggingTableEx))
			{
				// System logging tables follow the plain control sequence with no tag read.
				GraphicSystemLoggingTableEx copy = (GraphicSystemLoggingTableEx)AddItem;
				GraphicSystemLoggingTable wce = new GraphicSystemLoggingTable();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicSystemLoggingTable>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicSystemLoggingTableEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicAlarmExplorerEx))
			{
				// Alarm explorers copy with no tag read, so a PointChange copy only moves.
				GraphicAlarmExplorerEx copy = (GraphicAlarmExplorerEx)AddItem;
				GraphicAlarmExplorer wce = new GraphicAlarmExplorer();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicAlarmExplorer>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicAlarmExplorerEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicLogAlarmEx))
			{
				// Log alarms follow the plain control sequence.
				GraphicLogAlarmEx copy = (GraphicLogAlarmEx)AddItem;
				GraphicLogAlarm wce = new GraphicLogAlarm();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicLogAlarm>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicLogAlarmEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicFileListEx))
			{
				// File lists follow the plain control sequence.
				GraphicFileListEx copy = (GraphicFileListEx)AddItem;
				GraphicFileList wce = new GraphicFileList();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicFileList>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicFileListEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicFileManagerEx))
			{
				// File managers follow the plain control sequence with no tag read.
				GraphicFileManagerEx copy = (GraphicFileManagerEx)AddItem;
				GraphicFileManager wce = new GraphicFileManager();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicFileManager>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicFileManagerEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicDigitalClockEx))
			{
				// Digital clocks follow the plain control sequence.
				GraphicDigitalClockEx copy = (GraphicDigitalClockEx)AddItem;
				GraphicDigitalClock wce = new GraphicDigitalClock();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicDigitalClock>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicDigitalClockEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicMultimediaEx))
			{
				// Multimedia items follow the plain control sequence.
				GraphicMultimediaEx copy = (GraphicMultimediaEx)AddItem;
				GraphicMultimedia wce = new GraphicMultimedia();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicMultimedia>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicMultimediaEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicPointMoveEx))
			{
				// Point-move items do not read the tag but, like the lamp and word-message
				// branches, trigger a device-data check after the copy.
				GraphicPointMoveEx copy = (GraphicPointMoveEx)AddItem;
				GraphicPointMove wce = new GraphicPointMove();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicPointMove>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicPointMoveEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				// This is the fourth and last CheckDataState call in the method, again with
				// ObjectList.Dvc.
				CheckDataState(iproject, ObjectList.Dvc);
				DrawItem = copy;
			}
			else if (AddItem.GetType() == typeof(GraphicOptionListEx))
			{
				// Option lists are the last type in the chain. Any other shape type falls past
				// this branch with DrawItem still null.
				GraphicOptionListEx copy = (GraphicOptionListEx)AddItem;
				GraphicOptionList wce = new GraphicOptionList();

				wce = sydetro.iasm.Convert.CopyHwCommStruct<GraphicOptionList>(copy.DrawData);
				wce.GraphicLayer.ObjectKey = DrawKey;
				if (isAdd)
				{
					switch (PointChangeType)
					{
						case LibrarySolution.CopyPointType.MouseEqqual:
							{
								wce.GraphicLayer.Point = ObjectFunc.CopyObjectPointPlus(PointFunc.PointTrans(wce.GraphicLayer.Point), DrawPannel.CurrentOption);

							}
							break;
						case LibrarySolution.CopyPointType.OldMouseEqqual: break;
						case LibrarySolution.CopyPointType.PointChange:
							{
								if (pts != null)
									wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
							}
							break;
						default: break;
					}
				}
				else
				{
					if (PointChangeType == (CopyPointType.PointChange))
					{
						if (pts != null)
							wce.GraphicLayer.Point = PointFunc.PointTrans(pts);
					}
				}
				wce.GraphicLayer.GroupID = Groupid;
				copy = new GraphicOptionListEx();
				copy.DrawLargeType = GraphicDrawingPannelLibrary.InsertLargeTypes.One;
				copy.DrawType = default(GraphicDrawingPannelLibrary.InsertTypes);
				copy.InitPointItem(PointFunc.PointTrans(wce.GraphicLayer.Point), GraphicDrawingPannelLibrary.GroupTypes.NonSelect);

				copy.Frmmain = DrawPannel;
				copy.Load(wce, iproject);


				if (!isNotAdd)
					screen.AllObjects.Add(wce);
				DrawItem = copy;
			}
			// This insertion happens once, after whichever branch ran, and uses the same flag that
			// enabled the MouseEqqual offset. An isAdd call therefore both offsets by the current
			// option and places the shape on the panel, while a false call leaves placement on the
			// panel to the caller.
			if (isAdd)
				DrawPannel.InsertItemAdd(new System.Collections.Generic.List<GraphicDrawingPannelLibrary.ShapeEx> { DrawItem });
			// The caller gets the new wrapper in either case and can insert it itself when isAdd
			// was false.
			return DrawItem;
		}
	}

}

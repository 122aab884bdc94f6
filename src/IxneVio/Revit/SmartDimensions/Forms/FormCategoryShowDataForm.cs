/*
 * Builds dimensions across a span the user picks. It takes a straight reference line from the
 * reference element, projects the picked start point onto that line to get an end point, and
 * collects the elements whose bounding boxes meet the box spanned by the two points. For each
 * element it moves a probe line, pick2Line, to the element's height. It then records where the
 * probe crosses the element's faces, reference lines or center lines as DimensionedElement
 * entries. The entries are sorted along one axis and passed to a one-line or per-element insertion
 * routine. The method reads form state set before the call (_startPoint, oneOfMultipleWall,
 * globalSelectedPoint and the check boxes) and overwrites _endPoint, the modified points, vd, upD,
 * rd and dimensionModes.
 */
using Ac.Revit.Menu;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using IxneVio.Geometry;
using IxneVio.ElementExtentions;
using IxneVio.ElementUtils;
using IxneVio.Revit.SmartDimensions.Core;
using IxneVio.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxneVio.Revit.SmartDimensions.Forms {
	public partial class FormCategoryShowDataForm : System.Windows.Forms.Form {
		/// <summary>
		/// Collects the visible elements crossed by a line from the picked point to the reference
		/// element and dimensions them, all inside one transaction. Any exception rolls back
		/// everything created and is shown to the user.
		/// </summary>
		public void pickPointPickElement(LogicalOrFilter catFilter, Dictionary<ElementId, DimensionCreationMode> dimInfo, bool getGrids) {
			// The transaction is started before any geometry work, so every dimension created
			// later is committed or rolled back together by the outer catch.
			Transaction transaction = new Transaction(_uiApp.ActiveUIDocument.Document, "Insert Dimension");
			transaction.Start();

			try {

				// ComputeReferences must be true. The faces and lines read from element geometry
				// later supply the Reference objects that dimensions attach to, and the
				// null-reference checks below would skip geometry that lacks them.
				Options geomOptions = _uiApp.Application.Create.NewGeometryOptions();
				geomOptions.IncludeNonVisibleObjects = false;
				geomOptions.ComputeReferences = true;

				ViewDetailLevel detailLevel = ViewDetailLevel.Undefined;
				// With active-view geometry, plan views read geometry through the active view.
				// Other views use Fine detail only when the view's own detail level is Fine, and
				// otherwise also read through the view. Only one of View or DetailLevel is set on
				// the options.
				if (useActiveViewGeometry) {
					Parameter viewDetailDegreeParameter =
						ParameterUtilsAc.GetParameter(_uiApp.ActiveUIDocument.Document.ActiveView,
						   BuiltInParameter.VIEW_DETAIL_LEVEL);
					if (viewDetailDegreeParameter != null) {
						// The VIEW_DETAIL_LEVEL integer is cast straight to ViewDetailLevel. If
						// the parameter is missing, the level stays Undefined, which in a non-plan
						// view leads to the view branch.
						detailLevel = (ViewDetailLevel)viewDetailDegreeParameter.AsInteger();
					}

					if (!IsPlanView(_uiApp.ActiveUIDocument.Document.ActiveView.ViewType))
						if (detailLevel == ViewDetailLevel.Fine)
							geomOptions.DetailLevel = detailLevel;
						else geomOptions.View = _uiApp.ActiveUIDocument.Document.ActiveView;
					else
						geomOptions.View = _uiApp.ActiveUIDocument.Document.ActiveView;
				}
				else {
					// Without active-view geometry, every element is read at Fine detail with no
					// view, independent of the active view's detail setting.
					geomOptions.DetailLevel = ViewDetailLevel.Fine;
				}

				// The category-to-mode map is kept in the field dimensionModes; getDimensionMode
				// reads it for each element's category below.
				dimensionModes = dimInfo;

				// ok mirrors checkBoxKilnoti.Checked. When it is false, the probe's height is
				// reset from the start point for each element instead of being matched to the
				// element.
				bool ok = true;

				if (checkBoxKilnoti.Checked) {
					ok = true;
				}
				else ok = false;

				bool gor = false;
				double hv = 8;
				// _endPoint is cleared so this run never reuses an earlier pick's end point; if no
				// projection is found below, it stays null.
				_endPoint = null;
				bool isRebar = false;

				// GenLevel is null for views without an associated level, such as sections and 3D
				// views, and the reference element's level is used instead.
				Level lvl = _uiApp.ActiveUIDocument.Document.ActiveView.GenLevel;
				ViewType viewType = _uiApp.ActiveUIDocument.Document.ActiveView.ViewType;

				if (lvl == null) {
					ElementInfoCS einfo = new ElementInfoCS(oneOfMultipleWall);
					lvl = LevelUtils.GetLevel(oneOfMultipleWall);
				}

				// In a 3D view with checkBoxKilnoti checked, the level comes from the start point,
				// replacing any level found above.
				if (viewType == ViewType.ThreeD && checkBoxKilnoti.Checked) {
					lvl = GetLevelFromStartPoint(_startPoint, _uiApp);
				}

				// In plan views the picked point is dropped to the level's elevation so the span
				// lies at that level. lvl must be non-null here, or the exception rolls the
				// transaction back.
				if (IsPlanView(viewType)) {
					_startPoint = new XYZ(_startPoint.X, _startPoint.Y, lvl.ProjectElevation);
				}
				ElementId viewId = _uiApp.ActiveUIDocument.Document.ActiveView.Id;
				vd = _uiApp.ActiveUIDocument.Document.ActiveView.ViewDirection;
				upD = _uiApp.ActiveUIDocument.Document.ActiveView.UpDirection;
				rd = _uiApp.ActiveUIDocument.Document.ActiveView.RightDirection;

				bool sortX = false;
				bool sortY = false;
				bool sortZ = false;

				// sortX, sortY and sortZ start false and are set by ResetXorYorZ. Together with
				// sortByX they choose the sort key at the end of the method.
				ResetXorYorZ(ref sortX, ref sortY, ref sortZ);

				Line line = null;

				if (oneOfMultipleWall is Grid) {
					line = ((Grid)oneOfMultipleWall).Curve as Line;
				}
				else if (oneOfMultipleWall is Level) {
					Level level = oneOfMultipleWall as Level;
					// A level has no location curve. A horizontal line at its elevation stands in,
					// running 1000 internal feet either way along the view's right direction.
					line = LineUtils.NewLineBound(new XYZ(0, 0, level.ProjectElevation) - rd * 1000,
						new XYZ(0, 0, level.ProjectElevation) + rd * 1000);
				}
				else if (oneOfMultipleWall is ReferencePlane) {
					ReferencePlane refPlane = oneOfMultipleWall as ReferencePlane;
					line = LineUtils.NewLineBound(refPlane.BubbleEnd, refPlane.FreeEnd);
				}
				else if (oneOfMultipleWall is Rebar) {
					Rebar rebar = (Rebar)oneOfMultipleWall;
					List<Curve> rebarCenterLines =
						RebarUtils.GetRebarCenterLines(rebar, true, false, false, MultiplanarOption.IncludeOnlyPlanarCurves);

					// The first planar center line is the default. When globalSelectedPoint is
					// set, GetRebarLine is tried with it and replaces the default whenever it
					// returns a line.
					line = rebarCenterLines[0] as Line;
					// isRebar changes later steps: the span is levelled at the end point's height,
					// the search box comes from getOulinePointsRebar, and the box tolerance is not
					// applied.
					isRebar = true;

					if (globalSelectedPoint != null) {
						Line mayBeRebarLine = GetRebarLine(rebar, globalSelectedPoint);
						if (mayBeRebarLine != null) {
							line = mayBeRebarLine;
						}
					}
				}
				else {
					line = (oneOfMultipleWall.Location as LocationCurve).Curve as Line;
				}

				XYZ lnDirection = (line.GetEndPoint(1) - line.GetEndPoint(0)).Normalize();
				Line unboundLine = null;

				// An unbound line lets Project return the foot of the perpendicular even beyond
				// the segment's ends. For example, line (0,0,0)-(10,0,0) and start (15,5,0) give
				// (15,0,0), where the bounded line would clamp to (10,0,0). The bounded line is
				// the fallback if creation throws.
				try {
					unboundLine = LineUtils.NewLineUnbound(line.GetEndPoint(0), lnDirection);
				}
				catch (Exception ex) {
				}

				IntersectionResult res = null;

				if (unboundLine != null) {
					res = unboundLine.Project(_startPoint);
				}
				else {
					res = line.Project(_startPoint);
				}

				if (res != null) {
					_endPoint = res.XYZPoint;
					// For a grid, the adjusted end point is discarded. The raw projection's X and
					// Y are kept, and the height is taken from the start point so the span is
					// level.
					_endPoint = FixEndPointInSectionView(_startPoint, _endPoint, line);
					if (oneOfMultipleWall is Grid) {
						_endPoint = new XYZ(res.XYZPoint.X, res.XYZPoint.Y, _startPoint.Z);
						line = (oneOfMultipleWall as Grid).Curve as Line;
					}
				}

				// ProjectGoodPoint runs before the plan-view fix below, so in plan views the end
				// point's Z always ends up equal to the start point's.
				ProjectGoodPoint(line);

				if (IsPlanView(viewType)) {
					_endPoint = new XYZ(_endPoint.X, _endPoint.Y, _startPoint.Z);
				}

				SetSortByX();

				if (gor) {
					_modifiedStartPoint = new XYZ(_startPoint.X, _startPoint.Y, _startPoint.Z + hv);
					_modifiedEndPoint = new XYZ(_endPoint.X, _endPoint.Y, _endPoint.Z + hv);
				}
				else if (!isRebar) {
					// Non-rebar spans keep the picked and projected points. For rebar, the start
					// point takes the end point's height, so the span runs level at the bar's
					// elevation.
					_modifiedStartPoint = new XYZ(_startPoint.X, _startPoint.Y, _startPoint.Z);
					_modifiedEndPoint = new XYZ(_endPoint.X, _endPoint.Y, _endPoint.Z);
				}
				else {
					_modifiedStartPoint = new XYZ(_startPoint.X, _startPoint.Y, _endPoint.Z);
					_modifiedEndPoint = new XYZ(_endPoint.X, _endPoint.Y, _endPoint.Z);
				}

				XYZ endP = null;
				XYZ startP = null;

				if (!isRebar) {
					// Both helpers fill endP and startP by reference; these become opposite
					// corners of the box that limits which elements are collected. For rebar, the
					// level is re-read from the bar, replacing the view's level.
					getOulinePoints(_startPoint, _endPoint, ref endP, ref startP, lvl, gor, hv);
				}
				else {
					lvl = LevelUtils.GetLevel(oneOfMultipleWall);
					getOulinePointsRebar(_modifiedStartPoint, _modifiedEndPoint, ref endP, ref startP, line, lvl);
				}

				Outline boxFilterOutLine = new Outline(endP, startP);
				Line outLineLine = LineUtils.NewLineBound(endP, startP);
				BoundingBoxIntersectsFilter boundingBoxFilter = new BoundingBoxIntersectsFilter(boxFilterOutLine);

				if (!isRebar && viewType != ViewType.ThreeD) {
					// Outside 3D views, non-rebar spans apply a 0.1 tolerance (Revit internal
					// feet) to the bounding-box test.
					boundingBoxFilter.Tolerance = 0.1;
				}

				// With no category filter nothing is collected, so only grids, when getGrids is
				// set, can produce dimensions.
				LogicalAndFilter andFilter = catFilter == null ? null :
					new LogicalAndFilter(catFilter, boundingBoxFilter);

				List<Element> elems = andFilter == null ? new List<Element>() :
					new FilteredElementCollector(_uiApp.ActiveUIDocument.Document).WherePasses(andFilter).ToElements()
					.ToList();

				// Candidates are narrowed to those visible in the active view. Then any element
				// whose location curve is not straight is dropped, while elements without a
				// location curve are kept.
				elems = IsElementVisibleInView(_uiApp.ActiveUIDocument.Document,
					   _uiApp.ActiveUIDocument.Document.ActiveView, elems);

				elems.RemoveAll(x => (x.GetLocationCurveCurve() != null && !(x.GetLocationCurveCurve() is Line)));

				ReferenceArray ra = new ReferenceArray();

				// The span's end is pushed 100 feet further along its direction so the probe
				// reaches past the reference element. For example, start (0,0,0) and end (10,0,0)
				// give a probe to (110,0,0).
				XYZ direc = (_modifiedEndPoint - _modifiedStartPoint).Normalize() * 100;
				XYZ mt_endPoint = _modifiedEndPoint + (_modifiedEndPoint - _modifiedStartPoint).Normalize() * 100;

				_modifiedEndPoint = mt_endPoint;

				// pick2Line is rebuilt at different heights per element below, and every crossing
				// is measured against its current value. A height set for one element carries over
				// to the next unless a later branch rebuilds the probe.
				Line pick2Line = LineUtils.NewLineBound(_modifiedStartPoint, _modifiedEndPoint);
				List<Face> facesInLine = new List<Face>();
				List<DimensionedElement> dimElements = new List<DimensionedElement>();

				if (getGrids) {
					// Grids crossed by the probe are added before any element is examined.
					getGridsInLine(pick2Line, ref dimElements);
				}

				foreach (Element elem in elems) {
					if (elem != null) {
						// Only model elements (owner view id -1) or elements owned by the active
						// view are considered, and each must also pass Hellper.IsWallValid.
						if (elem.OwnerViewId.IntegerValue == -1 || elem.OwnerViewId == viewId) {
							if (Hellper.IsWallValid(elem)) {
								// With checkBoxKilnoti checked, the probe moves to the height
								// where a curve-located element meets it, keeping its X and Y.
								if (elem.Location is LocationCurve) {
									Line line3 = (elem.Location as LocationCurve).Curve as Line;
									XYZ endP3 = line3.GetEndPoint(0);
									endP3 = FindApropriateHeight(line3, pick2Line);
									if (checkBoxKilnoti.Checked)
										pick2Line = LineUtils.NewLineBound(new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, endP3.Z),
											new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, endP3.Z));
								}
								else if (elem.Location is LocationPoint) {
									LocationPoint locationPoint = elem.Location as LocationPoint;
									XYZ elementPoint = locationPoint.Point;
									// Point-located elements move the probe to their point's
									// height, except on a vertical span (same X and Y). There,
									// giving both ends one Z would make a zero-length line.
									if (checkBoxKilnoti.Checked && !IsXAndYEqual(_startPoint, _endPoint)) {
										pick2Line = LineUtils.NewLineBound(
													 new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, locationPoint.Point.Z),
													 new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, locationPoint.Point.Z));
									}
								}
								else if (elem is Rebar) {
									List<Curve> rebarCenterLines =
										RebarUtils.GetRebarCenterLines((Rebar)elem, true, false, false,
										  MultiplanarOption.IncludeOnlyPlanarCurves);

									XYZ endPoint = (rebarCenterLines[0] as Line).GetEndPoint(0);
								}
								else if (elem is Floor && checkBoxKilnoti.Checked) {
									Floor floor = elem as Floor;
									Parameter param = ParameterUtilsAc.GetParameter(floor, BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM);

									if (param != null) {
										try {
											double b1 = param.AsDouble();
											double B = LevelUtils.Level(floor).ProjectElevation + b1;

											pick2Line = LineUtils.NewLineBound(
													 new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, B),
													 new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, B));
										}
										catch (Exception ex) {
										}
									}
								}

								facesInLine.Clear();

								// With the check box clear, outside 3D views the probe is rebuilt
								// from the start point by CreateNewLineResetNeededCoordinate,
								// undoing any height match above. Both lvl branches do the same.
								if (!ok) {
									if (lvl != null) {
										if (viewType != ViewType.ThreeD)
											pick2Line = CreateNewLineResetNeededCoordinate(_modifiedStartPoint, _modifiedEndPoint,
													 _startPoint);
									}
									else {
										if (viewType != ViewType.ThreeD)
											pick2Line = CreateNewLineResetNeededCoordinate(_modifiedStartPoint, _modifiedEndPoint,
													  _startPoint);
									}
								}

								// Structural framing outside a truss, with checkBoxKilnoti
								// checked, sets the probe to the beam's start height. When Z
								// justification reads 3, it uses the crossing height plus the Z
								// offset instead.
								if (elem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_StructuralFraming) {
									if (checkBoxKilnoti.Checked && !IsInTruss(elem)) {
										Parameter param = ParameterUtilsAc.GetParameter(elem, BuiltInParameter.Z_OFFSET_VALUE);
										Parameter param1 = ParameterUtilsAc.GetParameter(elem, BuiltInParameter.Z_JUSTIFICATION);
										Line locationCurve = (elem.Location as LocationCurve).Curve as Line;
										XYZ pt = locationCurve.GetEndPoint(0);

										if (param != null && param1 != null && param1.AsInteger() == 3) {
											double value = param.AsDouble();
											pt = FindApropriateHeight(locationCurve, pick2Line);
											pt = new XYZ(pt.X, pt.Y, pt.Z + value);
										}

										pick2Line = LineUtils.NewLineBound(
											 new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, pt.Z),
											 new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, pt.Z));
									}

									// Framing is skipped when its level differs from lvl. It is
									// also skipped when its host differs from lvl, unless the view
									// is 3D, checkBoxKilnoti is checked and the probe's height
									// lies inside the search box.
									if ((lvl != null && LevelUtils.Level(elem) != null && LevelUtils.Level(elem).Id != lvl.Id)
										   || (lvl != null && (elem as FamilyInstance).Host != null && (elem as FamilyInstance).Host.Id != lvl.Id && (viewType != ViewType.ThreeD || !checkBoxKilnoti.Checked || !DoubleUtilities.IsBetween(pick2Line.Origin.Z, boxFilterOutLine.MinimumPoint.Z, boxFilterOutLine.MaximumPoint.Z)))) {
										continue;
									}
								}
								else if (elem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Walls) {
									// Walls with checkBoxKilnoti checked use the crossing height
									// plus the base offset. For example, a level at 0, a crossing
									// at 0 and an offset of -1 give -1, which is below the level,
									// so the probe goes back to the start point's Z.
									if (checkBoxKilnoti.Checked) {
										Parameter param = ParameterUtilsAc.GetParameter(elem, BuiltInParameter.WALL_BASE_OFFSET);
										if (param != null) {
											try {
												double value = param.AsDouble();
												Line locationCurve = elem.GetLocationCurveCurve() as Line;
												XYZ lineEndPoint = locationCurve.GetEndPoint(0);
												double pt = (FindApropriateHeight(locationCurve, pick2Line)).Z + value;

												if (lvl != null) {
													if (pt < lvl.ProjectElevation) {
														pick2Line = LineUtils.NewLineBound(
															new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, _startPoint.Z),
															new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, _startPoint.Z));
													}
													else {
														pick2Line = LineUtils.NewLineBound(
															new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, pt),
															new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, pt));
													}
												}
											}
											catch { }
										}
									}
								}
								else if (elem is FamilyInstance) {
									// Other family instances with an offset parameter use their
									// location point's height, or the crossing height for
									// curve-located ones, plus the offset. Below the level they
									// fall back to the start point's Z.
									Parameter zOffsetParameter = ParameterUtilsAc.GetParameter(elem, BuiltInParameter.ZZ_OFFSET_VALUE);

									if (zOffsetParameter != null) {
										double zOffsetValue = zOffsetParameter.AsDouble();
										XYZ pointFromLocation = XYZ.Zero;
										if (elem.Location is LocationCurve) {
											pointFromLocation = (elem.Location as LocationCurve).Curve.GetEndPoint(0);
											pointFromLocation = FindApropriateHeight((elem.GetLocationCurveCurve() as Line), pick2Line);
										}
										else if (elem.Location is LocationPoint) {
											pointFromLocation = (elem.Location as LocationPoint).Point;
										}

										double newHeight = pointFromLocation.Z + zOffsetValue;

										if (lvl != null) {
											if (newHeight < lvl.ProjectElevation) {
												pick2Line = LineUtils.NewLineBound(
													new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, _startPoint.Z),
													new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, _startPoint.Z));
											}
											else {
												pick2Line = LineUtils.NewLineBound(
													new XYZ(_modifiedStartPoint.X, _modifiedStartPoint.Y, newHeight),
													new XYZ(_modifiedEndPoint.X, _modifiedEndPoint.Y, newHeight));
											}
										}
									}
								}

								// FindIntersectionsMethod fills facesInLine with the crossed faces
								// and returns crossing points. The code below pairs points and
								// faces by index.
								List<XYZ> targetPointsandPointOnElement =
									PointAndElement.FindIntersectionsMethod(pick2Line, elem, ref facesInLine,
									  _uiApp, geomOptions);

								// When no face is crossed, plain geometry lines are used instead.
								if (facesInLine.Count == 0 && elem.Category.Id.IntegerValue != (int)BuiltInCategory.OST_Lines) {
									GeometryElement g = elem.get_Geometry(geomOptions);
									if (g != null) {
										foreach (GeometryObject gg in g) {
											if (gg is Line) {
												Line linCu = gg as Line;
												if (linCu.Reference != null) {
													XYZ ckorInt = FindLineIntersectionWithLine(pick2Line, linCu);
													if (ckorInt != null) {
														DimensionedElement dimensionedElement = new DimensionedElement(elem.Id, elem.Category.Id);
														dimensionedElement.AddPointAndReference(ckorInt, linCu.Reference);
														dimElements.Add(dimensionedElement);
													}
												}
											}
										}
									}
								}

								// Outside center-line mode, when no face was crossed, each
								// instance's symbol lines with references that pass IsUpright
								// against the probe are tested. With checkBoxKilnoti checked, an
								// end must match a location end's height within 0.0001. Otherwise
								// an end must match the start height, or the start height must lie
								// between the ends. Errors here are ignored so later steps still
								// run.
								DimensionCreationMode m1 = getDimensionMode(dimensionModes, elem.Category.Id);
								try {
									if (m1 != DimensionCreationMode.CenterLine) {
										if (facesInLine.Count == 0) {
											GeometryElement geometryElement = elem.get_Geometry(geomOptions);
											if (geometryElement != null) {
												foreach (GeometryObject gObj in geometryElement) {
													if (gObj is GeometryInstance) {
														// A point-based instance has its point at both ends.
														XYZ endP1 = (elem.Location as LocationPoint)?.Point ?? (elem.Location as LocationCurve).Curve.GetEndPoint(0);
														XYZ endP2 = (elem.Location as LocationPoint)?.Point ?? (elem.Location as LocationCurve).Curve.GetEndPoint(1);
														GeometryInstance geometryObject = gObj as GeometryInstance;
														GeometryElement symbolGeometry = geometryObject.GetSymbolGeometry();
														Transform geoTrans = geometryObject.Transform;

														foreach (GeometryObject geoObject1 in symbolGeometry) {
															Line symGeoLines = geoObject1 as Line;
															if (symGeoLines != null) {
																Line symLinTrans = symGeoLines.CreateTransformed(geoTrans) as Line;
																if (symGeoLines.Reference != null && IsUpright(symLinTrans, pick2Line)) {
																	if (checkBoxKilnoti.Checked) {
																		if (Math.Abs(symLinTrans.GetEndPoint(0).Z - endP1.Z) < 0.0001 ||
																			   Math.Abs(symLinTrans.GetEndPoint(1).Z - endP1.Z) < 0.0001 ||
																			   Math.Abs(symLinTrans.GetEndPoint(0).Z - endP2.Z) < 0.0001 ||
																			   Math.Abs(symLinTrans.GetEndPoint(1).Z - endP2.Z) < 0.0001) {
																			DimensionedElement dimensionedElement =
																						   new DimensionedElement(elem.Id, elem.Category.Id);

																			dimensionedElement.AddPointAndReference(symLinTrans.GetEndPoint(0),
																				 symGeoLines.Reference);
																			dimElements.Add(dimensionedElement);
																		}
																	}
																	else if (Math.Abs(symLinTrans.GetEndPoint(0).Z - _startPoint.Z) < 0.0001 ||
																		   Math.Abs(symLinTrans.GetEndPoint(1).Z - _startPoint.Z) < 0.0001 ||
																		   IsPointBetweenPoints(symLinTrans.GetEndPoint(1).Z, symLinTrans.GetEndPoint(0).Z, _startPoint.Z)) {
																		DimensionedElement dimensionedElement =
																					   new DimensionedElement(elem.Id, elem.Category.Id);

																		dimensionedElement.AddPointAndReference(symLinTrans.GetEndPoint(0),
																			 symGeoLines.Reference);
																		dimElements.Add(dimensionedElement);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
								catch (Exception ex) {
								}

								GeometryElement geometryElem = elem.get_Geometry(geomOptions);
								if (elem is Floor) {
									try {
										// When CheckIfFloorsNeedDimensioningFromBottoTopFace
										// returns false, the floor's bottom faces from
										// HostObjectUtils are checked for edges crossing the
										// probe. Fresh Fine-detail options with no view are used,
										// so the active view does not affect these faces.
										if (!CheckIfFloorsNeedDimensioningFromBottoTopFace(targetPointsandPointOnElement, facesInLine,
										pick2Line)) {
											Floor floor = elem as Floor;
											bool isFromBottom = true;

											IList<Reference> topOrButtomRefSet = null;

											if (isFromBottom) {
												topOrButtomRefSet = HostObjectUtils.GetBottomFaces(floor);
											}
											else {
												topOrButtomRefSet = HostObjectUtils.GetTopFaces(floor);
											}

											List<Face> refsInFaces = new List<Face>();
											foreach (Reference refA in topOrButtomRefSet) {
												GeometryObject geoObject = floor.GetGeometryObjectFromReference(refA);

												if (geoObject is Face) {
													refsInFaces.Add(geoObject as Face);
												}
											}

											Options options = _uiApp.Application.Create.NewGeometryOptions();
											options.IncludeNonVisibleObjects = false;
											options.ComputeReferences = true;
											options.DetailLevel = ViewDetailLevel.Fine;

											List<Face> faces = GetBottomFaces(floor, refsInFaces, options);
											CheckAndAddFloorDimensionedElementsFromFaceEdges(faces, dimElements, floor, pick2Line);
										}
									}
									catch (Exception ex) {
									}
								}

								// Lines in the OST_Lines category are dimensioned at their
								// crossing with the probe, but only if they pass IsUpright and
								// carry a reference.
								if (elem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_Lines) {
									Line refrLine = (elem as CurveElement).GeometryCurve as Line;
									if (IsUpright(pick2Line, refrLine)) {
										XYZ ckorInt = FindLineIntersectionWithLine(pick2Line, refrLine);
										if (ckorInt != null) {
											if (refrLine.Reference != null) {
												DimensionedElement dimensionedElement = new DimensionedElement(elem.Id, elem.Category.Id);
												dimensionedElement.AddPointAndReference(ckorInt, refrLine.Reference);
												dimElements.Add(dimensionedElement);
											}
										}
									}
								}
								else if (elem is Pipe) {
									// Pipes, conduits, and ducts whose crossed faces are all
									// cylindrical take references from edges; an empty face list
									// also counts as all cylindrical. The duct case then skips the
									// rest of the loop body.
									findGeometryReferencesFromEdges(elem, ref dimElements, ref targetPointsandPointOnElement, facesInLine,
										pick2Line);
								}
								else {
									if (elem.Category.Id.IntegerValue == (int)BuiltInCategory.OST_DuctCurves) {
										bool canContinue = true;

										if (canContinue &&
											facesInLine.All((x => x is CylindricalFace))) {
											findGeometryReferencesFromEdges(elem, ref dimElements, ref targetPointsandPointOnElement,
												facesInLine, pick2Line);
											continue;
										}
									}

									if (elem is Conduit) {
										findGeometryReferencesFromEdges(elem, ref dimElements, ref targetPointsandPointOnElement, facesInLine,
											pick2Line);
									}
									else if (elem is Rebar) {
										// Rebar uses its own category's mode in
										// CollectAndSortRebarLines, and trusses use
										// GetTrussCenterLines.
										Rebar rebar = (Rebar)elem;
										DimensionCreationMode m = getDimensionMode(dimensionModes, rebar.Category.Id);
										CollectAndSortRebarLines(elem, _startPoint, ref dimElements, m, pick2Line);
									}
									else if (elem is Truss) {
										Truss truss = (Truss)elem;
										GetTrussCenterLines(elem, ref dimElements, pick2Line);
									}
									else if (elem is FamilyInstance) {
										// isUprightsLine is only set in center-line mode: always
										// for point-located instances, and for curve-located ones
										// when their curve passes IsUpright. It gates whether a
										// center reference is added below.
										bool isUprightsLine = false;
										if (getDimensionMode(dimensionModes, elem.Category.Id) == DimensionCreationMode.CenterLine &&
											   elem.Location is LocationCurve) {
											Line line2 = (elem.Location as LocationCurve).Curve as Line;
											if (IsUpright(pick2Line, line2)) {
												isUprightsLine = true;
											}
										}
										else if (getDimensionMode(dimensionModes, elem.Category.Id) == DimensionCreationMode.CenterLine &&
											   elem.Location is LocationPoint) {
											isUprightsLine = true;
										}

										// Truss members add nothing in this branch.
										if (!IsInTruss(elem)) {
											bool canContinue3 = true;

											// With no face crossed, getFiGeometry searches the
											// instance again and may return a center point and
											// reference in pa. Faces it finds on the instance
											// rather than its FamilySymbol are handled as in the
											// generic branch.
											if (facesInLine.Count == 0) {
												canContinue3 = false;
											}

											if (!canContinue3) {
												PointAndReference pa = null;
												getFiGeometry(elem, pick2Line, ref facesInLine, ref dimElements, ref pa);

												if (facesInLine.Count == 0) {
													DimensionedElement dimensionedElement = new DimensionedElement(elem.Id, elem.Category.Id);
													if (getDimensionMode(dimensionModes, elem.Category.Id) == DimensionCreationMode.CenterLine &&
													isUprightsLine && pa != null && pa.Point != null && pa.ReferenceAPI != null) {
														dimensionedElement.AddPointAndReference(pa.Point, pa.ReferenceAPI);
														dimElements.Add(dimensionedElement);
													}
												}
												else if (!(GetElementFromReference(facesInLine[0].Reference, _uiApp) is FamilySymbol)) {
													DimensionedElement dimensionedElement = new DimensionedElement(elem.Id, elem.Category.Id);

													if (getDimensionMode(dimensionModes, elem.Category.Id) == DimensionCreationMode.CenterLine &&
													isUprightsLine) {
														dimensionedElement.AddPointAndReference(pa.Point, pa.ReferenceAPI);
														dimElements.Add(dimensionedElement);
													}
													else {
														CheckAndAddDimensionedElementsToList(targetPointsandPointOnElement, facesInLine,
														   dimElements,
														   elem, pick2Line, 2);
													}
												}
											}
											else {
												// Crossed faces from the FamilySymbol trigger a new
												// getFiGeometry search. Outside center-line mode,
												// the first two crossings form the entry, and with
												// fewer than two the element is left out.
												if (GetElementFromReference(facesInLine[0].Reference, _uiApp) is FamilySymbol) {
													PointAndReference pa = null;
													getFiGeometry(elem, pick2Line, ref facesInLine, ref dimElements, ref pa);

													if (facesInLine.Count == 0) {
														if (pa != null && pa.ReferenceAPI != null && pa.Point != null && getDimensionMode(dimensionModes, elem.Category.Id) ==
														  DimensionCreationMode.CenterLine && isUprightsLine) {
															DimensionedElement sd3 = new DimensionedElement(elem.Id, elem.Category.Id);
															sd3.AddPointAndReference(pa.Point, pa.ReferenceAPI);
															dimElements.Add(sd3);
														}
													}
													else {
														if (!(GetElementFromReference(facesInLine[0].Reference, _uiApp) is FamilySymbol)) {
															DimensionedElement sd3 = new DimensionedElement(elem.Id, elem.Category.Id);

															DimensionCreationMode m = getDimensionMode(dimensionModes, elem.Category.Id);
															if (m != DimensionCreationMode.CenterLine) {
																// Both sides need a crossing; with fewer the element is
																// left out, as in the generic branch.
																if (targetPointsandPointOnElement.Count < 2 || facesInLine.Count < 2)
																	continue;
																sd3.AddPointAndReference(targetPointsandPointOnElement[0], facesInLine[0].Reference);
																sd3.AddPointAndReference(targetPointsandPointOnElement[1], facesInLine[1].Reference);
															}
															else if (pa != null && pa.ReferenceAPI != null && pa.Point != null && m ==
																DimensionCreationMode.CenterLine) {
																sd3.AddPointAndReference(pa.Point, pa.ReferenceAPI);
															}

															dimElements.Add(sd3);
														}
													}
												}
												else {
													// For faces on the instance itself, center-line mode
													// with isUprightsLine adds the reference from
													// GetCenterLines. Otherwise two crossings give the
													// two faces.
													DimensionedElement dimensionedElement = new DimensionedElement(elem.Id, elem.Category.Id);
													PointAndReference pa = null;
													DimensionCreationMode m = getDimensionMode(dimensionModes, elem.Category.Id);
													if (m == DimensionCreationMode.CenterLine && isUprightsLine) {
														GetCenterLines(elem, pick2Line, ref pa);
														if (pa != null && pa.ReferenceAPI != null && pa.Point != null) {
															dimensionedElement.AddPointAndReference(pa.Point, pa.ReferenceAPI);
														}
													}

													if (m != DimensionCreationMode.CenterLine && targetPointsandPointOnElement.Count >= 2 && facesInLine.Count >= 2) {
														dimensionedElement.AddPointAndReference(targetPointsandPointOnElement[0],
														   facesInLine[0].Reference);
														dimensionedElement.AddPointAndReference(targetPointsandPointOnElement[1],
														   facesInLine[1].Reference);
														dimElements.Add(dimensionedElement);
													}
													else if (isUprightsLine) {
														dimElements.Add(dimensionedElement);
													}
												}
											}
										}
									}
									else if (targetPointsandPointOnElement.Count >= 2 && facesInLine.Count != 0) {
										if (!(GetElementFromReference(facesInLine[0].Reference, _uiApp) is FamilySymbol)) {
											PointAndReference pa = null;
											DimensionCreationMode m = getDimensionMode(dimensionModes, elem.Category.Id);

											if (m == DimensionCreationMode.CenterLine) {
												GetCenterLines(elem, pick2Line, ref pa);
												if (elem is Wall) {
													GetWallCenterLine(elem, pick2Line, ref pa);
												}
											}

											DimensionedElement sd3 = new DimensionedElement(elem.Id, elem.Category.Id);

											if (pa != null && pa.ReferenceAPI != null && pa.Point != null) {
												sd3.AddPointAndReference(pa.Point, pa.ReferenceAPI);
												dimElements.Add(sd3);
											}

											if (m != DimensionCreationMode.CenterLine) {
												CheckAndAddDimensionedElementsToList(targetPointsandPointOnElement, facesInLine,
												   dimElements,
													  elem, pick2Line, 2);
											}
										}
									}
								}
							}
						}
					}
				}

				// Entries are ordered by the first point's X or Y per sortByX. A vertical span, or
				// an axis flag matching sortByX, switches to Z. A level span with sortX and
				// sortByX switches to Y. An entry with no points makes First() throw, which rolls
				// everything back.
				List<DimensionedElement> dimElements2 = null;
				if (sortByX) {
					dimElements2 = dimElements.OrderBy((x => x.PointAndReference.First().Point.X)).ToList();
				}
				else {
					dimElements2 = dimElements.OrderBy((x => x.PointAndReference.First().Point.Y)).ToList();
				}

				if (IsXAndYEqual(_startPoint, _endPoint) || (sortY && !sortByX) || (sortX && sortByX)) {
					dimElements2 = dimElements.OrderBy(x => x.PointAndReference.First().Point.Z).ToList();
				}

				if (IsZEqual(_startPoint, _endPoint)) {
					if (sortX && sortByX) {
						dimElements2 = dimElements.OrderBy(x => x.PointAndReference.First().Point.Y).ToList();
					}
				}

				// checkBoxOneDimensionLine chooses between one dimension through all sorted
				// entries and separate dimensions using the per-category modes in dimInfo.
				if (checkBoxOneDimensionLine.Checked) {
					InsertDimensionAsOneLineForElements(dimElements2);
				}
				else {
					InsertDimensionsForElements(dimElements2, dimInfo);
				}

				// Commit is reached only after insertion succeeds; an exception from any step
				// skips it.
				transaction.Commit();
			}
			catch (Exception exc) {
				// Any failure undoes the whole operation and says why.
				transaction.RollBack();
				// The caption and message text come from localized resources, with the exception's
				// message filling the placeholder.
				TaskDialog.Show(Ac.Mui.Localization.GetString("messageBoxCaptionMessage"), string.Format(Ac.Mui.Localization.GetString("messageDimensionsNotInserted"), exc.Message));
			}
		}
	}
}

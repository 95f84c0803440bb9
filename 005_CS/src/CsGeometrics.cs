/*
 * Geometry helpers for lines, circles and arcs, plus an interactive routine that draws the
 * bisector of two picked lines. The intersection routines signal "no result" with the shared
 * pInvalidPoint rather than null, so callers must compare against it. IntersectionLineArc builds
 * on IntersectionLineCircle, then filters the points by angle using csGetPoint2dAtAngleAndDistance
 * and csCoordinatesAreCoincident with a 0.005 drawing-unit tolerance. The formula-based
 * intersection routines use only X and Y and place their results at Z 0 or at the circle centre's
 * Z.
 */
using System;

using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.EditorInput;

namespace CS
{
    class CsGeometrics
    {
        /// <summary>
        /// Returned by the intersection helpers when no point qualifies. It is an ordinary
        /// coordinate, so callers compare by value.
        /// </summary>
        public static Point3d pInvalidPoint = new Point3d(-9.999999e006, -9.999999e006, -9.999999e006);
        /// <summary>
        /// Marks the slope of a vertical line in IntersectionLineCircle, which tests it with == to
        /// choose the vertical branch.
        /// </summary>
        public static double dInvalidSlope = 999999999999999.0;

        /// <summary>
        /// Asks for two Line entities and, when they are coplanar and not parallel, adds an Xline
        /// through their intersection that halves the angle on the sides the user picked. Otherwise
        /// the transaction ends without Commit and nothing is added.
        /// </summary>
        public void Bisector()
        {
            Document oDocument = Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager.MdiActiveDocument;
            Database db = oDocument.Database;
            Editor ed = oDocument.Editor;

            PromptEntityOptions opt1 =
              new PromptEntityOptions("\nSelect the first line: ");

            opt1.SetRejectMessage("Selected object is not a line !");
            opt1.AddAllowedClass(typeof(Line), true);

            PromptEntityResult res1 = ed.GetEntity(opt1);

            if (res1.Status != PromptStatus.OK)
                return;

            // PickedPoint is in UCS coordinates. Transforming it by CurrentUserCoordinateSystem
            // puts it in WCS, where the Line endpoints are stored.
            Point3d pickPt1 =
              res1.PickedPoint.TransformBy(ed.CurrentUserCoordinateSystem);

            ObjectId selectedLine1 = res1.ObjectId;

            // The same options, including the Line-only filter, are reused for the second pick.
            opt1.Message =
              "\nSelect the second line: ";

            res1 = ed.GetEntity(opt1);

            if (res1.Status != PromptStatus.OK)
                return;

            Point3d pickPt2 =
              res1.PickedPoint.TransformBy(ed.CurrentUserCoordinateSystem);

            ObjectId selectedLine2 = res1.ObjectId;

            using (Transaction tr = db.TransactionManager.StartTransaction())
            {
                Line l1 =
                  (Line)tr.GetObject(selectedLine1, OpenMode.ForRead);

                Line l2 =
                  (Line)tr.GetObject(selectedLine2, OpenMode.ForRead);

                // Line3d is unbounded, so the intersection may lie beyond the ends of either drawn
                // line.
                Line3d line3d1 =
                  new Line3d(l1.StartPoint, l1.EndPoint);

                Line3d line3d2 =
                  new Line3d(l2.StartPoint, l2.EndPoint);

                Plane p;

                if (line3d1.IsCoplanarWith(line3d2, out p) &&
                   !line3d1.IsParallelTo(line3d2))
                {
                    Point3d ptIntersect =
                      line3d1.IntersectWith(line3d2)[0];

                    Vector3d vec1 =
                      line3d1.Direction;

                    Vector3d vec2 =
                      line3d2.Direction;

                    // Each direction is flipped to point from the intersection toward its pick
                    // point, so the bisector falls inside the picked angle. Lines along X and Y,
                    // picked at positive X and Y, give (1,0,0) and (0,1,0) and a 45 degree
                    // bisector. Picking the first line at negative X flips it to (-1,0,0) and
                    // gives 135 degrees.
                    if (vec1.DotProduct(ptIntersect.GetVectorTo(pickPt1)) < 0)
                        vec1 = vec1.Negate();

                    if (vec2.DotProduct(ptIntersect.GetVectorTo(pickPt2)) < 0)
                        vec2 = vec2.Negate();

                    // Halving does not change the direction, and GetNormal below rescales the
                    // vector to unit length.
                    Vector3d bisector = (vec1 + vec2) / 2.0;

                    Xline xl =
                      new Xline();

                    xl.UnitDir =
                      bisector.GetNormal();

                    xl.BasePoint =
                      ptIntersect;

                    // The Xline goes into whichever space is current, model or paper.
                    BlockTableRecord currSpace =
                      (BlockTableRecord)tr.GetObject(
                        db.CurrentSpaceId, OpenMode.ForWrite
                      );

                    currSpace.AppendEntity(xl);
                    // Registering the new object with the transaction lets Commit write it, and
                    // the object is closed together with the transaction.
                    tr.AddNewlyCreatedDBObject(xl, true);

                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Polar offset in the XY plane, with the angle in radians counterclockwise from +X and Z
        /// always 0. From (1,1) at pi/2 and distance 2 the result is (1,3,0).
        /// </summary>
        public static Point3d csGetPoint2dAtAngleAndDistance(Point3d pStart, double dAngle, double dDistance)
        {
            return new Point3d( pStart.X + dDistance * Math.Cos( dAngle ), pStart.Y + dDistance * Math.Sin( dAngle ), 0.0);
        }

        public static Point3d IntersectionLineLine(Point3d p1a, Point3d p1b, Point3d p2a, Point3d p2b)
        {
            //take out z for now:
            double x1 = p1a.X;
            double y1 = p1a.Y;
            double z1 = p1a.Z;

            double x2 = p1b.X;
            double y2 = p1b.Y;
            double z2 = p1b.Z;

            double x3 = p2a.X;
            double y3 = p2a.Y;
            double z3 = p2a.Z;

            double x4 = p2b.X;
            double y4 = p2b.Y;
            double z4 = p2b.Z;

            // uA and uB give how far along each segment the crossing lies. For (0,0)-(2,2) and
            // (0,2)-(2,0) the shared denominator is 8, uA and uB are both 0.5, and the result is
            // (1,1,0). Parallel segments make the denominator 0, and the resulting infinity or NaN
            // fails every comparison below, so pInvalidPoint is returned.
            double uA = ((x3 - x1) * (y3 - y4) - (y3 - y1) * (x3 - x4)) / ((x2 - x1) * (y3 - y4) - (y2 - y1) * (x3 - x4));
            double uB = ((x2 - x1) * (y3 - y1) - (y2 - y1) * (x3 - x1)) / ((x2 - x1) * (y3 - y4) - (y2 - y1) * (x3 - x4));

            // The bounds are inclusive, so segments that touch only at an endpoint still
            // intersect.
            if (uA >= 0 && uA <= 1 && uB >= 0 && uB <= 1)
            {
                return new Point3d(x1 + uA * (x2 - x1), y1 + uA * (y2 - y1), 0);
            }
            else
            {
                return pInvalidPoint;
            }
        }

        /// <summary>
        /// Returns one intersection of the segment with the arc that runs counterclockwise from
        /// ArcAngleStart to ArcAngleEnd in radians, or pInvalidPoint when none lies on the arc.
        /// When two points qualify, the later one in the circle results wins.
        /// </summary>
        public static Point3d IntersectionLineArc(Point3d ArcCenter, double ArcRadius, double ArcAngleStart, double ArcAngleEnd, Point3d LineStart, Point3d LineEnd)
        {
            double distanceTolerance = 0.005; //tolerance measured in drawing units
            Point3dCollection p3dCC = new Point3dCollection();

            p3dCC = IntersectionLineCircle(ArcCenter, ArcRadius, LineStart, LineEnd);
            Point3d pReturn = pInvalidPoint;
            double dblAngle1End = 0.0;

            Point3d pArcPoint1AngleStart = csGetPoint2dAtAngleAndDistance(ArcCenter, ArcAngleStart, ArcRadius);
            Point3d pArcPoint2AngleEnd = csGetPoint2dAtAngleAndDistance(ArcCenter, ArcAngleEnd, ArcRadius);

            foreach (Point3d p3d in p3dCC)
            {
                dblAngle1End = Math.Atan2(p3d.Y - ArcCenter.Y,
                                          p3d.X - ArcCenter.X);
                // Atan2 gives a value between -pi and pi, so angles below the start are raised by
                // 2pi to compare them on the same turn. Any point can fall strictly between the
                // angles only when ArcAngleEnd is greater than ArcAngleStart.
                if (dblAngle1End < ArcAngleStart) dblAngle1End += 2 * Math.PI;

                // Interior angles are tested strictly, and the arc endpoints by a 0.005 distance
                // instead. For an arc from 0 to pi/2 about the origin with radius 1, (0,1) has
                // angle exactly pi/2: it fails the strict test but matches the end point. The
                // point (0,-1) is raised to 3pi/2 and is rejected.
                if ((((dblAngle1End > ArcAngleStart) && (dblAngle1End < ArcAngleEnd))) ||
                   csCoordinatesAreCoincident(p3d, pArcPoint1AngleStart, distanceTolerance) ||
                   csCoordinatesAreCoincident(p3d, pArcPoint2AngleEnd, distanceTolerance))
                {
                    pReturn = p3d;
                }
            }
            return pReturn;
        }

        /// <summary>
        /// Finds where the segment meets the circle in the XY plane. It returns only points within
        /// the segment's extent, allowing 0.005 drawing units, and places them at the centre's Z.
        /// </summary>
        public static Point3dCollection IntersectionLineCircle(Point3d Center, double Radius, Point3d StartPoint, Point3d Endpoint)
        {
            double X0, Y0, X11, Y11, X21, Y21, _distanceTolerance, _muchSmallestDistanceVal, dSlope;
            double TEMPQUAD1, TEMPPUSHX, TEMPPUSHY;
            Point3dCollection Intersections = new Point3dCollection();
            _distanceTolerance = 0.005; //tolerance measured in drawing units
            _muchSmallestDistanceVal = 0.00001; //much smalled than a sq root result determines identical points


            // sequence starts with lowest X value;  if we have two identical X values, the line is vertical
            if (Endpoint.X > StartPoint.X)
            {
                X11 = StartPoint.X;
                Y11 = StartPoint.Y;

                X21 = Endpoint.X;
                Y21 = Endpoint.Y;
            }
            else if (Endpoint.X < StartPoint.X)
            {
                X11 = Endpoint.X;
                Y11 = Endpoint.Y;

                X21 = StartPoint.X;
                Y21 = StartPoint.Y;
            }
            else if (StartPoint.Y > Endpoint.Y)
            {
                X11 = StartPoint.X;
                Y11 = Endpoint.Y;

                X21 = StartPoint.X;
                Y21 = StartPoint.Y;
            }
            else // vertical line:  startpoint has lower Y
            {
                X11 = StartPoint.X;
                Y11 = StartPoint.Y;

                X21 = StartPoint.X;
                Y21 = Endpoint.Y;
            }

            X0 = Center.X;
            Y0 = Center.Y;

            // see if we have an identical X value on both points; if so, we have a vertical line
            if ((Math.Abs(X11 - X21) < 0.0000001)) 
            {
                dSlope = dInvalidSlope; // same as 999999999999999 in COGO
            }
            else
            {
                dSlope = (Y21 - Y11) / (X21 - X11);
            }


            if (dSlope == dInvalidSlope)
            {
                // Vertical line case - also make sure line does not start on right of circle - doesn't intersect

                if (X11 < X0 - Radius || X11 > X0 + Radius)
                {
                    Intersections.Add(pInvalidPoint);
                }
                else if (X11 > X0 - Radius && X11 < X0 + Radius)
                {
                    // This is the half chord length. With centre (0,0), radius 5 and x = 3 it is
                    // 4, giving candidates y = 4 and y = -4. For a segment from y = -10 to y = 2,
                    // only (3,-4) survives the range checks.
                    TEMPQUAD1 = Math.Sqrt(Math.Pow(Radius, 2) - Math.Pow(X11 - X0, 2));

                    TEMPPUSHY = Y0 + TEMPQUAD1;
                    TEMPPUSHX = X11;

                    if (TEMPPUSHY > Y11 || Math.Abs(TEMPPUSHY - Y11) <= _distanceTolerance)
                    {
                        if (TEMPPUSHY < Y21 || Math.Abs(TEMPPUSHY - Y21) <= _distanceTolerance)
                        {
                            Intersections.Add(new Point3d(TEMPPUSHX, TEMPPUSHY, Center.Z));
                        }
                    }

                    TEMPPUSHY = Y0 - TEMPQUAD1;
                    TEMPPUSHX = X11;
                    if (TEMPPUSHY > Y11 || Math.Abs(TEMPPUSHY - Y11) <= _distanceTolerance)
                    {
                        if (TEMPPUSHY < Y21 || Math.Abs(TEMPPUSHY - Y21) <= _distanceTolerance)
                        {
                            Intersections.Add(new Point3d(TEMPPUSHX, TEMPPUSHY, Center.Z));
                        }
                    }

                }
                else if (Math.Abs(X11 - (X0 - Radius)) <= _distanceTolerance)
                {
                    Intersections.Add(new Point3d(X0 - Radius, Y0, Center.Z));
                }
                else if (Math.Abs(X11 - (X0 + Radius)) <= _distanceTolerance)
                {
                    Intersections.Add(new Point3d(X0 + Radius, Y0, Center.Z));
                }
                else
                {
                    Intersections.Add(pInvalidPoint);
                }
            }
            else
            {
                // create Linear equation of the line connecting both ends by converting normal equation into general form

                double slope = (Y21 - Y11) / (X21 - X11);
                // The line y = slope*x + C is rewritten as slope*x + A*y + C = 0 with A = -1, the
                // general form the formulas below use.
                double A = -1;
                double C = Y11 - (slope * X11);

                double TESTQUAD;
                // TESTQUAD is the squared radius times (slope squared + A squared), minus the
                // squared value of the line equation at the centre. It is negative when the line
                // is farther from the centre than the radius, and then nothing is added.
                TESTQUAD = Math.Pow(Radius, 2) * (Math.Pow(slope, 2) + Math.Pow(A, 2)) - Math.Pow((slope * X0) + (A * Y0) + C, 2); // From second equation of linear algerba below

                if (TESTQUAD >= 0) //Should yield two points.If only one: Case (TESTQUAD < ..)
                {
                    // Values under 1e-5 count as a tangent, and the single point is the foot of
                    // the perpendicular from the centre to the line.
                    if (TESTQUAD < _muchSmallestDistanceVal)
                    {
                        // Specific case of only one Intersection point  --> Tangential line case
                        double Xtangential = (Math.Pow(A, 2) * X0 + (slope * A) * (Y0 * -1) + (slope * C * -1)) / (Math.Pow(slope, 2) + Math.Pow(A, 2));
                        double Ytangential = (Math.Pow(slope, 2) * Y0 + (slope * A) * (X0 * -1) + (A * C * -1)) / (Math.Pow(slope, 2) + Math.Pow(A, 2));

                        if (Xtangential > X11 || Math.Abs(Xtangential - X11) <= _distanceTolerance)
                        {
                            if (Xtangential < X21 || Math.Abs(Xtangential - X21) <= _distanceTolerance)
                            {
                                // only co-linear points within the segment count as an intersection
                                if (((Ytangential > Y11 || Math.Abs(Ytangential - Y11) <= _distanceTolerance) &&
                                     (Ytangential < Y21 || Math.Abs(Ytangential - Y21) <= _distanceTolerance)) ||
                                    ((Ytangential < Y11 || Math.Abs(Ytangential - Y11) <= _distanceTolerance) &&
                                     (Ytangential > Y21 || Math.Abs(Ytangential - Y21) <= _distanceTolerance)))
                                {
                                    Intersections.Add(new Point3d(Xtangential, Ytangential, Center.Z));
                                }
                            }
                        }
                    }
                    else
                    {
                        double SQRESULT = Math.Sqrt(TESTQUAD);

                        double Arithmetic_INTERMEXPRES = Math.Pow(slope, 2) + Math.Pow(A, 2);

                        // The two points lie on either side of the foot of the perpendicular,
                        // offset by SQRESULT along (A, -slope), the line's direction. For centre
                        // (0,0), radius 5 and a segment from (-10,0) to (10,0), slope and C are 0,
                        // TESTQUAD is 25 and SQRESULT is 5, giving (-5,0) and (5,0).
                        double Xpoint1 = ((Math.Pow(A, 2) * X0) + ((slope * A)*(Y0*-1)) + ((slope * C)*(-1)) + (SQRESULT * A)) / Arithmetic_INTERMEXPRES;
                        double Ypoint1 = ((Math.Pow(slope, 2) * Y0) + ((slope * A)*(X0*-1)) + (A*C*(-1)) + (SQRESULT * slope*(-1))) / Arithmetic_INTERMEXPRES;
                        
                        // Treating points outside of the starter and ending of the segment
                        if (Xpoint1 > X11 || Math.Abs(Xpoint1 - X11) <= _distanceTolerance)
                        {
                            if (Xpoint1 < X21 || Math.Abs(Xpoint1 - X21) <= _distanceTolerance)
                            {
                                // Y may rise or fall along the segment depending on the sign of
                                // the slope, so Y is accepted between Y11 and Y21 in either order.
                                if (((Ypoint1 > Y11 || Math.Abs(Ypoint1 - Y11) <= _distanceTolerance)
                                     && (Ypoint1 < Y21 || Math.Abs(Ypoint1 - Y21) <= _distanceTolerance)) ||
                                    ((Ypoint1 < Y11 || Math.Abs(Ypoint1 - Y11) <= _distanceTolerance) &&
                                     (Ypoint1 > Y21 || Math.Abs(Ypoint1 - Y21) <= _distanceTolerance)))
                                {
                                    Intersections.Add(new Point3d(Xpoint1, Ypoint1, Center.Z));
                                }
                            }
                        }
                        
                        double Xpoint2 = ((Math.Pow(A, 2) * X0) + ((slope * A)*(Y0* -1)) + ((slope * C)*(-1)) + (SQRESULT * A * -1)) / Arithmetic_INTERMEXPRES;
                        double Ypoint2 = ((Math.Pow(slope, 2) * Y0) + ((slope * A)*(X0* -1)) + (A*C*(-1)) + (SQRESULT * slope)) / Arithmetic_INTERMEXPRES;

                        if (Xpoint2 > X11 || Math.Abs(Xpoint2 - X11) <= _distanceTolerance)
                        {
                            if (Xpoint2 < X21 || Math.Abs(Xpoint2 - X21) <= _distanceTolerance)
                            {
                                if (((Ypoint2 > Y11 || Math.Abs(Ypoint2 - Y11) <= _distanceTolerance)
                                     && (Ypoint2 < Y21 || Math.Abs(Ypoint2 - Y21) <= _distanceTolerance)) ||
                                    ((Ypoint2 < Y11 || Math.Abs(Ypoint2 - Y11) <= _distanceTolerance) &&
                                     (Ypoint2 > Y21 || Math.Abs(Ypoint2 - Y21) <= _distanceTolerance)))
                                {
                                    Intersections.Add(new Point3d(Xpoint2, Ypoint2, Center.Z));
                                }
                            }
                        }
                    }
                }
            }

            return Intersections;
        }

        /// <summary>
        /// AutoCAD's IntersectWith with OnBothOperands keeps only points that lie on both entities
        /// as drawn. The first point found is returned, or pInvalidPoint if there is none.
        /// </summary>
        public static Point3d IntersectionObjectsLineArc(Line oLine, Arc oArc)
        {
            Point3dCollection p3dCollection = new Point3dCollection();
            oLine.IntersectWith(oArc, Intersect.OnBothOperands, p3dCollection, IntPtr.Zero, IntPtr.Zero);
            if (p3dCollection.Count > 0)
            {
                return new Point3d(p3dCollection[0].X, p3dCollection[0].Y, p3dCollection[0].Z);
            }
            else
            {
                return pInvalidPoint;
            }
        }

        /// <summary>
        /// Works like IntersectionObjectsLineArc but for two Line entities, and this one is an
        /// instance method.
        /// </summary>
        public Point3d IntersectionObjectsLineLine(Line oLine1, Line oLine2)
        {
            Point3dCollection p3dCollection = new Point3dCollection();
            oLine1.IntersectWith(oLine2, Intersect.OnBothOperands, p3dCollection, IntPtr.Zero, IntPtr.Zero);
            if (p3dCollection.Count > 0)
            {
                return new Point3d(p3dCollection[0].X, p3dCollection[0].Y, p3dCollection[0].Z);
            }
            else
            {
                return pInvalidPoint;
            }
        }

        public Point3d IntersectionObjectIdsLineLine(ObjectId oLine1, DBObject oLine2)
        {
            Point3dCollection p3dCollection = new Point3dCollection();
            if (p3dCollection.Count > 0)
            {
                return new Point3d(p3dCollection[0].X, p3dCollection[0].Y, p3dCollection[0].Z);
            }
            else
            {
                return pInvalidPoint;
            }
        }

        /// <summary>
        /// Inclusive 3D distance test: points exactly dTolerance apart count as coincident.
        /// </summary>
        public static Boolean csCoordinatesAreCoincident(Point3d p1, Point3d p2, double dTolerance)
        {
            if (Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2) + Math.Pow(p2.Z - p1.Z, 2)) <= dTolerance)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Computes the same 3D distance as csDistancePoints3d, so (0,0,0) to (3,4,0) gives 5.
        /// </summary>
        public static double DistanceAse(Point3d dPoint1, Point3d dPoint2)
        {
            double x1 = dPoint1.X;
            double y1 = dPoint1.Y;
            double z1 = dPoint1.Z;

            double x2 = dPoint2.X;
            double y2 = dPoint2.Y;
            double z2 = dPoint2.Z;

            return Math.Sqrt(Math.Pow(dPoint2.X - dPoint1.X, 2) + Math.Pow(dPoint2.Y - dPoint1.Y, 2) + Math.Pow(dPoint2.Z - dPoint1.Z, 2));
        }

        public static double csDistancePoints3d(Point3d p1, Point3d p2)
        {
            return Math.Sqrt(Math.Pow(p2.X - p1.X, 2) + Math.Pow(p2.Y - p1.Y, 2) + Math.Pow(p2.Z - p1.Z, 2));
        }

        /// <summary>
        /// 90 degrees gives pi/2.
        /// </summary>
        public static double csDegreesToRadians(double dDegrees)
        {
            return Math.PI * (dDegrees / 180.0);
        }

        /// <summary>
        /// pi radians gives 180 degrees.
        /// </summary>
        public static double csRadiansToDegrees(double dRadians)
        {
            return 180.0 * (dRadians / Math.PI);
        }

    }
}

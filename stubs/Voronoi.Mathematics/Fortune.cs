// Replacement for the Voronoi.Mathematics library: only the members that src/view/VoronoiForm.cs
// calls. NetTopologySuite computes the diagrams; System.Drawing draws them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using NetTopologySuite.Geometries;
using NetTopologySuite.Triangulate;

namespace Voronoi.Mathematics
{
  public class Vector : IEquatable<Vector>
  {
    private readonly double[] m_coordinates;

    public Vector(double[] coordinates) => m_coordinates = coordinates;

    internal Coordinate Coordinate => new Coordinate(m_coordinates[0], m_coordinates[1]);

    public bool Equals(Vector other) => other != null && m_coordinates.SequenceEqual(other.m_coordinates);
    public override bool Equals(object obj) => Equals(obj as Vector);
    public override int GetHashCode() => m_coordinates.Aggregate(17, (hash, c) => hash * 31 + c.GetHashCode());
  }

  public static class Fortune
  {
    public static Bitmap GetDelaunayTriangulation(int width, int height, IEnumerable<Vector> points)
    {
      List<Coordinate> sites = Sites(points);
      var builder = new DelaunayTriangulationBuilder();
      builder.SetSites(sites);
      return Draw(width, height, sites, builder.GetEdges(new GeometryFactory()));
    }

    public static Bitmap GetVoronoyMap(int width, int height, IEnumerable<Vector> points)
    {
      List<Coordinate> sites = Sites(points);
      var builder = new VoronoiDiagramBuilder();
      builder.SetSites(sites);
      builder.ClipEnvelope = new Envelope(0, width, 0, height);
      return Draw(width, height, sites, builder.GetDiagram(new GeometryFactory()));
    }

    private static List<Coordinate> Sites(IEnumerable<Vector> points) => points.Select(p => p.Coordinate).ToList();

    private static Bitmap Draw(int width, int height, List<Coordinate> sites, Geometry lines)
    {
      var bitmap = new Bitmap(width, height);
      using (var graphics = Graphics.FromImage(bitmap))
      {
        graphics.Clear(Color.White);
        for (int i = 0; i < lines.NumGeometries; i++)
        {
          graphics.DrawLines(Pens.Black, lines.GetGeometryN(i).Coordinates.Select(c => new PointF((float)c.X, (float)c.Y)).ToArray());
        }
        foreach (Coordinate c in sites)
        {
          graphics.FillEllipse(Brushes.Red, (float)c.X - 2, (float)c.Y - 2, 4, 4);
        }
      }
      return bitmap;
    }
  }
}

/*
 * Draws 150 random points as either a Delaunay triangulation or a Voronoi map in a picture box.
 * RegenerateDiagram refills the shared points set. Each handler asks Fortune for a fresh 640x480
 * bitmap, disposes the image it replaces and shows the new one. The constructor starts in the
 * Delaunay view, which matches the radio button checked by default.
 */
using Voronoi.Mathematics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace vs.com.galretro.dds.util.voronoi.view
{
  public partial class VoronoiForm : Form
  {
    private HashSet<Vector> points = new HashSet<Vector>();
    private Random r = new Random();
    public VoronoiForm()
    {
      InitializeComponent();
      RegenerateDiagram();
      this.pbxVisialization.Image = Fortune.GetDelaunayTriangulation(640, 480, points);
    }

    private void RegenerateDiagram()
    {
      points.Clear();
      // x falls in 10–610 and y in 10–460, inside the 640x480 bitmap. Because points is a HashSet,
      // an exact duplicate would leave fewer than 150.
      for (int i = 0; i < 150; i++)
      {
        points.Add(new Vector(new double[]{10 + r.NextDouble() * 600,
                                                10 + r.NextDouble() * 450}));
      }
    }

    private void btnRebuild_Click(object sender, EventArgs e)
    {
      this.RegenerateDiagram();

      // The view to draw after regenerating follows whichever radio button is checked.
      if (this.rbtDelaunay.Checked)
      {
        Bitmap img = Fortune.GetDelaunayTriangulation(640, 480, points);
        this.pbxVisialization.Image?.Dispose();
        this.pbxVisialization.Image = img;
      }
      else
      {
        Bitmap img = Fortune.GetVoronoyMap(640, 480, points);
        this.pbxVisialization.Image?.Dispose();
        this.pbxVisialization.Image = img;
      }
    }

    /// <summary>
    /// Switching views redraws the current points without regenerating them.
    /// </summary>
    private void rbtVoronoi_CheckedChanged(object sender, EventArgs e)
    {
      Bitmap img = Fortune.GetVoronoyMap(640, 480, points);
      this.pbxVisialization.Image?.Dispose();
      this.pbxVisialization.Image = img;
    }

    private void rbtDelaunay_CheckedChanged(object sender, EventArgs e)
    {
      Bitmap img = Fortune.GetDelaunayTriangulation(640, 480, points);
      this.pbxVisialization.Image?.Dispose();
      this.pbxVisialization.Image = img;
    }
  }
}

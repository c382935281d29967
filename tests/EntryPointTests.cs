/*
 * Drives EntryPoint the way the host does and checks the window it opens. The lifecycle tests call
 * start() on a pool task, find the window through the private field m_vrnf, and read heartbeat and
 * failure entries from a recording log before calling stop(). The drawing tests open the window
 * with show(), read the form's private point set, and run their checks on the window's thread.
 * Each drawn picture is compared by PNG bytes with a Fortune bitmap built from the same points.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DCIHost;
using Voronoi.Mathematics;
using vs.com.dalbero.quabenex.easbu.dci.ped.itf;
using vs.com.galretro.dds.util.voronoi;
using vs.com.galretro.dds.util.voronoi.view;
using Xunit;

public class EntryPointTests
{
  /// <summary>
  /// Keeps each entry as "level message". The queue is concurrent because entries come from other
  /// threads. With FailHeartbeats set, every heartbeat write throws, which exercises the
  /// failing-heartbeat path.
  /// </summary>
  private class RecordingLog : IDCILog
  {
    public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
    public bool FailHeartbeats;

    public void write(int level, string message, object value)
    {
      if (FailHeartbeats && message == "onHeartBeating") throw new InvalidOperationException("heartbeat refused");
      Messages.Enqueue(level + " " + message);
    }
  }

  // Waits until the window that the entry point opened is shown by a thread of its own, so that it takes
  // Invoke and its controls can be clicked.
  private static VoronoiForm WaitForWindow(EntryPoint entryPoint)
  {
    FieldInfo window = typeof(EntryPoint).GetField("m_vrnf", BindingFlags.NonPublic | BindingFlags.Instance);
    // InvokeRequired is true only once the form's handle exists on a thread other than the test's.
    WaitUntil(() => window.GetValue(entryPoint) is Form form && form.InvokeRequired && form.Visible);
    return (VoronoiForm)window.GetValue(entryPoint);
  }

  private static void WaitUntil(Func<bool> condition)
  {
    // Polls up to 200 times at 50 ms, about 10 s, then asserts once more so that a timeout fails
    // the test.
    for (int i = 0; i < 200 && !condition(); i++) Thread.Sleep(50);
    Assert.True(condition());
  }

  // start() has returned true within 5 s.
  private static async Task<bool> ReturnedTrue(Task<bool> started) =>
    await Task.WhenAny(started, Task.Delay(5000)) == started && await started;

  [Fact]
  public async Task HostStartsBeatsAndStopsOnce()
  {
    var log = new RecordingLog();
    var entryPoint = new EntryPoint(new Configuration(), log);
    Assert.True(entryPoint.init());
    Task<bool> started = Task.Run(() => entryPoint.start());
    VoronoiForm window = WaitForWindow(entryPoint);
    // The stub DCIProcessLife writes each heartbeat at level 0.
    WaitUntil(() => log.Messages.Contains("0 onHeartBeating"));

    entryPoint.stop();
    Assert.True(window.IsDisposed);
    Assert.True(await ReturnedTrue(started));
    // A second stop() must not throw.
    entryPoint.stop();
  }

  [Fact]
  public async Task FailedHeartbeatIsLoggedAndWindowClosedByUserIsLeftAlone()
  {
    var log = new RecordingLog { FailHeartbeats = true };
    var entryPoint = new EntryPoint(new Configuration(), log);
    Task<bool> started = Task.Run(() => entryPoint.start());
    VoronoiForm window = WaitForWindow(entryPoint);
    // Two level-5 entries mean that more than one failure has been logged while the plug-in kept
    // running.
    WaitUntil(() => log.Messages.Count(m => m.StartsWith("5 ")) >= 2);

    // Closes the window on its own thread, as a user would, so stop() then meets a window that is
    // already closed.
    window.Invoke(new MethodInvoker(window.Close));
    entryPoint.stop();
    Assert.True(await ReturnedTrue(started));
  }

  [Fact]
  public async Task StopRightAfterStartEndsTheWindowThread()
  {
    var entryPoint = new EntryPoint(new Configuration(), new RecordingLog());
    Task<bool> started = Task.Run(() => entryPoint.start());
    // stop() may run before the window exists. The window thread read below must still end within
    // 5 s.
    entryPoint.stop();
    Assert.True(await ReturnedTrue(started));
    var thread = (Thread)typeof(EntryPoint).GetField("m_thdVoronoiForm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(entryPoint);
    Assert.True(thread.Join(5000));
  }

  /// <summary>
  /// Image has no value equality, so the encoded PNG bytes are compared instead.
  /// </summary>
  private static byte[] Png(Image image)
  {
    var stream = new MemoryStream();
    image.Save(stream, ImageFormat.Png);
    return stream.ToArray();
  }

  // Opens the window as the host does, and runs the checks on the window's own thread.
  private static void OnWindow(Action<VoronoiForm, HashSet<Vector>, PictureBox> check)
  {
    var entryPoint = new EntryPoint(new Configuration(), new RecordingLog());
    Assert.Equal(1, entryPoint.show());
    VoronoiForm window = WaitForWindow(entryPoint);
    var points = (HashSet<Vector>)typeof(VoronoiForm).GetField("points", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
    try
    {
      // Control.Invoke rethrows an exception from check on the test thread, so a failed assertion
      // still fails the test.
      window.Invoke(new MethodInvoker(() => check(window, points, (PictureBox)window.Controls.Find("pbxVisialization", true)[0])));
    }
    finally
    {
      // Stops even when a check fails, so the window thread does not outlive the test.
      entryPoint.stop();
    }
  }

  [Fact]
  public void WindowOpensWithTheDelaunayTriangulation()
  {
    OnWindow((window, points, picture) =>
    {
      Assert.Equal(new Size(640, 480), picture.Image.Size);
      Assert.InRange(points.Count, 140, 150);
      Assert.Equal(Png(Fortune.GetDelaunayTriangulation(640, 480, points)), Png(picture.Image));
      // Matching the Delaunay rendering and differing from the Voronoi one shows which diagram is
      // drawn at start.
      Assert.NotEqual(Png(Fortune.GetVoronoyMap(640, 480, points)), Png(picture.Image));
    });
  }

  [Fact]
  public void OptionsAndRegenerateDrawTheCheckedDiagram()
  {
    OnWindow((window, points, picture) =>
    {
      Func<string, Control> find = name => window.Controls.Find(name, true)[0];
      Image first = picture.Image;
      ((RadioButton)find("rbtVoronoi")).Checked = true;
      // A disposed GDI+ image throws ArgumentException on Width, so this shows the form disposed
      // the old picture when it redrew.
      Assert.Throws<ArgumentException>(() => first.Width);
      Assert.Equal(Png(Fortune.GetVoronoyMap(640, 480, points)), Png(picture.Image));

      var before = new HashSet<Vector>(points);
      ((Button)find("btnRebuild")).PerformClick();
      // Rebuild refills the same set instance with new points. The picture is then redrawn from
      // them with the diagram that is still checked.
      Assert.False(points.SetEquals(before));
      Assert.Equal(Png(Fortune.GetVoronoyMap(640, 480, points)), Png(picture.Image));

      ((RadioButton)find("rbtDelaunay")).Checked = true;
      Assert.Equal(Png(Fortune.GetDelaunayTriangulation(640, 480, points)), Png(picture.Image));
      ((Button)find("btnRebuild")).PerformClick();
      Assert.Equal(Png(Fortune.GetDelaunayTriangulation(640, 480, points)), Png(picture.Image));
    });
  }
}

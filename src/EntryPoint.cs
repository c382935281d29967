/*
 * Hosts a Windows Forms Voronoi/Delaunay viewer inside the DCI application lifecycle. start()
 * opens the form on its own thread through show(), then blocks, sending a heartbeat every three
 * seconds until the base reports it is stopped. stop() sets the shared IsTaskDisposing flag, waits
 * for the form thread, and closes the form on that thread. The constructor stores the
 * configuration in DDSHelper before any other call.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using vs.com.dalbero.evdalor.easbu.dci.ped.impl;
using vs.com.dalbero.evdalor.easbu.dci.ped.itf;
using vs.com.galretro.dds.util.voronoi.util;
using vs.com.galretro.dds.util.voronoi.view;
using vs.com.dalbero.quabenex.easbu.dci.ped.itf;

namespace vs.com.galretro.dds.util.voronoi
{
  public class EntryPoint : DCIApplicationBase, IVoronoiGraph
  {
    public int show()
    {
      // The form runs its own message loop on a separate thread, so start() can keep running its
      // heartbeat loop at the same time.
      m_thdVoronoiForm = new Thread(() =>
      {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        m_vrnf = new VoronoiForm();
        m_vrnf.FormClosed += new FormClosedEventHandler((object sender, FormClosedEventArgs e) =>
        {
        });
        // If stop() has already set IsTaskDisposing, the form is never shown and the thread just
        // ends.
        if (!base.IsTaskDisposing) Application.Run(m_vrnf);
        Application.ExitThread();
        Console.WriteLine("EntryPoint\\IVoronoiGraph.challenge: m_thdVoronoiForm is done.");
      });
      m_thdVoronoiForm.Start();
      // Returns 1 as soon as the thread starts, before the form is visible.
      return 1;
    }
    public EntryPoint(IDCIConfiguration idcic, IDCILog idcil) : base(idcic, idcil)
    {
      DDSHelper.IDCIConfiguration = idcic;
    }

    public override bool init()
    {
      base.init();
      Console.Out.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().FullName + ": init() is called.");
      return true;
    }
    public override bool start()
    {
      base.start();
      Console.Out.WriteLine(System.Reflection.Assembly.GetExecutingAssembly().FullName + ": start() is called.");
      // 開始 開始 程式碼

      show();
      // Blocks the caller of start() until the base reports it is stopped. A failed heartbeat is
      // logged at level 5 and the loop goes on.
      while (!base.IsStopped)
      {
        try
        {
          this.DCIProcessLife.onHeartBeating();
        }
        catch (Exception ex)
        {
          log(5, "Intertimer_Tick(): DCIProcessLife.onHeartBeating(): is failed.\n" + ex);
        }
        Thread.Sleep(3000);
      }
      Console.Out.WriteLine("EntryPoint.Intertimer_Tick(): down.");

      // 結束 開始 程式碼
      return true;

    }

    public override void stop()
    {
      // A repeated call returns at once, so the close and base.stop() happen only once.
      if (base.IsTaskDisposing) return;
      base.IsTaskDisposing = true;
      // A form thread that sees the flag does not open the form; one that has passed it gets its
      // form's handle before Invoke can reach the form.
      while (m_thdVoronoiForm != null && m_thdVoronoiForm.IsAlive && (m_vrnf == null || !m_vrnf.IsHandleCreated))
        Thread.Sleep(10);
      if (m_vrnf != null && !m_vrnf.IsDisposed && m_vrnf.IsHandleCreated)
      {
        // Close has to run on the form's own thread. Invoke blocks until it has finished there.
        m_vrnf.Invoke(new MethodInvoker(delegate ()
        {
          m_vrnf.Close();
        }));
        Console.Out.WriteLine("{0}: stop() is called: m_vrnf.Close() is called.", System.Reflection.Assembly.GetExecutingAssembly().FullName);
      }
      m_vrnf = null;
      base.stop();
    }

    /// <summary>
    /// VoronoiForm 不允許重新建立新執行緒，但允許以 this.Invoke 的方式來存取其內容
    /// </summary>
    private VoronoiForm m_vrnf;
    private Thread m_thdVoronoiForm = null;
  }
}

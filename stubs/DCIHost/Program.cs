// Stands in for the DCI host: creates the plug-in, calls init(), runs start() on its own thread, and
// when Enter is pressed or input ends, calls stop() and waits for start() to return.
using System;
using System.Collections.Generic;
using System.Threading;
using vs.com.dalbero.evdalor.easbu.dci.ped.itf;
using vs.com.dalbero.quabenex.easbu.dci.ped.itf;
using vs.com.galretro.dds.util.voronoi;

namespace DCIHost
{
  public class Program
  {
    public static void Main()
    {
      var application = new EntryPoint(new Configuration(), new ConsoleLog());
      if (!application.init()) return;
      var starter = new Thread(() => application.start());
      starter.Start();
      Console.ReadLine();
      application.stop();
      starter.Join();
    }
  }

  public class Configuration : IDCIConfiguration
  {
    public IDictionary<string, object> GlobalParamMap { get; } = new Dictionary<string, object> { ["IsDebug"] = "0" };
  }

  public class ConsoleLog : IDCILog
  {
    public void write(int level, string message, object value) => Console.WriteLine("{0} [{1}] {2} {3}", DateTime.Now.ToString("HH:mm:ss"), level, message, value);
  }
}

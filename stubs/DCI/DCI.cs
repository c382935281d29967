// Stand-in for the DCI host framework: only the members that src/ calls. The host program that
// creates, starts and stops the plug-in is stubs/DCIHost.
using System.Collections.Generic;
using vs.com.dalbero.evdalor.easbu.dci.ped.itf;
using vs.com.dalbero.quabenex.easbu.dci.ped.itf;

namespace vs.com.dalbero.evdalor.easbu.dci.ped.itf
{
  public interface IDCIConfiguration
  {
    IDictionary<string, object> GlobalParamMap { get; }
  }
}

namespace vs.com.dalbero.quabenex.easbu.dci.ped.itf
{
  public interface IDCILog
  {
    void write(int level, string message, object value);
  }

  // The plug-in passes levels as plain numbers (5 for a failure); no named level is used.
  public enum DCILogLevel
  {
  }
}

namespace vs.com.dalbero.evdalor.easbu.dci.ped.impl
{
  public abstract class DCIApplicationBase
  {
    private readonly IDCILog m_log;
    private volatile bool m_isStopped;

    protected DCIApplicationBase(IDCIConfiguration configuration, IDCILog log)
    {
      m_log = log;
      DCIProcessLife = new DCIProcessLife(log);
    }

    public DCIProcessLife DCIProcessLife { get; }
    public bool IsStopped => m_isStopped;
    public bool IsTaskDisposing { get; set; }

    public virtual bool init() => true;
    public virtual bool start() => true;
    public virtual void stop() => m_isStopped = true;

    public void log(int level, string message) => m_log.write(level, message, null);
  }

  // The host watches that the plug-in is alive; here each heartbeat is written to the log.
  public class DCIProcessLife
  {
    private readonly IDCILog m_log;

    public DCIProcessLife(IDCILog log) => m_log = log;

    public void onHeartBeating() => m_log.write(0, "onHeartBeating", System.DateTime.Now);
  }
}

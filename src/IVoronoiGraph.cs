/*
 * Contract for opening the graph window. EntryPoint's show() returns 1.
 */
namespace vs.com.galretro.dds.util.voronoi
{
  public interface IVoronoiGraph
  {
    int show();
  }
}

/*
 * Names the checkpoints of a family support calculation, mostly paired as start and end, and a
 * tracer that receives each checkpoint with a results object.
 */
using System.Linq.Expressions;

namespace west.familysupport
{
  public enum FsTracePoint
  {
    Start,
    OptimizationStart,
    OptimizationEnd,
    CalculationStart,
    CalculationEnd,
    OptimizationDepReleaseTestStart,
    OptimizationDepReleaseTestEnd,
    CreateFsTaxTableStart,
    CreateFsTaxTableEnd,
    End
  }

  public interface FsTracer
  {
    void Trace(FsTracePoint tp, FamilySupportResults results);
  }

}

/*
 * Names checkpoints of a guideline calculation, including the SsFloat and SsFixed phases, which
 * are passed with the results to a tracer.
 */
namespace west.support.state.ca
{
    public enum GdlTracePoint
    {
        Start,
        SsFloatStart,
        SsFloatIteration,
        SsFloatEnd,
        SsFixedStart, 
        SsFixedIteration,
        SsFixedEnd,
        End
    }

    public interface GdlTracer
    {
        void Trace(GdlTracePoint tp, GdlSupportResults results);
    }
} //namespace west.support.state.ca

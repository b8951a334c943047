using System.Diagnostics;

namespace ZENNERIO
{
    /// <summary>Start marks a time, Read takes a sample, and Duration is the seconds between them.</summary>
    public class HPTimer
    {
        readonly Stopwatch m_Watch = new Stopwatch();

        public double Duration { get; private set; }

        public void Start()
        {
            m_Watch.Restart();
            Duration = 0;
        }

        public void Read() => Duration = m_Watch.Elapsed.TotalSeconds;
    }
}

/*
 * Samples Unity profiler memory totals every frame and exposes them as megabyte values through
 * read-only properties. Readers get the value from the most recent Update, so the figures lag by
 * up to one frame.
 */
using UnityEngine;
using UnityEngine.Profiling;

namespace Tayx.Graphy.Ram
{
    public class G_RamMonitor : MonoBehaviour
    {
#region Private Variables
        private float m_allocatedRam;
        private float m_reservedRam;
        private float m_monoRam;
#endregion Private Variables

#region Properties
        public float AllocatedRam
        {
            get { return m_allocatedRam; }
        }

        public float ReservedRam
        {
            get { return m_reservedRam; }
        }

        public float MonoRam
        {
            get { return m_monoRam; }
        }
#endregion Properties

#region UnityCallbacks
        private void Update () 
        { 
            // Dividing by 1048576 (1024 × 1024) converts bytes to megabytes, so 52428800 bytes
            // becomes 50.
            m_allocatedRam = Profiler.GetTotalAllocatedMemoryLong () / 1048576.0f;

            m_reservedRam = Profiler.GetTotalReservedMemoryLong () / 1048576.0f;

            // Covers only the managed heap in use, separate from the profiler-wide totals above.
            m_monoRam = Profiler.GetMonoUsedSizeLong () / 1048576.0f;
        }
#endregion UnityCallbacks
    }
}

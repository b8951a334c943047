/*
 * Counts captured frames and turns them into a smoothed frames-per-second value. Callers report
 * each frame through CaptureEvent; a one-second forms timer and every fifth frame both call
 * Update. Update divides the frames counted since the last accepted update by the high-precision
 * timer's Duration.
 */
using System;

namespace Capture
{
    public class FPSCounter
    {
        System.Windows.Forms.Timer m_Timer;

        long m_nCapturedFrames;
        long m_nCapturedFramesPrev;

        double m_fFPSFiltered;

        ZENNERIO.HPTimer m_HPTimer;
           
        public FPSCounter()
        {
            m_HPTimer = new ZENNERIO.HPTimer();
            m_HPTimer.Start();
              
            m_Timer = new System.Windows.Forms.Timer();
            m_Timer.Interval = 1000;
            m_Timer.Tick += new EventHandler(m_Timer_Tick);
            m_Timer.Enabled = true;

        }

        void m_Timer_Tick(object sender, EventArgs e)
        {
            Update();
        }

        void Update()
        {
            m_HPTimer.Read();
            double fDuration = m_HPTimer.Duration;

            // Returns without restarting the timer or saving the count, so frames keep adding up
            // until Duration reaches 1.0.
            if (fDuration < 1.0)
                return;

            double fFPSNow = (m_nCapturedFrames - m_nCapturedFramesPrev)/fDuration;

            // Large differences reset the filtered value; small ones are averaged, allowing evolution in time
            if (Math.Abs(m_fFPSFiltered - fFPSNow) > 2.0)
            {
                m_fFPSFiltered = fFPSNow; //reset
            }
            else
            {
                // Example: filtered 30 and now 31 gives 30.5; now 33 differs by 3 and replaces it
                // outright.
                m_fFPSFiltered = (m_fFPSFiltered + fFPSNow) / 2.0;
            }

            // Restarting the timer and saving the count together keeps the next window's frames
            // and duration aligned.
            m_HPTimer.Start();
            m_nCapturedFramesPrev = m_nCapturedFrames;

        }

        public void CaptureEvent()
        {
            ++m_nCapturedFrames;
            if (m_nCapturedFrames % 5 == 0)
            {
                Update();
            }
        }

        public double FPS
        {
            get
            {
                return m_fFPSFiltered;
            }
        }
    }
}

/*
 * Produces a 20-character window that scrolls through a fixed text. A timer advances the window
 * every 200 ms, and MarqueeText reads the current window.
 */
using System.Threading;

namespace AX.Welrator.Monitor.Output.Models
{
	public class AXMarquee
	{
		private const string m_Marquee = " ---- Automation Engineering Xpansion ---- https://www.marquee.example  ---->";
		private int m_Progress = 0;
		private char[] m_toShow = new char[20];
		private Timer m_timer;

		public string MarqueeText { get { return new string(m_toShow); } }

		public AXMarquee()
		{
			GetMarqueeNext(null);
			m_timer = new Timer(GetMarqueeNext, null, 0, 200);
		}

		private void GetMarqueeNext(object state)
		{
			for (int i = 0; i < m_toShow.Length; i++)
			{
				var toShow = ' ';
				// Position runs from -20 upward, so the text enters from the right behind leading
				// spaces, and the cycle restarts after the text length plus 20 steps.
				var Position = -m_toShow.Length + m_Progress + i;
				if (Position > 0 && Position < m_Marquee.Length)
					toShow = m_Marquee[Position];
				m_toShow[i] = toShow;
			}
			m_Progress++;
			if (m_Progress >= m_Marquee.Length + m_toShow.Length)
				m_Progress = 0;
		}
	}
}

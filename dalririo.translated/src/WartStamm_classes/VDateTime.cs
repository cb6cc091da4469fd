/*
 * Holds one DateTime, built from ticks (0 by default, the earliest DateTime) and changed only by
 * replacing it. The Hour and Minute setters keep the date and the other time part but set seconds
 * to zero. AddHours returns a new instance and leaves this one unchanged.
 */
#pragma warning disable CS0067,CS0108,CS0109,CS0162,CS0219,CS0168
using System;
using craftsReport;
using Microsoft.VisualBasic;
using saRecordLib;
using craftsBase;
using craftsBase.Client;
using craftsBase.Modules;
namespace dalririo.translated.WartStamm_classes
{
	//                                                    closeup
	internal class VDateTime
	{

		private DateTime m_st;

		public VDateTime(long nTicks = 0)
		{
			m_st = new DateTime(nTicks);
		}


		public void InitEmpty() {
		  m_st = new DateTime(0);
		}


		public void InitToday() {
	        // Midnight of the current local date.
	        m_st = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
	    }



		public  int Day {
			get {
				return m_st.Day;
			}
		}


		public int Hour {
			get {
				return m_st.Hour;
			}
			set {
				// Values outside 0-23 make the DateTime constructor throw
				// ArgumentOutOfRangeException.
				m_st = new DateTime(m_st.Year, m_st.Month, m_st.Day, value, m_st.Minute, 0);
			}
		}


		public int Minute {
			get {
				return m_st.Minute;
			}
			set {
				m_st = new DateTime(m_st.Year, m_st.Month, m_st.Day, m_st.Hour, value, 0);
			}
		}


		public  VDateTime AddHours(double nToAdd) {

		  var vd = new VDateTime(m_st.Ticks);

		  vd.m_st = vd.m_st.AddHours(nToAdd);

		  return vd;
		}

	}
}

using System;

namespace A
{
	/// <summary>
	/// Serialized trial license info.
	/// </summary>
	class TrialInfo
	{
		private static DateTime UninitializedDate = new DateTime(1900, 1, 1);
		internal OD Storage;

		/// <summary>
		/// This stays now only until Load replaces it with the stored value.
		/// </summary>
		private DateTime firstLaunchDate = DateTime.Now;
		private DateTime lastLaunchDate = UninitializedDate; // Uninitialized date
		private int launchCount = 0;
		private int runCount = 0;
		private int customCount = 0;

		private bool isLoaded = false; // To be checked if the object is already read from disk
		internal bool LaunchCountIncremented = false; // Indicates whether the launch count is incremented on this launch
		internal bool RunCountIncremented = false; // Indicates whether the run count is incremented on this launch
		internal int ExpiredState = -1; // -1 == Uninitialized, 0 = Trial license hasn't expired yet, 1 = Trial license expired

		public TrialInfo(OD storage)
		{
			Storage = storage;
		}

		private void EnsureLoaded()
		{
			if (!isLoaded)
			{
				Load();
				isLoaded = true;
			}
		}

		internal DateTime FirstLaunchDate
		{
			get
			{
				EnsureLoaded();
				return firstLaunchDate;
			}
		}

		internal DateTime LastLaunchDate
		{
			get
			{
				EnsureLoaded();
				return lastLaunchDate;
			}
		}

		internal int LaunchCount
		{
			get
			{
				EnsureLoaded();
				return launchCount;
			}
			set
			{
				EnsureLoaded();
				launchCount = value;
				Save();
			}
		}

		internal int RunCount
		{
			get
			{
				EnsureLoaded();
				return runCount;
			}
			set
			{
				EnsureLoaded();
				runCount = value;
				bool b = Save();
			}
		}

		internal int DaysSinceFirstLaunch
		{
			get
			{
				EnsureLoaded();
				TimeSpan ts = DateTime.Now.Date - FirstLaunchDate.Date;

				int iDaysSinceFirstLaunch = 0;
				// A negative span means the clock was set back, so it is clamped to the cap like
				// an over-long span. Otherwise the first-launch day counts as day 1: first launch
				// yesterday gives 2.
				if (ts.Days < 0 || ts.Days > 32767)
				{
					iDaysSinceFirstLaunch = 32767;
				}
				else
				{
					iDaysSinceFirstLaunch = ts.Days + 1;
				}

				return iDaysSinceFirstLaunch;
			}
			set
			{
				EnsureLoaded();
				// The getter adds 1, so setting 5 makes it read back as 6 on the same day.
				firstLaunchDate = DateTime.Now.AddDays(-value);
				bool b = Save();
			}
		}

		internal int CustomCount
		{
			get
			{
				EnsureLoaded();
				return customCount;
			}
			set
			{
				EnsureLoaded();
				customCount = value;
				bool b = Save();
			}
		}

		public void Reset()
		{
			firstLaunchDate = DateTime.Now;
			lastLaunchDate = UninitializedDate;
			launchCount = 0;
			runCount = 0;
			customCount = 0;
			bool b = Save();
		}

		internal virtual bool Save()
		{
			byte[] bytes = Serialize();
			if (bytes != null)
			{
				Storage.EB(bytes);
			}
			return false;
		}

		private void MarkExpired()
		{
			runCount = 32767;
			launchCount = 32767;
			customCount = 32767;
			// With the 1900 first date, DaysSinceFirstLaunch reaches the 32767 cap.
			firstLaunchDate = UninitializedDate;
		}

		internal virtual void Load()
		{
			// This is set before reading, so the CheckExpired call through IsExpired below does
			// not call Load again.
			isLoaded = true;
			byte[] bytes = null;
			try
			{
				bytes = Storage.PB();
			}
			catch
			{
				// Mark the object as expired for safety reasons.
				MarkExpired();
				// The counters stay at the cap while the read error is passed on to the caller.
				throw;
			}

			if (bytes != null)
			{
				Deserialize(bytes);
			}
			else
			{
				// No data means this is the first launch.
				// Save the current date.
				Save();
			}

			if (IsExpired)
			{
				MarkExpired();
			}
		}

		internal void RollbackLaunch()
		{
			if (LaunchCountIncremented)
			{
				LaunchCountIncremented = false;
				--launchCount;
				// Putting the last date before the first launch makes the next RegisterLaunch see
				// a new calendar date and count the day again. It also keeps the date below now,
				// so CheckExpired does not see a future date.
				lastLaunchDate = firstLaunchDate.AddDays(-1);
			}

			if (RunCountIncremented)
			{
				RunCountIncremented = false;
				--runCount;
			}

			bool b = Save();
		}

		internal void RegisterLaunch()
		{
			if (!IsExpired)
			{
				DateTime dtCurrent = DateTime.Now;

				if (runCount < 32767)
				{
					runCount++;
					RunCountIncremented = true;
				}

				// Has the calendar date increased?
				if (dtCurrent.Date != lastLaunchDate.Date)
				{
					if (launchCount < 32767)
					{
						LaunchCountIncremented = true;
						launchCount++;
					}
					lastLaunchDate = dtCurrent;
				}

				bool b = Save();
			}
		}

		internal bool IsExpired
		{
			get
			{
				if (ExpiredState == -1)
				{
					// The result is computed once per object. Later date or storage changes do not
					// update it.
					ExpiredState = CheckExpired() ? 1 : 0;
				}
				return (ExpiredState == 1);
			}
		}

		internal bool CheckExpired()
		{
			EnsureLoaded();

			if (!Storage.WD)
			{
				return false;
			}

			DateTime dtm = DateTime.Now;
			if (firstLaunchDate > dtm || lastLaunchDate > dtm)
			{
				// The current date is lower than the stored date;
				// do not allow the user to use trial copy by going
				// back in time.
				return true;
			}
			return false;
		}

		private byte[] Serialize()
		{
			// The layout is two 8-byte FILETIMEs, then three 4-byte counts, 28 bytes in total.
			// Deserialize reads the same offsets, so the two must change together.
			byte[] bytes = new byte[7 * 4]; // 7 integers of 4 bytes each
			int vPos = 0;
			byte[] temp;

			// 64-bit FILETIME values [8]
			temp = BitConverter.GetBytes(firstLaunchDate.ToFileTime());
			temp.CopyTo(bytes, vPos);
			vPos += 8;

			temp = BitConverter.GetBytes(lastLaunchDate.ToFileTime());
			temp.CopyTo(bytes, vPos);
			vPos += 8;

			temp = BitConverter.GetBytes(launchCount);
			temp.CopyTo(bytes, vPos);
			vPos += 4;

			temp = BitConverter.GetBytes(runCount);
			temp.CopyTo(bytes, vPos);
			vPos += 4;

			temp = BitConverter.GetBytes(customCount);
			temp.CopyTo(bytes, vPos);
			vPos += 4;

			return bytes;
		}

		private void Deserialize(byte[] data)
		{
			int vPos = 0;
			long ft;

			ft = BitConverter.ToInt64(data, vPos);
			// FromFileTime returns local time, matching the local times written by ToFileTime.
			firstLaunchDate = DateTime.FromFileTime(ft);
			vPos += 8;

			ft = BitConverter.ToInt64(data, vPos);
			lastLaunchDate = DateTime.FromFileTime(ft);
			vPos += 8;

			launchCount = BitConverter.ToInt32(data, vPos);
			vPos += 4;

			runCount = BitConverter.ToInt32(data, vPos);
			vPos += 4;

			customCount = BitConverter.ToInt32(data, vPos);
			vPos += 4;
		}
	}
}

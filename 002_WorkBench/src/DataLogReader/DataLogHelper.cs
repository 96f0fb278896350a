/*
 * Reads logged samples from a device's circular log memory and decodes them into DataLogCollection
 * entries on a BackgroundWorker. Start checks storage, then works out where to begin and how many
 * samples to fetch from the device write pointer, the resume pointer saved in the database and the
 * wrap flags, and hands ReadArguments to the worker. The worker either fetches every pending
 * sample or, for a large INIT read, a run of consecutive samples followed by samples spread across
 * the rest, reporting throttled progress and passing a ReadCompleteData to the Complete event.
 * ReadLog fetches each sample and ProcessLogData decodes it against the layout that
 * ProcessInfoResponse parsed from the info register. UPDATE polls rely on the capacity, decimal
 * places and current read pointer that an earlier INIT poll left behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using Define;
using Define.ModbusMaster;
using Define.Utilities;
using Utilities = Define.Utilities;
using WorkBench.Helpers;
using WorkBench.DataClasses;
using System.Collections;
using WorkBench.ComClasses;

namespace WorkBench.DataLogReader
{
	/// <summary>
	/// Keeps the read state between polls: the ring capacity, the position the last finished read
	/// stopped at, the decoded record layout and the per-channel decimal places, so one instance
	/// must serve both the INIT poll and the UPDATE polls that follow it.
	/// </summary>
	public class DataLogHelper
	{
		#region Enums
		/// <summary>
		/// Storage states produced by GetSDCardStatus; NULL means the status register could not be
		/// read or no state was decided.
		/// </summary>
		public enum SD_STATUS : int
		{
			NULL = 0,
			INTERNAL_ONLY = 1,
			SD_REMOVED = 2,
			SD_TRANSFERRING = 3,
			SD_GOOD = 4
		}

		public enum TransferMethod : int
		{
			COM = 0,
			SD_CARD = 1
		}

		public enum PollResult : int
		{
			NULL = 0,
			SUCCESS = 1,
			BAD_TRIGGER = 2
		}
		#endregion

		#region Private Member Declarations
		/// <summary>
		/// Taken from byte 1 of the info response; sampleSize and timeFormat are stored but not
		/// used when decoding samples.
		/// </summary>
		private int sampleSize;
		private int timeFormat;
		// this holds the amount of data to read: used for the read COMMAND itself, not the reg address

		private int logDataReadLength;
		/// <summary>
		/// Number of samples the device's log ring holds, loaded by GenInit; positions wrap back to
		/// 0 when they reach this value.
		/// </summary>
		private int gMaxSamples;
		/// <summary>
		/// Position just after the last sample of the last read that finished without cancelling;
		/// an UPDATE poll starts reading here.
		/// </summary>
		private int gCurrentRp;
		// last read logRp of previous reads with the same "devSerial"
		private int gDbRp;
		#endregion
		#region Public Pointers
		/// <summary>
		/// Number of samples the current or most recent Start planned to read, including the
		/// wrap-around correction.
		/// </summary>
		public int gReadCount
		{
			get { return _readCount; }
		}
		#endregion

		/// <summary>
		/// Decimal places per source, indexed by channel number minus one; the sizes match the
		/// channel ranges that GetDataLogTypeAndChannelNumberFromSourceReg can return (16 inputs, 4
		/// DI, 10 totals, 16 aux).
		/// </summary>
		private int[] dp_Channels = new int[16];
		private int[] dp_DI = new int[4];
		private int[] dp_Tot = new int[10];
		private int[] dp_Aux = new int[16];

		/// <summary>
		/// Set by CancelRead from any thread and polled by the worker between samples;
		/// bwRead_DoWork clears it when it finishes so the next read is not cancelled at once.
		/// </summary>
		private bool _cancelRead = false;
		public bool gHasCaughtUp
		{
			get { return _hasCaughtUp; }
		}
		public bool eventHandlersLinked = false;

		/// <summary>
		/// Cleared by GenInit so that the first ReadLog after an INIT poll reads the info register
		/// again and rebuilds listDataLogTypeInfo and logDataReadLength.
		/// </summary>
		private bool dataInfoHasBeenRead = false;
		/// <summary>
		/// Decoded layout of one log record, in the order the values appear in the sample bytes
		/// after the 7-byte header.
		/// </summary>
		List<DataLogTypeInfo> listDataLogTypeInfo = new List<DataLogTypeInfo>();
		string firmwareVersion = String.Empty;
		#region Public Events
		public event EventHandler<Utilities.EventArgs<ReadProgress>> ProgressChanged;
		public event EventHandler<Utilities.EventArgs<ReadCompleteData>> Complete;
		#endregion

		private bool _hasCaughtUp = false;
		private DateTime gLastTimeUpdate = new DateTime();
		private int _readCount;
		/// <summary>
		/// Latest estimate text built by UpdateTimeRemainingFromProgress on the worker and read by
		/// bwRead_ProgressChanged when it raises ProgressChanged.
		/// </summary>
		private String timeRemaining;

		// #REG_ADD
		private readonly int regAdd_RRP = 484;
		private readonly int regAdd_WP = 488;
		private readonly int regAdd_RP = 490;
		private readonly UInt16 pollAdd = 16552; // data log read register
		/// <summary>
		/// Number of samples skipped just ahead of the write pointer when the saved resume point
		/// has been overwritten, so the read does not start on a slot the device is about to write
		/// over.
		/// </summary>
		private readonly int overWrittenReadCountProtection = 10;

		/// <summary>
		/// Runs the sample reads off the calling thread; its ProgressChanged and RunWorkerCompleted
		/// events are raised on the synchronization context that was current when RunWorkerAsync
		/// was called.
		/// </summary>
		private System.ComponentModel.BackgroundWorker bwRead = new System.ComponentModel.BackgroundWorker();
		#region Public Properties
		public bool isReading
		{
			get { return _isReading; }
		}

		private bool _isReading = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Wires the worker once, so each Start only queues a new run with its own ReadArguments.
		/// </summary>
		public DataLogHelper()
		{
			// configure thread
			bwRead.WorkerReportsProgress = true;
			bwRead.WorkerSupportsCancellation = true;
			bwRead.DoWork += new DoWorkEventHandler(bwRead_DoWork);
			bwRead.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bwRead_RunWorkerCompleted);
			bwRead.ProgressChanged += new ProgressChangedEventHandler(bwRead_ProgressChanged);
		}
		#endregion

		#region Initialisation

		/// <summary>
		/// Loads everything an INIT read needs before any sample is decoded: the log capacity,
		/// which of the 16 channel modules are present and the decimal places for every input, DI
		/// and total. Returns false if the capacity or module status cannot be read, before any
		/// decimal places are read.
		/// </summary>
		private bool GenInit()
		{
			Logging.LogToFile("DataLogHelpers.GenInit() entry");
			// Resetting dataInfoHasBeenRead forces ReadLog to fetch the layout again, in case the
			// device configuration changed since the last read.
			_hasCaughtUp = dataInfoHasBeenRead = false;

			if (!Config_ReadWrites.GetLoggingCapacity(ref this.gMaxSamples))
				return false;

			Logging.LogToFile("maxSamples: " + this.gMaxSamples);
			#region NEW: UPDATED TO INCLUDE ANALOG CHANNELS - maxSamples vary depended on number of channels present
			Logging.LogToFile("Detecting present channels: ");
			ushort[] data = null;
			Statix.channelIsPresent = new bool[16];
			List<int> listOfPresentChannels = new List<int>();
			if (!TcpRtuWrap.ReadRegisterBlock(ref data, RegMaps.RegMap_Zen16.moduleStatus, 16))
				return false;
			for (int i = 0; i < 16; i++)
			{
				// A module counts as present when bit 2 of the low byte of its status register is
				// clear; for example a status of 0x04 marks the channel absent and 0x00 marks it
				// present.
				byte channelByte = (byte)data[i];
				BitArray bits = new BitArray(new byte[] { channelByte });
				Statix.channelIsPresent[i] = !bits[2];
				Logging.LogToFile("Channel " + (i + 1) + " present: " + Statix.channelIsPresent[i]);
				if (Statix.channelIsPresent[i])
				{
					listOfPresentChannels.Add(i + 1);
					// firstPresentChannel is only set while it is still -1, so it keeps the lowest
					// present channel number, counted from 1.
					if (Statix.firstPresentChannel == -1)
						Statix.firstPresentChannel = i + 1;
				}
			}
			#endregion

			#region Decimal Points
			for (int i = 0; i < 16; i++)
			{
				IMDataClass.ReadChannelDP(i + 1, ref dp_Channels[i]);
			}
			for (int i = 0; i < 4; i++)
			{
				DIDataClass.ReadDI_DP(i + 1, ref dp_DI[i]);
			}
			for (int i = 0; i < 10; i++)
			{
				TotDataClass.ReadTotDP(i + 1, ref dp_Tot[i]);
			}
			for (int i = 0; i < 16; i++)
			{
				// Aux values are always decoded with no decimal places.
				dp_Aux[i] = 0;
			}
			#endregion

			return true;
		}

		/// <summary>
		/// Uses 100 consecutive initial samples followed by 10 spread samples for the initial
		/// display.
		/// </summary>
		public bool Start(PollType pollType)
		{
			return Start(pollType, 100, 10);
		}

		/// <summary>
		/// _Start sets _isReading before any device access, so it is cleared here on every failure
		/// path, including exceptions caught inside _Start.
		/// </summary>
		public bool Start(PollType pollType, int initRead, int initDisplayCount)
		{
			bool status = _Start(pollType, initRead, initDisplayCount);
			if (!status)
				_isReading = false;
			return status;
		}

		/// <summary>
		/// Works out the start position and sample count, then queues the worker. Any exception,
		/// including the MissingSDCard_Ex thrown by ValidateConnection when storage is not ready,
		/// is logged and turned into a false return.
		/// </summary>
		private bool _Start(PollType pollType, int initRead, int initDisplayCount)
		{
			Logging.LogToFile("Start() entry");
			_isReading = true;

			try
			{
				ushort[] data = null;

				ValidateConnection();


				bool hasWrappedAtLeastOnce = false;



				int wp = -1;

				#region UPDATE POLL
				int logPointer = -1;
				// UPDATE reads only the samples written since the last finished read, starting
				// from gCurrentRp.
				if (pollType == PollType.UPDATE)
				{
					// read wp only to determine num of new samples
					if (!GetWritePointerFromDevice(ref wp)) return false;
					Logging.LogToFile("writePointer: " + wp);
					logPointer = gCurrentRp;
					// This goes negative when the write pointer has wrapped past the end of the
					// ring; the correction after the if/else handles that case.
					_readCount = (wp - gCurrentRp);
				}
				#endregion
				#region INIT POLL
				else // INIT POLL
				{
					GenInit();
					#region find the rp to resume from -> dbRp
					DBMethods.ReadRPFromDB(Statix.devSerial, ref gDbRp);
					Logging.LogToFile("dbRp: " + gDbRp);
					#endregion

					#region has wrapped at least once -> sd status
					SD_STATUS stStatus = SD_STATUS.NULL;
					if (!GetSDCardStatus(ref stStatus, ref hasWrappedAtLeastOnce)) return false;
					#endregion
					#region rechecks status
					// For internal-only storage the wrap flag is taken from bit 3 of register 8424
					// instead of the flag GetSDCardStatus read from register 8426.
					if (stStatus == SD_STATUS.INTERNAL_ONLY)
					{
						if (!TcpRtuWrap.ReadRegisterBlock(ref data, 8424, 1))
							return false;

						hasWrappedAtLeastOnce = Utilities.Helper.IsBitSet(3, data[0]);
					}
					else
					{
						if (!TcpRtuWrap.ReadRegisterBlock(ref data, 8427, 1))
							return false;
					}
					#endregion
					Logging.LogToFile("hasWrappedAtLeastOnce: " + hasWrappedAtLeastOnce);

					#region write pointer -> wp
					if (!GetWritePointerFromDevice(ref wp))
						return false;
					Logging.LogToFile("writePointer: " + wp);
					#endregion

					#region read counts -> depends on what happened above
					// Before the ring has wrapped, every written sample lies between 0 and the
					// write pointer, so the whole log is read from position 0.
					if (!hasWrappedAtLeastOnce)
					{
						this._readCount = wp;
						logPointer = 0;
					}
					else
					{

						bool hasOverwritten = false;

						// A resume pointer of -1, as written by ResetLoggedData, means there is
						// nothing valid to resume from, so the read is treated as if the saved
						// position were lost.
						if (gDbRp == -1) // uninitialised database
							hasOverwritten = true;
						else if (!HasDbRpBeenOverwritten(gDbRp, ref hasOverwritten))
							return false;

						Logging.LogToFile("hasOverwritten: " + hasOverwritten);

						// When overwritten, nearly the whole ring is read from just past the write
						// pointer. With gMaxSamples 1000 and wp 995: the count is 990, and the
						// start position 1005 wraps to 5.
						if (hasOverwritten)
						{
							this._readCount = gMaxSamples - overWrittenReadCountProtection;
							logPointer = AdjustReadPositionIfWrapped(wp + overWrittenReadCountProtection); //we treat this as a brand new read
						}
						else
						{
							// Resuming from the saved pointer; a negative count here, when wp has
							// wrapped below gDbRp, is corrected after the if/else.
							this._readCount = wp - gDbRp;
							logPointer = gDbRp;
						}
					}
					#endregion
				}
				#endregion

				Logging.LogToFile("startReadPosition: " + logPointer);
				// A negative count means the span runs past the end of the ring. With gMaxSamples
				// 1000, logPointer 990 and wp 5: 1000 - 990 + 5 = 15 samples, positions 990 to 4.
				if (_readCount < 0)
					_readCount = (gMaxSamples - logPointer + wp);
				Logging.LogToFile("readCount=" + _readCount);

				// package arguments, Start ThreadPoll
				ReadArguments readArgs = new ReadArguments(pollType, gMaxSamples, _readCount, logPointer, initRead, initDisplayCount);
				// Throws InvalidOperationException if the worker is still busy from an earlier
				// Start; the catch below turns that into a false return.
				bwRead.RunWorkerAsync(readArgs);

			}
			catch (Exception ex)
			{
				Logging.LogToFile("Error in InitPoll: " + ex);
				return false;
			}

			Logging.LogToFile("Start() exit");
			return true;
		}

		/// <summary>
		/// Only raises the flag; the worker stops at its next check between samples and still
		/// completes, reporting the partial collection with the cancelled flag set.
		/// </summary>
		public void CancelRead()
		{
			_cancelRead = true;
		}
		#endregion

		#region Polling
		/// <summary>
		/// Runs on the worker thread. It chooses between the sampled initial display and a full
		/// read, and on success records where the next UPDATE should resume. It always sets
		/// e.Result, with the failure flag set when a read failed.
		/// </summary>
		private void bwRead_DoWork(object sender, DoWorkEventArgs e)
		{
			ReadArguments readArgs = (ReadArguments)e.Argument;
			DataLogCollection dataLogCollection = null;


			int readPosition = readArgs.startReadPosition;
			// validate initial read is OK
			bool pollInitialDisplay = (readArgs.pollType == PollType.INIT) && !(readArgs.readCount < readArgs.initRead + readArgs.initDisplayCount);
			bool statusOk = false;
			if (pollInitialDisplay)
			{
				statusOk = PollInitialDisplay(readArgs, ref readPosition, ref dataLogCollection);
				

			}
			else // READS EVERY NEW LOG ON THE DEVICE
			{
				statusOk = PollEveryNewSample(readArgs.readCount, ref readPosition, ref dataLogCollection);

				// Only a complete, uncancelled full INIT read marks the helper as caught up;
				// UPDATE reads leave the flag as it was.
				if (statusOk && readArgs.pollType != PollType.UPDATE && !_cancelRead)
					_hasCaughtUp = true;
			}


			if (statusOk)
			{
				if (!_cancelRead) // if it wasnt cancelled, we have caught up, and want to set the currentRp to the write pointer
				{
					// readPosition already points just past the last sample read, so the next
					// UPDATE poll starts at the first unread sample.
					gCurrentRp = AdjustReadPositionIfWrapped(readPosition);
					
				}




				// Forces a final 100% report, because ReportProgressPolling may have been
				// throttled on the last samples.
				bwRead.ReportProgress(100);
			}

			e.Result = new ReadCompleteData(readArgs.pollType, 
				readPosition, dataLogCollection, _cancelRead, !statusOk, pollInitialDisplay);
			_cancelRead = false; // reset it so we can start once more later on
		}


		/// <summary>
		/// Wraps a position that has run at most one ring length past the end; for example 1005
		/// with gMaxSamples 1000 becomes 5. Larger overshoots and negative values are not folded
		/// here.
		/// </summary>
		private int AdjustReadPositionIfWrapped(int readPosition)
		{
			if (readPosition >= gMaxSamples)
				readPosition = readPosition - gMaxSamples;
			return readPosition;
		}

		private void bwRead_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ReadCompleteData finished_Data = (ReadCompleteData)e.Result;
			// after the dataLogCollection has been written to Db and LogData.CurrentRp has been bw.ReportProgres(100)'d, this method is called from Main_Logging_BW, upon reading all pending logs
			_isReading = false;
			// Invoke event with a ReadCompleteData object attached
			if (Complete != null)
				Complete(null, new Utilities.EventArgs<ReadCompleteData>(finished_Data));
		}

		/// <summary>
		/// Estimates the remaining time from the average time per sample so far. Callers always
		/// pass pCounter of 1 or more, so the division is safe. Example: 10 samples in 5 s gives
		/// 0.5 s each; with 4000 samples left that is 2000 s, formatted as "33m 20s".
		/// </summary>
		private void UpdateTimeRemainingFromProgress(int pCounter, int pTotalSamples, DateTime startTime)
		{
			//////////////////////////////////////////////////////////////////////
			//            working out estimated time remaining: STARTS
			//////////////////////////////////////////////////////////////////////
			TimeSpan elapsedTime = (DateTime.Now - startTime);
			long elapsedTicks = elapsedTime.Ticks / pCounter;
			int remainingCounter = pTotalSamples - pCounter;
			long estimatedTimeTicks = elapsedTicks * remainingCounter;
			TimeSpan estimatedTimeRemainingSpan = new TimeSpan(estimatedTimeTicks);
			int timeLeft_totalSeconds = Convert.ToInt32(Math.Ceiling(estimatedTimeRemainingSpan.TotalSeconds));
			int timeLeft_minutes = 0;
			int timeLeft_hours = 0;
			// The seconds are split into hours, minutes and seconds by repeated subtraction;
			// minutes are only shown when hours or minutes are non-zero, so short estimates read
			// like "45s".
			while (timeLeft_totalSeconds > 59)
			{
				timeLeft_totalSeconds = timeLeft_totalSeconds - 60;
				timeLeft_minutes++;
			} while (timeLeft_minutes > 59)
			{
				timeLeft_minutes = timeLeft_minutes-60;
				timeLeft_hours++;
			}
			timeRemaining = "";
			if (timeLeft_hours > 0)
				timeRemaining += timeLeft_hours + "h ";
			if (timeLeft_hours > 0 || timeLeft_minutes > 0)
				timeRemaining += timeLeft_minutes + "m ";
			timeRemaining += timeLeft_totalSeconds + "s";
			//////////////////////////////////////////////////////////////////////
			//            working out estimated time remaining: ENDS
			//////////////////////////////////////////////////////////////////////
		}
		
		/// <summary>
		/// Throttles progress reports to at most one for every second that passes, which also
		/// limits how often the time estimate is rebuilt. The percentage is floored and clamped to
		/// 0–100; for example 37 of 110 gives 33.6, reported as 33.
		/// </summary>
		private void ReportProgressPolling(int pCounter, int pTotalSamples, DateTime startTime)
		{
			if ((DateTime.Now - gLastTimeUpdate).TotalSeconds <= 1)
				return;

			gLastTimeUpdate = DateTime.Now;


			UpdateTimeRemainingFromProgress(pCounter, pTotalSamples, startTime);

			// calculate percentage
			try
			{
				double percent = ((double)pCounter / (double)pTotalSamples) * 100.0;
				percent = Math.Floor(percent);

				if (percent > 100)
					percent = 100;
				if (percent < 0)
					percent = 0;

				int iPercent = Convert.ToInt32(percent);
				bwRead.ReportProgress(iPercent);
			}
			catch (Exception)
			{
				// do nothing about this
			}
		}

		/// <summary>
		/// Pairs the worker's percentage with the most recent timeRemaining text; the event is
		/// raised with a null sender.
		/// </summary>
		private void bwRead_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			if (ProgressChanged != null)
			{
				ReadProgress readProgress = new ReadProgress(e.ProgressPercentage, timeRemaining);
				ProgressChanged(null, new Utilities.EventArgs<ReadProgress>(readProgress));
			}
		}
		#endregion

		#region Poll
		/// <summary>
		/// Reads initRead consecutive samples, then initDisplayCount samples spaced evenly over the
		/// rest, so a long log can be shown quickly as an outline. A cancel returns true with the
		/// entries read so far.
		/// </summary>
		private bool PollInitialDisplay(ReadArguments readArgs, ref int readPosition, ref DataLogCollection dataLogCollection)
		{
			int readCount = readArgs.readCount;
			int maxSamples = readArgs.maxSamples;
			int initRead = readArgs.initRead;
			int initDisplayCount = readArgs.initDisplayCount;
			DateTime startTime = DateTime.Now;

			dataLogCollection = new DataLogCollection();


			// INITIAL DISPLAY
			for (int i = 0; i < initRead; i++)
			{
				SingleDataLogEntry singleDataLogEntry = null;
				if (!ReadLog(ref readPosition, ref singleDataLogEntry)) 
				{ return false; }
				
				dataLogCollection.AddLogIfTriggerIsSupported(singleDataLogEntry);

				ReportProgressPolling(i + 1, initRead + initDisplayCount, startTime);
				if (_cancelRead)
				{
					return true;
				}
			}

			// ADDITIONAL DISPLAY
			decimal remainingRead = (decimal)(readCount - initRead) / (decimal)initDisplayCount;
			// Stride between the spread samples; the loop advances nextRead - 1 because ReadLog
			// has already moved one past the sample it read. Example: readCount 1100, initRead
			// 100, initDisplayCount 10 gives a stride of 100, and the reads land at start + 199,
			// start + 299 and so on up to start + 1099, the last pending sample.
			int nextRead = (int)Math.Floor(remainingRead);
			for (int j = 0; j < initDisplayCount; j++)
			{
				readPosition = readPosition + (nextRead - 1);
				readPosition = AdjustReadPositionIfWrapped(readPosition);
				SingleDataLogEntry singleDataLogEntry = null;
				if (!ReadLog(ref readPosition, ref singleDataLogEntry))
				{ return false; }
				
				dataLogCollection.AddLogIfTriggerIsSupported(singleDataLogEntry);

				// Progress counts samples fetched out of initRead + initDisplayCount, not out of
				// the full read count.
				ReportProgressPolling(initRead + j + 1, initRead + initDisplayCount, startTime);
				if (_cancelRead)
				{
					return true;
				}
			}
			
			return true;
		}
		/// <summary>
		/// Reads readCount consecutive samples from readPosition, checking for a cancel before each
		/// one; a cancel returns true with the partial collection. Storage is checked first because
		/// the device may be moving data to the SD card between polls.
		/// </summary>
		private bool PollEveryNewSample(int readCount, ref int readPosition, 
			ref DataLogCollection dataLogCollection) // readpos should start as set to oldest timestamp
		{
			DateTime startTime = DateTime.Now;
			dataLogCollection = new DataLogCollection();
			// This runs on the worker, so storage that is not ready fails the read without a
			// message box; the completed handler reports the error.
			SD_STATUS stStatus = SD_STATUS.NULL;
			bool hasWrappedAtLeastOnce = false;
			if (!GetSDCardStatus(ref stStatus, ref hasWrappedAtLeastOnce) || stStatus == SD_STATUS.NULL ||
				stStatus == SD_STATUS.SD_TRANSFERRING || stStatus == SD_STATUS.SD_REMOVED)
				return false;

			for (int i = 0; i < readCount; i++)
			{
				if (_cancelRead)
				{
					return true;
				}
				else
				{ 
					SingleDataLogEntry singleDataLogEntry = null;
					if (!ReadLog(ref readPosition, ref singleDataLogEntry))
					{ return false; }
					
					dataLogCollection.AddLogIfTriggerIsSupported(singleDataLogEntry);

					ReportProgressPolling(i + 1, readCount, startTime);
				}
			}
			return true;
		}


		/// <summary>
		/// Tests whether the end of the ring can be decoded by reading the sample 10 slots before
		/// maxSamples. If that fails but position 0 reads, the end logs are flagged bad. Returns
		/// false only if both reads fail. ReadLog wraps positions with gMaxSamples, not with the
		/// maxSamples passed in.
		/// </summary>
		private bool EndLogsAreBad(int maxSamples, ref bool endLogsAreBad)
		{
			int logPos = maxSamples - 10;
			SingleDataLogEntry sldata = null;
			if (ReadLog(ref logPos, ref sldata))
			{
				endLogsAreBad = false;
				return true;
			}
			else
			{
				logPos = 0;
				if (!ReadLog(ref logPos, ref sldata))
				{
					return false;
				}
				else
				{
					endLogsAreBad = true;
					return true;
				}
			}
		}

		/// <summary>
		/// Decides whether the saved resume point still holds the sample it was saved against. It
		/// reads the sample just before dbRp and compares its timestamp with the time stored in the
		/// database. A difference of less than one second either way counts as a match. A dbRp of 0
		/// reads slot gMaxSamples - 1, because ReadLog adds the capacity to a negative position.
		/// </summary>
		private bool HasDbRpBeenOverwritten(int dbRp, ref bool hasBeenOverwritten)
		{
			int readPointer = dbRp - 1; // previous log -> has timestamp

			SingleDataLogEntry singleDataLogEntry = null;
			if (!ReadLog(ref readPointer, ref singleDataLogEntry))
			{
				return false;
			}

			DateTime logTimeStamp = singleDataLogEntry.timestamp;
			double serialTime = (double)DBMethods.ReadRPTimeFromDB(Statix.devSerial);
			DateTime dbTimeStamp = DVHelper.XDate_to_DateTime(serialTime);

			TimeSpan localTimeSpan = new TimeSpan(0, 0, 1);
			bool matched = (logTimeStamp < (dbTimeStamp + localTimeSpan))
				&& (logTimeStamp > (dbTimeStamp - localTimeSpan));
			// The method's return value only reports whether the sample could be read; the answer
			// is in hasBeenOverwritten.
			hasBeenOverwritten = !matched;

			// true if not matched (has overwritten)
			return true;
		}
		#endregion

		#region Log Entries
		/// <summary>
		/// Reads the record layout in two steps. A one-register read of the info address returns a
		/// byte count in the first byte of the received buffer, and that count is rounded up to
		/// whole registers before the full read. For example, 41 bytes becomes 42 bytes, which is
		/// 21 registers.
		/// </summary>
		private bool ReadInfoRegister()
		{
			int commandAdd = 16550;
			int dataLength;
			bool gotData = TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(commandAdd, 1);

			if (gotData)
			{
				// COM and TCP connections leave the response in TcpRtuWrap.arrbyRTUdata; other
				// connection types are read back through TCPfunctions.
				if (TcpRtuWrap.conType == ConType.COM || TcpRtuWrap.conType == ConType.TCP)
				{
					dataLength = TcpRtuWrap.arrbyRTUdata[0];
				}
				else
				{
					byte[] data = TCPfunctions.GetLastReceivedData();
					dataLength = data[0];
				}
			}
			else
			{
				return false;
			}

			if (dataLength % 2 != 0)
				dataLength++;
			dataLength = dataLength / 2;
			if (TcpRtuWrap.ReadRegistersAndReturnRawBytesIncludingHeaders(commandAdd, dataLength))
			{
				byte[] returnData = (TcpRtuWrap.conType == ConType.COM || TcpRtuWrap.conType == ConType.TCP) ?
					TcpRtuWrap.arrbyRTUdata : TCPfunctions.GetLastReceivedData();
				if (ProcessInfoResponse(returnData))
				{
					dataInfoHasBeenRead = true;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Parses the info response into listDataLogTypeInfo and the per-sample register count.
		/// After a 6-byte header, it takes one 5-byte entry per logged value: source register (2
		/// bytes, high first), type code, display format, and one byte it skips. Entries stop at
		/// the end of the data or after 32. An entry whose register has no known source makes the
		/// whole parse return false.
		/// </summary>
		public bool ProcessInfoResponse(byte[] data)
		{


			string dataString = "";
			for (int i = 0; i < data.Length; i++)
			{
				dataString += data[i];
				if (i < data.Length - 1)
					dataString += "\r\n";
			}
			listDataLogTypeInfo.Clear();
			sampleSize = data[1];
			// The two version bytes form a number whose digits get dots after the first and third
			// digit; for example bytes 4 and 210 give 1234, shown as "1.23.4".
			var versionNumber = (data[2] * 256 + data[3]).ToString();
			var sb = new StringBuilder();
			for (int i = 0; i < versionNumber.Length; ++i)
			{
				sb.Append(versionNumber[i]);
				if (i == 2 || i == 0) sb.Append(".");
			}
			this.firmwareVersion = sb.ToString();
			timeFormat = data[5];
			// Starts from the 7 header bytes of every sample (trigger, day, month, year and a
			// 3-byte time); each entry below adds its value width in bytes.
			logDataReadLength = 7;
			int index = 0;
			int i2 = 6;
			while (i2 < data.Length && index < 32)
			{
				try
				{
					var dataLogReg = data[i2] * 256 + data[i2 + 1];
					var regType0 = data[i2 + 2];
					RegType regType = RegType.NULL;
					switch (regType0)
					{
						case 0x00:
							regType = RegType.U8;
							logDataReadLength++;
							break;
						case 0x10:
							regType = RegType.S8;
							logDataReadLength++;
							break;
						case 0x20:
							regType = RegType.U16;
							logDataReadLength += 2;
							break;
						case 0x30:
							regType = RegType.S16;
							logDataReadLength += 2;
							break;
						case 0x40:
							regType = RegType.U32;
							logDataReadLength += 4;
							break;
						case 0x50:
							regType = RegType.S32;
							logDataReadLength += 4;
							break;
						case 0x60:
							regType = RegType.ASCII;

							// UPDATED TO 16 HIGH DI's
							if (dataLogReg == 16543)    // 16 DI's
								logDataReadLength += 62;
							else if((dataLogReg >= 16567 && dataLogReg <= 16693) || //24 High speed di
								(dataLogReg >= 16897 && dataLogReg <= 16911))		//16 DI's
								logDataReadLength += 30;
							else
								logDataReadLength += 8;
							break;
						case 0x70:
							regType = RegType.F32;
							logDataReadLength += 4;
							break;
						case 0x80:
							regType = RegType.U24;
							logDataReadLength += 3;
							break;
						case 0x90:
							regType = RegType.S24;
							logDataReadLength += 3;
							break;

					}
					int dispFormat = data[i2 + 3];
					string displayFormat = Utilities.MyConvert.Decimal_to_Base(dispFormat, 8);
					// The display format is padded with leading zeros to at least three
					// characters.
					if (displayFormat.Length == 1)
					{
						var sb1 = new StringBuilder();
						sb1.Append("0");
						sb1.Append("0");
						sb1.Append(displayFormat);
						displayFormat = sb1.ToString();
					}
					else if (displayFormat.Length == 2)
					{
						var sb1 = new StringBuilder();
						sb1.Append("0");
						sb1.Append(displayFormat);
						displayFormat = sb1.ToString();
					}
					var dataLogType = DataLogType.NULL;
					var channelNumber = -1;
					if (!GetDataLogTypeAndChannelNumberFromSourceReg(dataLogReg, ref dataLogType, ref channelNumber))
					{ return false; }
					var dataLogTypeInfo = new DataLogTypeInfo(dataLogType, channelNumber, displayFormat, regType);
					listDataLogTypeInfo.Add(dataLogTypeInfo);
					string debugString1 = "listDataLogTypeInfo[" + (listDataLogTypeInfo.Count - 1) + "]:" +
											   "\r\nchannelNumber: " + dataLogTypeInfo.channelNumber +
											   "\r\nregType: " + dataLogTypeInfo.regType +
											   "\r\ndisplayFormat: " + dataLogTypeInfo.displayFormat +
											   "\r\ndataLogType: " + dataLogTypeInfo.dataLogType.ToString();
				}
				catch (Exception e)
				{

				}
				index++;
				i2 = i2 + 5;
			}
			// Converts the byte total to 16-bit registers, rounding up; for example two F32 values
			// give 7 + 8 = 15 bytes, read as 8 registers.
			if (logDataReadLength % 2 != 0)
				logDataReadLength++;
			logDataReadLength = logDataReadLength / 2;

			return true;
		}

		/// <summary>
		/// Maps a logged source register to a value type and a channel number counted from 1. Each
		/// range holds two registers per channel, so integer division folds both registers of a
		/// pair onto one channel: 17 and 18 both give (17 - 15) / 2 = 1, and 47 gives 16. Registers
		/// outside every range return false.
		/// </summary>
		public static bool GetDataLogTypeAndChannelNumberFromSourceReg(int sourceRegister, ref DataLogType type, ref int channelNumber)
		{
			type = DataLogType.NULL;
			// The F32 ranges for DI, totals and aux sit 1280 registers above their integer ranges;
			// inputs use separate bases 1191 and 643 instead.
			const int singleToDoubleByteRegConst = 1280; // offset between the single and the double register range

			// INPUT
			if (sourceRegister >= 17 && sourceRegister <= 47)
			{
				type = DataLogType.INPUT;
				channelNumber = (sourceRegister - 15) / 2;
			}
			else if (sourceRegister >= 1193 && sourceRegister <= 1223)
			{
				type = DataLogType.INPUT;
				channelNumber = (sourceRegister - 1191) / 2;
			}
			else if (sourceRegister >= 645 && sourceRegister <= 675)
			{
				type = DataLogType.INPUT;
				channelNumber = (sourceRegister - 643) / 2;
			}
			// DI
			else if (sourceRegister >= 369 && sourceRegister <= 375)
			{
				type = DataLogType.DI;
				channelNumber = (sourceRegister - 367) / 2;
			}
			else if (sourceRegister >= 525 && sourceRegister <= 531)
			{
				type = DataLogType.DI;
				channelNumber = (sourceRegister - 523) / 2;
			}
			else if (sourceRegister >= 525 + singleToDoubleByteRegConst && sourceRegister <= 531 + singleToDoubleByteRegConst)
			{
				type = DataLogType.DI;
				channelNumber = (sourceRegister - 523 - singleToDoubleByteRegConst) / 2;
			}
			// TOT
			else if (sourceRegister >= 289 && sourceRegister <= 307)
			{
				type = DataLogType.TOT;
				channelNumber = (sourceRegister - 287) / 2;
			}
			else if (sourceRegister >= 289 + singleToDoubleByteRegConst && sourceRegister <= 307 + singleToDoubleByteRegConst)
			{
				type = DataLogType.TOT;
				channelNumber = (sourceRegister - 287 - singleToDoubleByteRegConst) / 2;
			}
			// AUX
			else if (sourceRegister >= 315 && sourceRegister <= 345)
			{
				type = DataLogType.AUX;
				channelNumber = (sourceRegister - 313) / 2;
			}
			else if (sourceRegister >= 315 + singleToDoubleByteRegConst && sourceRegister <= 345 + singleToDoubleByteRegConst)
			{
				type = DataLogType.AUX;
				channelNumber = (sourceRegister - 313 - singleToDoubleByteRegConst) / 2;
			}
			else
			{
				return false;
			}
			return (type != DataLogType.NULL && channelNumber != -1);
		}

		/// <summary>
		/// Inverse of GetDataLogTypeAndChannelNumberFromSourceReg for F32 and S32 values only;
		/// every other type returns false with sourceRegister -1. Example: INPUT channel 1 gives
		/// 1193 as F32 and 645 as S32, and 1193 maps back to (1193 - 1191) / 2 = 1.
		/// </summary>
		public static bool GetDataLogSourceReg(RegType regType, DataLogType type, int channelNumber, ref int sourceRegister)
		{
			sourceRegister = -1;
			if (regType != RegType.F32 && regType != RegType.S32)
				return false;
			const int singleToDoubleByteRegConst = 1280; // offset between the single and the double register range
			if (type == DataLogType.INPUT)
			{
				if (regType == RegType.F32)
				{
					sourceRegister = (channelNumber * 2) + 1191;
				}
				else if (regType == RegType.S32)
				{
					sourceRegister = (channelNumber * 2) + 643;
				}
			}
			else if (type == DataLogType.DI)
			{
				sourceRegister = (channelNumber * 2) + 523;
				if (regType == RegType.F32)
				{
					sourceRegister = sourceRegister + singleToDoubleByteRegConst;
				}
			}
			else if (type == DataLogType.TOT)
			{
				sourceRegister = (channelNumber * 2) + 287;
				if (regType == RegType.F32)
				{
					sourceRegister = sourceRegister + singleToDoubleByteRegConst;
				}
			}
			else if (type == DataLogType.AUX)
			{
				sourceRegister = (channelNumber * 2) + 313;
				if (regType == RegType.F32)
				{
					sourceRegister = sourceRegister + singleToDoubleByteRegConst;
				}
			}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Fetches and decodes the sample at readPosition, making up to four attempts. A failed
		/// exchange and a failed decode both count as an attempt. On success readPosition moves one
		/// slot on, wrapping at the end of the ring, so callers can loop over consecutive samples.
		/// </summary>
		private bool ReadLog(ref int readPosition, ref SingleDataLogEntry singleDataLogEntry)
		{
			int tryAttempts = 0;
			int retriesMax = 3; // retries introduced to cover context specific reading errors

			// make sure readPosition (logRp) doesnt go under zero on reverse sampling
			if (readPosition < 0)
				readPosition = readPosition + gMaxSamples;

			// call processInfoResponse when this info hasn't yet been written
			if (!dataInfoHasBeenRead)
				if (!ReadInfoRegister())
					return false;
			
			while (tryAttempts < retriesMax + 1)
			{
				tryAttempts++;

				// One combined exchange writes the 32-bit read pointer to the read pointer
				// register and reads logDataReadLength registers from the poll register, so the
				// returned sample is the one at readPosition.
				if (!TcpRtuWrap.ReadWriteCombo((int)pollAdd, logDataReadLength, regAdd_RP, MyConvert.S32_to_TwoU16s(readPosition)))
				{
					continue;
				}
				else
				{
					byte[] data = (TcpRtuWrap.conType == ConType.COM || TcpRtuWrap.conType == ConType.TCP) ?
						TcpRtuWrap.arrbyRTUdata : TCPfunctions.GetLastReceivedData();

					// The entry records the position after the one it was read from, matching what
					// readPosition becomes once the read succeeds.
					if (!ProcessLogData(data, TransferMethod.COM, readPosition + 1, ref singleDataLogEntry))
						continue;
					else
					{
						readPosition = AdjustReadPositionIfWrapped(readPosition + 1);
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Decodes one sample into a SingleDataLogEntry. The bytes are a trigger, day, month, year,
		/// and a 24-bit time in hundredths of a second, followed by the values in
		/// listDataLogTypeInfo order. Any exception, including running past the end of data,
		/// returns false.
		/// </summary>
		public bool ProcessLogData(byte[] data, TransferMethod transferMethod, int readPosition, 
			ref SingleDataLogEntry singleLogDataEntry)
		{
			try
			{
				singleLogDataEntry = new SingleDataLogEntry(readPosition);
				singleLogDataEntry.trigger = data[0];
				var day = data[1];
				var month = data[2];
				var sYear = data[3].ToString();
				// A year byte below 100 gets a "20" prefix, so 23 becomes 2023; a three-digit
				// value such as 123 is used as it stands.
				if (sYear.Length < 3)
				{
					var sb1 = new StringBuilder();
					sb1.Append("20");
					sb1.Append(sYear);
					sYear = sb1.ToString();
				}
				var year = Convert.ToInt32(sYear);
				// Example: time bytes 0x00, 0x27, 0x10 make 10000 hundredths, which is 100 s and
				// gives a timestamp of 00:01:40. Fractions of a second are dropped when the
				// DateTime is built.
				double totalSeconds = (data[4] * (double)65536 + data[5] * (double)256 + data[6]) / 100;
				decimal dm1 = (decimal)data[4] * (new decimal(65536));
				decimal dm2 = (decimal)data[5] * (new decimal(256));
				decimal dm3 = (decimal)data[6];
				decimal dmTot = (dm1 + dm2 + dm3) / 100;
				decimal dmtot2 = (dm1 + dm2 + dm3) % 100;
				var time = TimeSpan.FromSeconds(totalSeconds);
				try
				{
					// An impossible date, such as month 0, makes the sample count as failed, so
					// ReadLog retries it.
					singleLogDataEntry.timestamp = new DateTime(year, month, day, time.Hours, time.Minutes, time.Seconds);
				}
				catch (Exception ex)
				{
					return false;
				}
				var offset = 7;
				foreach (var item in listDataLogTypeInfo)
				{
					var dp = 0;
					switch (item.dataLogType)
					{
						case DataLogType.INPUT:
							// Decimal places come from the arrays filled by GenInit; channel
							// numbers start at 1, so 1 is subtracted to get the array index.
							dp = dp_Channels[item.channelNumber - 1];
							break;
						case DataLogType.DI:
							dp = dp_DI[item.channelNumber - 1];
							break;
						case DataLogType.TOT:
							dp = dp_Tot[item.channelNumber - 1];
							break;
						case DataLogType.AUX:
							dp = dp_Aux[item.channelNumber - 1];
							break;
					}
					byte[] aryInt8 = new byte[4];
					var formattedValue = string.Empty;
					// Each type moves the offset on by the width the info parser counted for it.
					switch (item.regType)
					{
						case RegType.U32:
						case RegType.S32:

							aryInt8[0] = data[offset];
							aryInt8[1] = data[offset + 1];
							aryInt8[2] = data[offset + 2];
							aryInt8[3] = data[offset + 3];
							offset += 4;
							// The four bytes arrive high byte first; tempshort0 holds the first
							// two and tempshort1 the last two, and they are passed to
							// TwoU16s_to_S32 in reverse order. A U32 result is treated as unsigned
							// before it is scaled by the decimal places.
							ushort tempshort0 = (ushort)(aryInt8[1] | (aryInt8[0] << 8));
							ushort tempshort1 = (ushort)(aryInt8[3] | (aryInt8[2] << 8));
							int ans = MyConvert.TwoU16s_to_S32(new ushort[] { tempshort1, tempshort0 });
							formattedValue = item.regType == RegType.U32 ? FormatToCorrectDP((uint)ans / (decimal)Math.Pow(10, dp), dp) : FormatToCorrectDP(ans, dp);

							break;
						case RegType.F32:

							// The bytes are stored in reverse so BitConverter, which reads the
							// host's byte order, rebuilds the float from the device's high-first
							// bytes on a little-endian host.
							aryInt8[3] = data[offset];
							aryInt8[2] = data[offset + 1];
							aryInt8[1] = data[offset + 2];
							aryInt8[0] = data[offset + 3];
							offset += 4;
							float tempFloat = BitConverter.ToSingle(aryInt8, 0);
							formattedValue = FormatToCorrectDP((decimal)tempFloat, dp);
							break;
						case RegType.U8:
						case RegType.S8:
							formattedValue = FormatToCorrectDP(item.regType == RegType.S8 ? (sbyte)data[offset] : (int)data[offset], dp);
							offset += 1;
							break;
						case RegType.U16:
						case RegType.S16:
							int val16 = data[offset] << 8 | data[offset + 1];
							formattedValue = FormatToCorrectDP(item.regType == RegType.S16 ? (short)val16 : val16, dp);
							offset += 2;
							break;
						case RegType.U24:
						case RegType.S24:
							int val24 = data[offset] << 16 | data[offset + 1] << 8 | data[offset + 2];
							// Sign-extends a 24-bit value: 0xFFFFFF becomes 0xFFFFFF - 0x1000000 =
							// -1, while values up to 0x7FFFFF stay positive.
							formattedValue = FormatToCorrectDP(item.regType == RegType.S24 && val24 > 0x7FFFFF ? val24 - 0x1000000 : val24, dp);
							offset += 3;
							break;
						case RegType.ASCII:
							// The source lookup passes no register of the wider ASCII ranges, so the
							// text takes the info parser's 8 bytes.
							formattedValue = Encoding.ASCII.GetString(data, offset, 8).Replace("\0", "");
							offset += 8;
							break;
					}
					singleLogDataEntry.listLogValues.Add(new DataLogValue(item, formattedValue));
				}
			}
			catch (Exception ex)
			{
				string debugStr = "Error in ProcessLogData():\r\n";
				for (int i = 0; i < data.Length; i++)
				{
                    debugStr += "data[" + i + "]: " + data[i] + "\r\n";
				}
				debugStr += "ex: " + ex;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Folds the bytes, high first, into one short; for example 0x01, 0x02 gives 0x0102, which
		/// is 258.
		/// </summary>
		private short[] ByteArrayConvertor(byte[] arr)
		{
			short[] ans = new short[1];
			for (int i = 0; i < arr.Length; i++)
			{
				ans[0] += arr[i];
				if (i != arr.Length - 1)
					ans[0] <<= 8;
			}
			return ans;
		}

		/// <summary>
		/// Scales a raw integer by the decimal places before formatting; for example 1234 with dp 2
		/// becomes 12.34, shown as "12.34".
		/// </summary>
		private string FormatToCorrectDP(int intVal, int dp)
		{
			decimal decVal = (decimal)intVal;
			decimal div = (decimal)(Math.Pow(10, dp));
			decVal = decVal / div;

			return FormatToCorrectDP(decVal, dp);
		}

		private string FormatToCorrectDP(decimal decVal, int dp)
		{
			// Builds a custom format with exactly dp decimal digits and at least one integer
			// digit: dp 0 gives "#0" and dp 3 gives "#0.000".
			string replaceString = "#0";
			if (dp > 0) replaceString += ".";
			for (var i = 0; i < dp; ++i)
			{
				replaceString += "0";
			}
			return decVal.ToString(replaceString);
		}
		#endregion

		#region Utils
		public static double ExtractNumbers(string Expression)
		{
			string only_Digits = null;

			for (int i = 0; i < Expression.Length; i++)
			{
				char ex_String = Convert.ToChar(Expression.Substring(i, 1));

				if ((Char.IsNumber(ex_String)) || (ex_String == '.') || (ex_String == ',') || (ex_String == '-'))
				{
					only_Digits = only_Digits + ex_String.ToString();
				}
			}
			return Convert.ToDouble(only_Digits);
		}

		/// <summary>
		/// Empties the device log by setting its write pointer to 0, then stores -1 as the resume
		/// pointer for devSerial. The next INIT poll treats -1 as an uninitialised database.
		/// </summary>
		public bool ResetLoggedData(string devSerial)
		{
			// bring the wp pointer back to zero

			if (!AssignPointerWithValue(PointerType.WRITE, 0))
				return false;


			DBMethods.WriteRPtoDatabaseWithXDate(devSerial, -1, 0);
			return true;
		}

		/// <summary>
		/// Writes value as a 32-bit number across the two registers of the chosen pointer.
		/// </summary>
		private bool AssignPointerWithValue(PointerType pointerType, int value)
		{
			int reg_add = -1;
			switch (pointerType)
			{
				case PointerType.REVERSE_READ:
					reg_add = regAdd_RRP;
					break;
				case PointerType.WRITE:
					reg_add = regAdd_WP;
					break;
				case PointerType.READ:
					reg_add = regAdd_RP;
					break;
			}

			return TcpRtuWrap.WriteRegisterBlock(reg_add, 2, MyConvert.U32_to_TwoU16s((UInt32)value));
		}

		/// <summary>
		/// Reads the 32-bit write pointer, the slot the device writes next, from its two registers.
		/// </summary>
		public bool GetWritePointerFromDevice(ref int wp)
		{
			ushort[] data = null;
			// read write pointer from device
			if (!TcpRtuWrap.ReadRegisterBlock(ref data, regAdd_WP, 2))
				return false;
			wp = (int)MyConvert.TwoU16s_to_U32(data);
			return true;
		}
		#endregion

		#region Validation
		/// <summary>
		/// Decodes status register 8426. Bit 3 gives the wrap flag and bit 0 tells whether an SD
		/// card is in use; when it is, a clear bit 7 means the card is removed. Otherwise register
		/// 8431 decides: 0 means a transfer to the card is in progress, anything else means ready.
		/// Returns false only when a register read fails.
		/// </summary>
		private bool GetSDCardStatus(ref SD_STATUS stStatus, ref bool hasWrapped)
		{
			stStatus = SD_STATUS.NULL;
			ushort[] data = null;
			if (!TcpRtuWrap.ReadRegisterBlock(ref data, 8426, 1))
				return false;

			hasWrapped = Utilities.Helper.IsBitSet(3, data[0]);

			if (Utilities.Helper.IsBitSet(0, data[0]))
			{
				if (!Utilities.Helper.IsBitSet(7, data[0]))
				{
					stStatus = SD_STATUS.SD_REMOVED;
					return true;
				}
			}
			else // ignore checks for bit 7 if we aren't using an sdCard
			{
				stStatus = SD_STATUS.INTERNAL_ONLY;
				return true;
			}

			ushort[] logCountCheck = null;
			if (!TcpRtuWrap.ReadRegisterBlock(ref logCountCheck, 8431, 1))
				return false;

			if (logCountCheck[0] == 0)
			{
				stStatus = SD_STATUS.SD_TRANSFERRING;
			}
			else
			{
				stStatus = SD_STATUS.SD_GOOD;
			}
			return true;
		}

		/// <summary>
		/// Interactive check that shows a message box for each not-ready state, so it belongs on
		/// the UI thread; PollEveryNewSample checks the same states without messages.
		/// </summary>
		public bool ValidateSDCardStatusIsReady()
		{
			DataLogHelper.SD_STATUS stStatus = DataLogHelper.SD_STATUS.NULL;
			bool hasWrappedAtLeastOnce = false;
			if (!GetSDCardStatus(ref stStatus, ref hasWrappedAtLeastOnce) || stStatus == SD_STATUS.NULL)
			{
				MyMessageBox.Show("Error reading from device", MyMessageBox.Icons.CROSS);
				return false;
			}
			else if (stStatus == SD_STATUS.SD_TRANSFERRING)
			{
				MyMessageBox.Show("Data is currently being transferred from internal storage onto the SD card.\nPlease try again later",
					MyMessageBox.Icons.INFORMATION);
				return false;
			}
			else if (stStatus == SD_STATUS.SD_REMOVED)
			{
				MyMessageBox.Show("SD Card not found.\nPlease insert SD Card into device and try again.", MyMessageBox.Icons.CROSS);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Turns a not-ready status into MissingSDCard_Ex, which _Start catches, so a failed check
		/// ends Start with false.
		/// </summary>
		public void ValidateConnection()
		{
			if (!ValidateSDCardStatusIsReady())
			{
				throw new MissingSDCard_Ex();
			}
		}
		#endregion
	}
}

/*
 * Declares the public surface of a data-log reader: Start with a read type, optionally with an
 * initial read count, and Cancel, plus a ProgressChanged event carrying an int and a TimeSpan and
 * a Complete event carrying ReadCompleteData.
 */
using System;

namespace WorkBench.DataLogReader
{
  public class DataLogReader
  {
    #region Enums
    public enum ReadType
    {
      INIT = 0,
      FULL = 1
    }
    #endregion // Enums

    #region Events
    public event EventHandler<Define.Utilities.EventArgs<int, TimeSpan>> ProgressChanged;
    public event EventHandler< Define.Utilities.EventArgs<ReadCompleteData> > Complete;
    #endregion // Events

    #region Constructor
    public DataLogReader()
    {

    }
    #endregion // Constructor

    public void Start( ReadType readType )
    {

    }

    public void Start( ReadType readType, int initReadCount )
    {

    }

    public void Cancel()
    {

    }
  }
}

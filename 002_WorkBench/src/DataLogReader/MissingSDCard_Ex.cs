namespace WorkBench.DataLogReader
{
  /// <summary>
  /// This exception will be thrown if the SD Card is determined to be missing
  /// </summary>
  public class MissingSDCard_Ex : System.Exception
  {
    /// <summary>
    /// Holds no message or inner exception; the type alone signals a missing SD card.
    /// </summary>
    public MissingSDCard_Ex()
      : base() {}
  }
}

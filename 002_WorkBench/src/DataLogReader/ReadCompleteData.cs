/*
 * Carries the outcome of a data-log read: the poll type, the position reached, the
 * DataLogCollection that was read, and flags for cancelled, failed and partial reads. The only
 * constructor sets every field, so the false initializers are always overwritten.
 */
namespace WorkBench.DataLogReader
{
  public class ReadCompleteData
  {
    public PollType pollType;
    public int readPosition;
    public DataLogCollection dataLogCollection;

    public bool readCancelled = false;
    public bool readFailed = false;
    public bool readPartialData = false;

    public ReadCompleteData( PollType pollType, int readPosition, DataLogCollection dataLogCollection, bool readCancelled, bool readFailed, bool readPartialData )
    {
      this.pollType= pollType;
      this.readPosition= readPosition;
      this.dataLogCollection= dataLogCollection;

      this.readCancelled= readCancelled;
      this.readFailed= readFailed;
      this.readPartialData= readPartialData;
    }
  }
}

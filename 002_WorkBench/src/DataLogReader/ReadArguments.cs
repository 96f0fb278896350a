/*
 * Bundles the parameters for one data-log read: poll type, sample limit, read count, start
 * position, and the initial read and display counts. The constructor sets all of them, and they
 * stay in public, writable fields.
 */
namespace WorkBench.DataLogReader
{
  public class ReadArguments
  {
    public PollType pollType;
    public int maxSamples;
    public int readCount;
    public int startReadPosition;

    public int initRead;
    public int initDisplayCount;

    public ReadArguments( PollType pollType, int maxSamples, int readCount, int startReadPosition, int initRead, int initDisplayCount )
    {
      this.pollType= pollType;

      this.maxSamples= maxSamples;
      this.readCount= readCount;

      this.startReadPosition= startReadPosition;

      this.initRead= initRead;
      this.initDisplayCount= initDisplayCount;
    }
  }
}

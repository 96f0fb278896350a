/*
 * Holds a read's progress as an integer percentage and a remaining-time text.
 */
namespace WorkBench.DataLogReader
{
  public class ReadProgress
  {
    public int percentage;
    public string timeRemaining;

    public ReadProgress( int percentage, string timeRemaining )
    {
      this.percentage= percentage;
      this.timeRemaining= timeRemaining;
    }
  }
}
